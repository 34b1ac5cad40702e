using System;
using Android.Webkit;
using pt.dorrerel.mobile;

namespace WebViewDorrerel
{
	/// <summary>
	/// Client of the hidden checkout browser. Loaded is raised on the UI thread once for each
	/// finished page; the screens subscribe one-shot handlers before each load. While a screen
	/// shows the browser itself (the card payment, Parent), a page of the shop after the payment
	/// takes the user to the step that page is at.
	/// </summary>
	public class DorrerelWebViewClient : WebViewClient
	{
		public event EventHandler Loaded;

		public BaseFragment Parent { get; set; }

		public override void OnPageFinished(WebView view, string url)
		{
			base.OnPageFinished(view, url);

			EventHandler handlers = Loaded;
			if (handlers != null)
				handlers(this, EventArgs.Empty);

			BaseFragment parent = Parent;
			if (parent != null && parent.Activity != null && parent.IsResumed && url != null && url.Contains("shop.example"))
			{
				Parent = null;
				Util.DeterminateCurrentStep().ContinueWith(task =>
					Util.SelectDataFromPage().ContinueWith(t => parent.Activity.RunOnUiThread(() =>
						((BaseFragmentActivity)parent.Activity).ShowBasketStep(MyApp.BasketStep))));
			}
		}
	}
}
