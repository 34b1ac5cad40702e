// Stand-in for Android's WebView: it keeps the HTML it is given (or fetches a URL over HTTP),
// and the device's screen shows the page's text.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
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
        public int Progress { get; private set; }
        public WebSettings Settings { get; } = new WebSettings();
        internal WebViewClient Client { get; private set; }
        internal WebChromeClient ChromeClient { get; private set; }
        internal readonly Dictionary<string, Java.Lang.Object> Interfaces = new Dictionary<string, Java.Lang.Object>();
        readonly Stack<string> history = new Stack<string>();

        public void SetWebViewClient(WebViewClient client) { Client = client; }
        public void SetWebChromeClient(WebChromeClient client) { ChromeClient = client; }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            Interfaces[interfaceName] = obj;
            if (Settings.JavaScriptEnabled)
                Chromium.AddInterface(obj, interfaceName);
        }

        /// <summary>
        /// Fetches the page over HTTP in the background and reports it finished on the UI thread.
        /// This plain WebView runs no JavaScript: a javascript: address does nothing.
        /// </summary>
        public void LoadUrl(string url)
        {
            if (Settings.JavaScriptEnabled)
            {
                // As in the browser, a javascript: address is an address: its %xx escapes are decoded.
                if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                    Chromium.Evaluate(Uri.UnescapeDataString(url.Substring("javascript:".Length)));
                else
                {
                    Progress = 10;
                    Chromium.Navigate(url);
                }
                return;
            }
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return;
            if (Url != null)
                history.Push(Url);
            Navigate(url);
        }

        ChromiumPage chromium;
        string chromiumText;

        ChromiumPage Chromium { get { return chromium ?? (chromium = new ChromiumPage(this, StandIn.Device.Current)); } }

        internal void ChromiumFinished(string url, string text)
        {
            chromiumText = text;
            Finished(url, null);
        }

        /// <summary>Fills (text) or presses (text null) a field of the page with JavaScript on.</summary>
        public void Field(string id, string text)
        {
            Chromium.Field(id, text, text == null);
        }

        void Navigate(string url)
        {
            Progress = 0;
            var device = StandIn.Device.Current;
            System.Threading.Tasks.Task.Run(async () =>
            {
                string html;
                try { using (var http = new HttpClient()) html = await http.GetStringAsync(url); }
                catch (Exception e) { html = "<html><body>Página não disponível: " + WebUtility.HtmlEncode(e.Message) + "</body></html>"; }
                device.Post(() => Finished(url, html));
            });
        }

        void Finished(string url, string html)
        {
            Url = url;
            Html = html;
            Progress = 100;
            // Only the value 100 reaches the chrome client in this stub, while Android also
            // reports in-between values as the page loads.
            if (ChromeClient != null)
                ChromeClient.OnProgressChanged(this, 100);
            if (Client != null)
                Client.OnPageFinished(this, url);
        }

        public bool CanGoBack() { return history.Count > 0; }

        public void GoBack()
        {
            if (Settings.JavaScriptEnabled)
                Chromium.GoBack();
            else if (history.Count > 0)
                Navigate(history.Pop());
        }

        /// <summary>
        /// As on Android, the data is the body of a data: address: base64, or else URL-encoded
        /// text, where a '#' starts the address's fragment and ends the page.
        /// </summary>
        public void LoadData(string data, string mimeType, string encoding)
        {
            if (encoding == "base64")
                Finished(null, System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(data)));
            else
                Finished(null, Uri.UnescapeDataString(data.Split('#')[0]));
        }

        /// <summary>
        /// This stub ignores mimeType, encoding and historyUrl and shows data as it is, while
        /// Android uses historyUrl as the page's entry in the back history.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Finished(baseUrl, data);
        }

        /// <summary>The page as a reader sees it: blocks on their own lines, no markup.</summary>
        public string PageText
        {
            get
            {
                if (chromium != null)
                    return chromiumText ?? "";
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

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, NoCache = 2 }

    public class WebSettings : Java.Lang.Object
    {
        public CacheModes CacheMode { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool BlockNetworkImage { get; set; }
        public bool AllowContentAccess { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool DatabaseEnabled { get; set; }

        /// <summary>
        /// These setters keep nothing in this stub, so SetSupportZoom, for one, does not change
        /// whether the page may zoom, as it does on Android.
        /// </summary>
        public void SetSupportZoom(bool support) { }
        public void SetAppCacheEnabled(bool flag) { }
        public void SetPluginState(PluginState state) { }
        public void SetGeolocationEnabled(bool flag) { }
        public void SetRenderPriority(RenderPriority priority) { }

        public sealed class PluginState : Java.Lang.Object
        {
            PluginState() { }
            public static readonly PluginState On = new PluginState();
            public static readonly PluginState Off = new PluginState();
        }

        public sealed class RenderPriority : Java.Lang.Object
        {
            RenderPriority() { }
            public static readonly RenderPriority Normal = new RenderPriority();
            public static readonly RenderPriority High = new RenderPriority();
        }
    }

    /// <summary>Marks a method of an object added with AddJavascriptInterface that pages may call.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }
}
