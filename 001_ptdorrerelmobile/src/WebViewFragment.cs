/*
 * Shows HTML passed in through the fragment arguments inside a WebView, wrapped in a page that
 * loads Roboto fonts from the app's assets. OnCreate reads the content, title and extra body style
 * from Arguments, and OnCreateView builds the page and loads it.
 */
namespace pt.dorrerel.mobile
{
	using System;

	using Android.Content.Res;
	using Android.OS;
	using Android.Views;
	using Android.Views.Animations;
	using Com.Google.Analytics.Tracking.Android;

	public class WebViewFragment : BaseFragment
	{
		public const string WEB_CONTENT_KEY = "web_content";
		public const string WEB_TITLE_KEY = "web_title";
		public const string WEB_STYLE_KEY = "web_style";

		private string content = String.Empty;
		private string style = String.Empty;

		public WebViewFragment()
			: base(string.Empty, true, true)
		{
		}

		protected override string ViewControllerName
		{
			get
			{
				return "Dumb Web";
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			ITracker t = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-00000000-0");

			// Set screen name.
			t.TrackView(ViewControllerName);

			// A missing key yields null, which the string concatenation in OnCreateView treats as
			// empty text.
			this.content = Arguments.GetString(WEB_CONTENT_KEY);
			this.title = Arguments.GetString(WEB_TITLE_KEY);
			this.style = Arguments.GetString(WEB_STYLE_KEY);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View v = inflater.Inflate(Resource.Layout.fragment_web_view, null);

			Android.Webkit.WebView wv = v.FindViewById<Android.Webkit.WebView>(Resource.Id.wv_web_view);

			wv.Settings.AllowFileAccess = true;
            
			// The style string is placed right after margin:0; and before color, so each rule
			// needs its own trailing semicolon. For example, "background:#fff;" gives
			// margin:0;background:#fff;color:#333333;.
			string html = "<html><head><meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\" /><style type=\"text/css\">@font-face {font-family: roboto-bold;src: url('file:///android_asset/fonts/Roboto-Medium.ttf');}@font-face {font-family: roboto;src: url('file:///android_asset/fonts/Roboto-Light.ttf');}html{font-family:roboto !important;}</style></head><body style=\"margin:0;" + this.style + "color:#333333;font-size:16px;\">";
            
			html += this.content + "</body></html>";

			// The asset base URL lets relative paths in the content resolve to files under the
			// app's assets folder.
			wv.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "utf-8", null);
            
			return v;
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
		}
	}
}
