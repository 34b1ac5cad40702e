// Stand-in for Android's text classes: texts with spans (styles, links), HTML read into such a
// text, input filters, and the link movement method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Java.Lang;

namespace Android.Text
{
    /// <summary>
    /// Spans are kept as records in a list, and Html.FromHtml turns anchor tags into URL spans;
    /// Android's Html also gives bold, italic and other tags style spans, while FromHtml here keeps
    /// only links and line breaks and drops every other tag.
    /// </summary>
    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, InclusiveInclusive = 18 }

    public interface ISpanned : ICharSequence
    {
        int GetSpanStart(Java.Lang.Object what);
        int GetSpanEnd(Java.Lang.Object what);
        Java.Lang.Object[] GetSpans(int start, int end, System.Type type);
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
        void RemoveSpan(Java.Lang.Object what);
    }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        class Span { public Java.Lang.Object What; public int Start, End; public SpanTypes Flags; }

        readonly List<Span> spans = new List<Span>();
        protected readonly StringBuilder text;

        public SpannableString(string source) { text = new StringBuilder(source ?? ""); }

        public int Length() { return text.Length; }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            RemoveSpan(what);
            // No range check is made here, while Android's spannable texts throw
            // IndexOutOfBoundsException for a span outside the text.
            spans.Add(new Span { What = what, Start = start, End = end, Flags = flags });
        }

        public void RemoveSpan(Java.Lang.Object what) { spans.RemoveAll(s => s.What == what); }

        public int GetSpanStart(Java.Lang.Object what) { var s = spans.FirstOrDefault(x => x.What == what); return s == null ? -1 : s.Start; }
        public int GetSpanEnd(Java.Lang.Object what) { var s = spans.FirstOrDefault(x => x.What == what); return s == null ? -1 : s.End; }
        public SpanTypes GetSpanFlags(Java.Lang.Object what) { var s = spans.FirstOrDefault(x => x.What == what); return s == null ? 0 : s.Flags; }

        public Java.Lang.Object[] GetSpans(int start, int end, System.Type type)
        {
            return spans.Where(s => s.Start < end && s.End > start && (type == null || type.IsInstanceOfType(s.What))).Select(s => s.What).ToArray();
        }

        internal void CopySpans(SpannableString from, int offset)
        {
            foreach (var s in from.spans)
                spans.Add(new Span { What = s.What, Start = s.Start + offset, End = s.End + offset, Flags = s.Flags });
        }

        public override string ToString() { return text.ToString(); }
    }

    public class SpannableStringBuilder : SpannableString
    {
        public SpannableStringBuilder(string source) : base(source) { }

        public SpannableStringBuilder Append(ICharSequence more)
        {
            int offset = text.Length;
            text.Append(more == null ? "" : more.ToString());
            if (more is SpannableString)
                CopySpans((SpannableString)more, offset);
            return this;
        }
    }

    public static class Html
    {
        /// <summary>The text of the HTML, with its links as URL spans.</summary>
        public static ISpanned FromHtml(string source)
        {
            string t = Regex.Replace(source ?? "", "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, "</?p\\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            var plain = new StringBuilder();
            var links = new List<Tuple<string, int, int>>();
            int pos = 0;
            foreach (Match m in Regex.Matches(t, "<a\\s[^>]*href\\s*=\\s*['\"]([^'\"]*)['\"][^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                plain.Append(Decode(t.Substring(pos, m.Index - pos)));
                string label = Decode(m.Groups[2].Value);
                links.Add(Tuple.Create(WebUtility.HtmlDecode(m.Groups[1].Value), plain.Length, plain.Length + label.Length));
                plain.Append(label);
                pos = m.Index + m.Length;
            }
            plain.Append(Decode(t.Substring(pos)));
            var result = new SpannableString(plain.ToString().Trim('\n'));
            foreach (var l in links)
                result.SetSpan(new Android.Text.Style.URLSpan(l.Item1), l.Item2, Math.Min(l.Item3, result.Length()), SpanTypes.ExclusiveExclusive);
            return result;
        }

        static string Decode(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(ICharSequence text) { Text = text == null ? "" : text.ToString(); }
        public string Text { get; private set; }
    }

    public interface IInputFilter : Android.Runtime.IJavaObject
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        internal int Max { get; private set; }
    }
}

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style) { Style = style; }
        public Android.Graphics.TypefaceStyle Style { get; private set; }
    }

    public class URLSpan : Java.Lang.Object
    {
        public URLSpan(string url) { URL = url; }
        public string URL { get; private set; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : Android.Runtime.IJavaObject
    {
        bool OnTouchEvent(Android.Widget.TextView widget, ISpannable buffer, Android.Views.MotionEvent e);
    }

    /// <summary>A tap on a text's link opens the link (an intent for other apps on this device).</summary>
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        /// <summary>
        /// Any touch, of any action and at any point, opens the text's first link here; Android's
        /// LinkMovementMethod opens the link under the finger when it lifts.
        /// </summary>
        public virtual bool OnTouchEvent(Android.Widget.TextView widget, ISpannable buffer, Android.Views.MotionEvent e)
        {
            var link = buffer == null ? null : buffer.GetSpans(0, buffer.ToString().Length, typeof(Android.Text.Style.URLSpan)).Cast<Android.Text.Style.URLSpan>().FirstOrDefault();
            if (link == null)
                return false;
            widget.Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(link.URL)));
            return true;
        }
    }
}
