// Stand-in for Android's plain widgets: texts, buttons, images and layouts keep what they are
// given and show it on the device's screen text.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    /// <summary>A toast shows as a line of the device log.</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The duration is ignored here, and Show only writes a log line. On Android, the toast
        /// appears over the app for a short or a long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }

        public void Show() { StandIn.DeviceLog.Write("toast: " + text); }
    }

    public class TextView : View
    {
        string text = "";
        ICharSequence formatted;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Text
        {
            get { return formatted != null ? formatted.ToString() : text; }
            set
            {
                formatted = null;
                text = value ?? "";
                var handler = TextChanged;
                if (handler != null)
                    handler(this, new Android.Text.TextChangedEventArgs(null));
            }
        }

        /// <summary>The text with its spans (links, styles), as it was set.</summary>
        public ICharSequence TextFormatted
        {
            get { return formatted ?? new Android.Text.SpannableString(text); }
            set { Text = value == null ? "" : value.ToString(); formatted = value; }
        }

        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; }
        public Android.Graphics.PaintFlags PaintFlags { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        internal Android.Text.IInputFilter[] Filters { get; private set; }

        public event EventHandler<EditorActionEventArgs> EditorAction;
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        public void SetText(string value) { Text = value; }
        /// <summary>
        /// The unit is ignored here, so TextSize keeps the number as given. On Android, the size is
        /// converted to pixels by its unit, and TextSize reports pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
        /// <summary>
        /// The color is ignored here. On Android, the text is drawn in this color.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetMinHeight(int height) { SetMinimumHeight(height); }
        /// <summary>
        /// The drawables are ignored here. On Android, they are drawn around the text.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetFilters(Android.Text.IInputFilter[] filters) { Filters = filters; }

        /// <summary>The keyboard's action key: the text's editor action handlers run.</summary>
        public bool OnEditorAction(Android.Views.InputMethods.ImeAction action)
        {
            var handler = EditorAction;
            if (handler == null)
                return false;
            var e = new EditorActionEventArgs(action);
            handler(this, e);
            return e.Handled;
        }

        /// <summary>A tap on a text with a movement method reaches its link first.</summary>
        public override bool PerformClick()
        {
            bool link = MovementMethod != null && MovementMethod.OnTouchEvent(this, formatted as Android.Text.ISpannable, new MotionEvent(MotionEventActions.Up, 0, 0));
            return base.PerformClick() || link;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction actionId) { ActionId = actionId; Handled = true; }
            public Android.Views.InputMethods.ImeAction ActionId { get; private set; }
            public bool Handled { get; set; }
        }

        internal override void ApplyAttributes(LayoutAttributes a)
        {
            base.ApplyAttributes(a);
            string text = a["text"] == null ? null : StandIn.Device.Current.ResolveString(a["text"]);
            // A text with markup (links) becomes styled text, as aapt makes it.
            if (text != null && text.Contains("<") && text.Contains(">"))
                TextFormatted = Android.Text.Html.FromHtml(text);
            else if (text != null)
                Text = text;
            if (a["hint"] != null) Hint = StandIn.Device.Current.ResolveString(a["hint"]);
            Android.Views.InputMethods.ImeAction action;
            if (a["imeOptions"] != null && Enum.TryParse(a["imeOptions"].Replace("action", ""), true, out action))
                ImeOptions = action;
        }

        internal override string Describe()
        {
            string name = GetType().Name + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "");
            if (Text.Length == 0 && Hint == null)
                return StandIn.Device.Current.IsAppId(Id) ? name : null;
            return name + " \"" + Text + "\"" + (Hint != null && Text.Length == 0 ? " hint=\"" + Hint + "\"" : "") + (Selected ? " (selected)" : "");
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override string Describe()
        {
            return GetType().Name + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "") + " [" + Text + "]"
                + (Hint != null && Text.Length == 0 ? " hint=\"" + Hint + "\"" : "");
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked, broadcasting;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                var handler = CheckedChange;
                // As on Android, a change made by a listener while it hears of one isn't told again.
                if (handler == null || broadcasting)
                    return;
                broadcasting = true;
                try { handler(this, new CheckedChangeEventArgs(value)); }
                finally { broadcasting = false; }
            }
        }

        /// <summary>A tap toggles the button, then runs its click handlers.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        internal override void ApplyAttributes(LayoutAttributes a)
        {
            base.ApplyAttributes(a);
            if (a["checked"] == "true") isChecked = true;
        }

        internal override string Describe()
        {
            return (Checked ? "[x] " : "[ ] ") + (base.Describe() ?? GetType().Name);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; private set; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>
    /// A radio button in a group: checking it unchecks the group's others, as on Android after its
    /// own listeners have heard of it; a tap never unchecks it.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                if (value && Parent is RadioGroup)
                    foreach (var other in ((RadioGroup)Parent).Buttons())
                        if (other != this) other.Checked = false;
            }
        }

        public override bool PerformClick()
        {
            if (!Checked)
                Checked = true;
            View.PerformClickHandlers(this);
            return true;
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal System.Collections.Generic.IEnumerable<RadioButton> Buttons()
        {
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton)
                    yield return (RadioButton)GetChildAt(i);
        }

        public int CheckedRadioButtonId
        {
            get { var b = System.Linq.Enumerable.FirstOrDefault(Buttons(), x => x.Checked); return b == null ? -1 : b.Id; }
        }
    }

    public class RatingBar : View
    {
        public RatingBar(Context context) : base(context) { }
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public float Rating { get; set; }

        internal override string Describe()
        {
            return "RatingBar" + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "") + " " + Rating.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/5";
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The drawable shown: an image is its id here.</summary>
        public int ImageResource { get; private set; }

        /// <summary>The address of the picture loaded into it, if any.</summary>
        public string ImageUrl { get; internal set; }

        /// <summary>The image library's request that this view waits for, if any.</summary>
        internal object PicassoRequest;

        public virtual void SetImageResource(int resId) { ImageResource = resId; ImageUrl = null; }

        internal override string Describe()
        {
            bool named = StandIn.Device.Current.IsAppId(Id);
            if (!named && ImageUrl == null)
                return null;
            return GetType().Name + (named ? " " + StandIn.Device.Current.IdName(Id) : "") + (ImageUrl != null ? " <" + ImageUrl + ">" : "")
                + (ImageResource != 0 ? " (" + StandIn.Device.Current.DrawableName(ImageResource) + ")" : "");
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override string Describe()
        {
            return "ImageButton" + (StandIn.Device.Current.IsAppId(Id) ? " " + StandIn.Device.Current.IdName(Id) : "")
                + (ImageResource != 0 ? " (" + StandIn.Device.Current.DrawableName(ImageResource) + ")" : "") + (Selected ? " (selected)" : "");
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
        }
    }

    /// <summary>Children lie on top of each other: a child that fills the frame (a fragment's page) hides those under it.</summary>
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override System.Collections.Generic.IEnumerable<View> VisibleChildren()
        {
            var all = System.Linq.Enumerable.ToList(base.VisibleChildren());
            int top = all.FindLastIndex(v => v.FillsParent && v.Visibility == ViewStates.Visible);
            return top <= 0 ? all : all.GetRange(top, all.Count - top);
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        /// <summary>A child of a relative layout gets its layout parameters, as the inflater gives them.</summary>
        public override void AddView(View child, int index)
        {
            // A child with no layout parameters gets match-parent width and wrap-content height
            // here (-1, -2). On Android, a relative layout's default parameters are wrap-content
            // both ways.
            if (child.LayoutParameters == null || child.LayoutParameters.GetType() == typeof(ViewGroup.LayoutParams))
                child.LayoutParameters = new LayoutParams(child.LayoutParameters == null ? -1 : child.LayoutParameters.Width, child.LayoutParameters == null ? -2 : child.LayoutParameters.Height);
            base.AddView(child, index);
        }
    }

    /// <summary>Shows one child at a time; switching shows at once (no animation).</summary>
    public class ViewAnimator : FrameLayout
    {
        int displayed;

        public ViewAnimator(Context context) : base(context) { }
        public ViewAnimator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int DisplayedChild
        {
            get { return displayed; }
            // Wraps by modulo here: with 3 children, 5 gives 2 and -5 gives 1. On Android, any
            // value past the end gives 0, and any negative value gives the last child, so 5 gives
            // 0 and -5 gives 2.
            set { displayed = ChildCount == 0 ? 0 : ((value % ChildCount) + ChildCount) % ChildCount; }
        }

        public void ShowNext() { DisplayedChild = displayed + 1; }
        public void ShowPrevious() { DisplayedChild = displayed - 1; }
        public void SetInAnimation(Context context, int resourceId) { }
        public void SetOutAnimation(Context context, int resourceId) { }

        internal override System.Collections.Generic.IEnumerable<View> VisibleChildren()
        {
            var child = GetChildAt(displayed);
            return child == null ? new View[0] : new[] { child };
        }
    }

    public class ViewFlipper : ViewAnimator
    {
        public ViewFlipper(Context context) : base(context) { }
        public ViewFlipper(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ViewSwitcher : ViewAnimator
    {
        public ViewSwitcher(Context context) : base(context) { }
        public ViewSwitcher(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }
        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
        public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
