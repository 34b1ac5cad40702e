// Stand-in for Android's animations, input method manager and window layout parameters.
// Animations do not animate here: they end at once.
using System;
using Android.Content;

namespace Android.Views
{
    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
    }
}

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }

        public event EventHandler AnimationEnd;

        internal void End()
        {
            var handler = AnimationEnd;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    public static class AnimationUtils
    {
        class Loaded : Animation { }

        /// <summary>
        /// The id is ignored and every call gives a new animation, whereas Android loads the
        /// animation resource and throws Resources.NotFoundException for an id that names none.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) { return new Loaded(); }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }

    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    /// <summary>The device has no on-screen keyboard to show or hide.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return true; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    /// <summary>The stand-in device's screen: 480 x 800 pixels at density 1.5.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        internal static readonly DisplayMetrics Screen = new DisplayMetrics();

        public float Density { get { return 1.5f; } }
        public int WidthPixels { get { return 480; } }
        public int HeightPixels { get { return 800; } }
    }

    public static class Patterns
    {
        public static readonly Java.Util.Regex.Pattern EmailAddress =
            new Java.Util.Regex.Pattern("[a-zA-Z0-9+._%\\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");
    }
}
