// Stand-in for Android's Android.Graphics.Color: an ARGB value.
namespace Android.Graphics
{
    /// <summary>
    /// ParseColor here reads only hex digits, while Android's also accepts colour names such as
    /// red.
    /// </summary>
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }

        public Color(int r, int g, int b) : this(unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b) { }

        public int ToArgb { get; private set; }

        public static Color Transparent { get { return new Color(0); } }
        public static Color White { get { return new Color(-1); } }
        public static Color Black { get { return new Color(unchecked((int)0xFF000000)); } }

        public static Color ParseColor(string text)
        {
            uint v = System.Convert.ToUInt32(text.TrimStart('#'), 16);
            return new Color(text.Length <= 7 ? unchecked((int)(v | 0xFF000000)) : unchecked((int)v));
        }

        public static implicit operator int(Color c) { return c.ToArgb; }
    }
}
