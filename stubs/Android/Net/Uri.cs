// Stand-in for Android's Android.Net.Uri: an address kept as its text.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string text) { return new Uri(text); }

        public string Scheme { get { int i = text.IndexOf(':'); return i < 0 ? null : text.Substring(0, i); } }

        public override string ToString() { return text; }
    }
}
