// Stand-in for Android's View and ViewGroup: a view keeps its id, tag, visibility, parent and
// children; a click runs its handlers; the device's screen text is read from the tree.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Views keep their id, tag, visibility, focus flag and listeners, groups keep an ordered child
    /// list with parent links, and the screen text comes from Render walking the visible tree;
    /// unlike Android there is no measuring or drawing, so several setters only record a value or
    /// do nothing.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Left = 3, Right = 5, CenterVertical = 16, CenterHorizontal = 1, Center = 17 }

    public enum ScrollbarStyles { InsideOverlay = 0, OutsideOverlay = 0x02000000 }

    public enum FocusSearchDirection { Left = 0x11, Up = 0x21, Right = 0x42, Down = 0x82 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public enum Keycode { Back = 4, Enter = 66 }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; RawX = x; RawY = y; }
        public MotionEventActions Action { get; private set; }
        public float RawX { get; private set; }
        public float RawY { get; private set; }
        /// <summary>
        /// GetX and GetY give the raw coordinates here, while Android's give them relative to the
        /// view that receives the event.
        /// </summary>
        public float GetX() { return RawX; }
        public float GetY() { return RawY; }
    }

    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>
        /// The action argument is dropped here, whereas Android's KeyEvent keeps it as its Action.
        /// </summary>
        public KeyEvent(int action, Keycode code) { KeyCode = code; }
        public Keycode KeyCode { get; private set; }
    }

    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener listener;

        public GestureDetector(IOnGestureListener listener) { this.listener = listener; }

        /// <summary>A down then an up with no move between them is a single tap.</summary>
        public bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                return listener.OnDown(e);
            if (e.Action == MotionEventActions.Up)
                return listener.OnSingleTapUp(e);
            return false;
        }

        public interface IOnGestureListener : Android.Runtime.IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual bool OnDown(MotionEvent e) { return false; }
            public virtual bool OnSingleTapUp(MotionEvent e) { return false; }
        }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; Enabled = true; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            var a = attrs as LayoutAttributes;
            if (a != null)
                ApplyAttributes(a);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        IOnTouchListener touchListener;
        bool focused;

        public Context Context { get; private set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>A page (a fragment's view) covers the whole of its frame.</summary>
        internal bool FillsParent { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public int MinimumHeight { get; private set; }
        /// <summary>The background drawable or colour resource, for the screen of the device (not drawn).</summary>
        public int BackgroundResource { get; private set; }
        public bool IsFocused { get { return focused; } }
        /// <summary>
        /// Always null here, while Android's gives the token of the window the view is attached to.
        /// </summary>
        public Android.OS.IBinder WindowToken { get { return null; } }

        /// <summary>The stand-in device's screen is 480 x 800 pixels; a view measures as the whole width.</summary>
        public int Width { get { return LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : Android.Util.DisplayMetrics.Screen.WidthPixels; } }
        /// <summary>
        /// A view with no positive layout height is 80 pixels high here, where Android measures it
        /// from its content.
        /// </summary>
        public int Height { get { return LayoutParameters != null && LayoutParameters.Height > 0 ? LayoutParameters.Height : 80; } }

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetMinimumHeight(int height) { MinimumHeight = height; }
        public void SetFadingEdgeLength(int length) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void SetOnTouchListener(IOnTouchListener listener) { touchListener = listener; }

        /// <summary>Animations end at once here: the view is as the animation leaves it.</summary>
        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            if (animation != null)
                animation.End();
        }

        /// <summary>
        /// Both this and GetLocationOnScreen put the view at 0, 0 here, where Android gives its
        /// place in its parent and on the screen.
        /// </summary>
        public void GetHitRect(Android.Graphics.Rect rect) { rect.Left = 0; rect.Top = 0; rect.Right = Width; rect.Bottom = Height; }
        public void GetLocationOnScreen(int[] location) { location[0] = 0; location[1] = 0; }

        /// <summary>
        /// Focus is always granted here, even to a view that is not focusable, while Android's
        /// RequestFocus returns false for such a view.
        /// </summary>
        public bool RequestFocus() { focused = true; return true; }
        public bool RequestFocus(FocusSearchDirection direction) { return RequestFocus(); }
        internal void ClearFocusFlag() { focused = false; }

        /// <summary>A touch reaches the view's touch listener first, as on a phone.</summary>
        internal bool DispatchTouch(MotionEvent e)
        {
            return touchListener != null && touchListener.OnTouch(this, e);
        }

        /// <summary>Whether the view takes a touch that none of its listeners used (a pager's swipe), so no parent gets it.</summary>
        internal virtual bool TakesTouch { get { return false; } }

        public virtual int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public bool Enabled { get; set; }
        public bool Selected { get; set; }
        public bool Clickable { get; set; }
        /// <summary>Laid out with clickable="false": a tap on it is a tap on what holds it.</summary>
        internal bool NotClickable { get; private set; }

        public event EventHandler Click;

        internal bool HasClickHandlers { get { return Click != null; } }

        public virtual bool PerformClick()
        {
            return PerformClickHandlers(this);
        }

        /// <summary>Runs the view's own click handlers only.</summary>
        internal static bool PerformClickHandlers(View view)
        {
            var handler = view.Click;
            if (handler == null)
                return false;
            handler(view, EventArgs.Empty);
            return true;
        }

        public virtual void SetBackgroundColor(Color color) { }
        public virtual void SetBackgroundResource(int resid) { BackgroundResource = resid; }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public bool Post(Action action)
        {
            StandIn.Device.Current.Post(action);
            return true;
        }

        internal virtual void ApplyAttributes(LayoutAttributes a)
        {
            string v = a["visibility"];
            if (v == "gone") Visibility = ViewStates.Gone;
            else if (v == "invisible") Visibility = ViewStates.Invisible;
            if (a["tag"] != null) Tag = a["tag"];
            if (a["enabled"] == "false") Enabled = false;
            if (a["clickable"] == "false") NotClickable = true;
        }

        /// <summary>Yields the view's line of the screen text, or null for none.</summary>
        internal virtual string Describe()
        {
            // A plain container shows only its contents; one that can be tapped shows itself too.
            if (this is ViewGroup && !HasClickHandlers)
                return null;
            return StandIn.Device.Current.IsAppId(Id) ? GetType().Name + " " + StandIn.Device.Current.IdName(Id) : null;
        }

        internal virtual void Render(StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible)
                return;
            string line = Describe();
            if (line != null)
            {
                screen.Append(' ', depth * 2).AppendLine(line);
                depth++;
            }
            foreach (var child in VisibleChildren())
                child.Render(screen, depth);
        }

        internal virtual IEnumerable<View> VisibleChildren() { yield break; }

        /// <summary>The views of this subtree that are on screen, depth first.</summary>
        internal IEnumerable<View> Shown()
        {
            if (Visibility != ViewStates.Visible)
                yield break;
            yield return this;
            foreach (var child in VisibleChildren())
                foreach (var v in child.Shown())
                    yield return v;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }

        public void SetClipToPadding(bool clip) { }

        public void AddView(View child, int width, int height)
        {
            child.LayoutParameters = new LayoutParams(width, height);
            AddView(child);
        }

        public void AddView(View child, LayoutParams layout)
        {
            child.LayoutParameters = layout;
            AddView(child);
        }

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount { get { return children.Count; } }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved here, while Android's ViewGroup throws
            // IllegalStateException for it; an index past the end appends, where Android throws
            // IndexOutOfBoundsException.
            if (child.Parent is ViewGroup)
                ((ViewGroup)child.Parent).RemoveView(child);
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            child.Parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children)
                c.Parent = null;
            children.Clear();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var c in children)
            {
                var found = c.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override IEnumerable<View> VisibleChildren()
        {
            return children.ToArray();
        }
    }
}
