// Stand-in for Android's graphics types that the apps name: paint flags, rectangles, typefaces
// and drawables (an image is its id here).
namespace Android.Graphics
{
    [System.Flags]
    public enum PaintFlags { None = 0, UnderlineText = 8, StrikeThruText = 16 }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect() { }

        public bool Contains(int x, int y) { return x >= Left && x < Right && y >= Top && y < Bottom; }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Color = color; }
        public Android.Graphics.Color Color { get; private set; }
    }
}
