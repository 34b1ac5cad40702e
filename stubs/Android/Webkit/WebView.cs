// Stand-in for Android's WebView: it keeps the HTML it is given (or fetches a URL over HTTP),
// and the device's screen shows the page's text.
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public class WebView : FrameLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Html { get; private set; }
        public string Url { get; private set; }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Url = null;
            Html = data;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl;
            Html = data;
        }

        /// <summary>The page as a reader sees it: blocks on their own lines, no markup.</summary>
        public string PageText
        {
            get
            {
                if (Html == null)
                    return "";
                string t = Regex.Replace(Html, "<(style|script)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                t = Regex.Replace(t, "<(br|/?p|/?h\\d|li|/?ul|/?div|/?tr)\\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                t = WebUtility.HtmlDecode(Regex.Replace(t, "<[^>]*>", ""));
                t = Regex.Replace(t, "[ \t\r]+", " ");
                return Regex.Replace(t, "\\s*\n\\s*", "\n").Trim();
            }
        }

        internal override string Describe()
        {
            string name = "WebView" + (Id != 0 ? " " + StandIn.Device.Current.IdName(Id) : "");
            return name + ":\n" + StandIn.Device.Indent(PageText, "    ");
        }
    }
}
