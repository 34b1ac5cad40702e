using Android.App;
using Android.Webkit;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Chrome client of the hidden checkout browser.
	/// </summary>
	public class CustomWebChromeClient : WebChromeClient
	{
		private Activity activity;
		private WebView webView;

		public CustomWebChromeClient(Activity activity, WebView webView)
		{
			this.activity = activity;
			this.webView = webView;
		}
	}
}
