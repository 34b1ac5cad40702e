// Stand-in for Android's plain widgets: texts, buttons, images and layouts keep what they are
// given and show it on the device's screen text.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string Hint { get; set; }

        public void SetText(string value) { Text = value; }

        internal override void ApplyAttributes(LayoutAttributes a)
        {
            base.ApplyAttributes(a);
            if (a["text"] != null) Text = StandIn.Device.Current.ResolveString(a["text"]);
            if (a["hint"] != null) Hint = StandIn.Device.Current.ResolveString(a["hint"]);
        }

        internal override string Describe()
        {
            string name = GetType().Name + (Id != 0 ? " " + StandIn.Device.Current.IdName(Id) : "");
            if (Text.Length == 0 && Hint == null)
                return Id != 0 ? name : null;
            return name + " \"" + Text + "\"" + (Hint != null ? " hint=\"" + Hint + "\"" : "");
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

        public virtual void SetImageResource(int resId) { ImageResource = resId; }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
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
