/*
 * Builds the main screen as a tab host of five activity tabs and sets up the single shared WebView
 * that other screens drive. The WebView gets JavaScript, no caching, no network images, a
 * JavaScript bridge and the shared web view client. It also creates the static loader used by
 * fragments and registers a connectivity receiver for the activity's lifetime. Finish is
 * overridden to show a confirmation dialog; only its confirm button calls the real Finish, and
 * each way out of the dialog detaches the three handlers it attached.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using System.Net.Http;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Model;
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Hardware;
using Android.Hardware.Cameras;

namespace pt.dorrerel.mobile
{
	public class MainActivity : ActivityGroup
	{
		/// <summary>
		/// Static so fragments and other activities reach it; it is set in OnCreate, so it can be
		/// used only after this activity is created.
		/// </summary>
		public static CustomLoader loader;
		private AlertDialog alert;
		private NetworkBroadcastReceiver receiver;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetContentView(Resource.Layout.MainActivity);

			MyApp.browser                             = new WebView (this);
			MyApp.browser.Settings.CacheMode          = CacheModes.NoCache;
			MyApp.browser.Settings.SetSupportZoom(false);
			MyApp.browser.Settings.SetAppCacheEnabled(false);
			MyApp.browser.Settings.SetPluginState(WebSettings.PluginState.Off);
			MyApp.browser.Settings.SetGeolocationEnabled(false);
			MyApp.browser.Settings.JavaScriptEnabled  = true;
			// Stops the WebView from downloading images over the network.
			MyApp.browser.Settings.BlockNetworkImage  = true;
			MyApp.browser.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
		
			// The API level checks guard settings that exist only from API 11 and API 16 onward.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 11)
			{
				MyApp.browser.Settings.AllowContentAccess = true;
			}
			
			if ((int)Android.OS.Build.VERSION.SdkInt >= 16)
			{
				MyApp.browser.Settings.AllowFileAccessFromFileURLs = true;
			}

			MyApp.browser.Settings.DatabaseEnabled       = false;

			MyApp.browserCallback                     = new CustomJavascriptInterface(this);
			// Exposes the callback object to page scripts under the name cSharp.
			MyApp.browser.AddJavascriptInterface (MyApp.browserCallback, "cSharp");
			// This shared client is the one whose Loaded event fragments subscribe to before
			// loading a page.
			MyApp.browser.SetWebViewClient (MyApp.webViewClient);
			MyApp.browser.SetWebChromeClient (new CustomWebChromeClient(this, MyApp.browser));

			// Unregistered in OnDestroy, pairing this registration with the activity's lifetime.
			receiver = new NetworkBroadcastReceiver(Window, this);
			RegisterReceiver (receiver, new IntentFilter (ConnectivityManager.ConnectivityAction));

			loader = new CustomLoader(this, Window);

			// Tabs Builder
			ImageButton btn1 = new ImageButton (this);
			btn1.SetBackgroundDrawable(null);
			btn1.SetImageResource(Resource.Drawable.icn_catalog);
			
			ImageButton btn2 = new ImageButton (this);
			btn2.SetBackgroundDrawable(null);
			btn2.SetImageResource(Resource.Drawable.icn_promotions);
			
			ImageButton btn3 = new ImageButton (this);
			btn3.SetBackgroundDrawable(null);
			btn3.SetImageResource(Resource.Drawable.icn_home);
			
			ImageButton btn4 = new ImageButton (this);
			btn4.SetBackgroundDrawable(null);
			btn4.SetImageResource(Resource.Drawable.icn_search);
			
			ImageButton btn5 = new ImageButton (this);
			btn5.SetBackgroundDrawable(null);
			btn5.SetImageResource(Resource.Drawable.icn_help);
			
			var host = FindViewById<TabHost> (Android.Resource.Id.TabHost);
			// Needs the activity manager because each tab's content is an Intent that starts an
			// activity.
			host.Setup(LocalActivityManager);
			
			var spec = host.NewTabSpec("catalog");
			spec.SetIndicator(btn1);
			spec.SetContent(new Intent(this, typeof(CatalogActivity)));
			host.AddTab(spec);

			spec = host.NewTabSpec("promo");
			spec.SetIndicator(btn2);
			spec.SetContent(new Intent(this, typeof(PromoActivity)));
			host.AddTab(spec);

			spec = host.NewTabSpec("home");
			spec.SetIndicator(btn3);
			spec.SetContent(new Intent(this, typeof(HomeActivity)));
			host.AddTab(spec);

			spec = host.NewTabSpec("search");
			spec.SetIndicator(btn4);
			spec.SetContent(new Intent(this, typeof(SearchActivity)));
			host.AddTab(spec);

			spec = host.NewTabSpec("help");
			spec.SetIndicator(btn5);
			spec.SetContent(new Intent(this, typeof(HelpActivity)));
			host.AddTab(spec);
			
			CustomTabHost.canChangeCurrentTab = true;


			//Tab layout
			host.CurrentTab = 2;

			// Zero margins and padding with wrap-content size and weight 0 make each indicator
			// only as wide as its icon.
			for (int i = 0; i < host.TabWidget.ChildCount; i++)
			{
				View v = host.TabWidget.GetChildAt(i);
				LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(Android.Views.ViewGroup.LayoutParams.WrapContent, Android.Views.ViewGroup.LayoutParams.WrapContent, 0.0f);
				param.SetMargins(0, 0, 0, 0);
				v.LayoutParameters = param;
				v.SetPadding(0, 0, 0, 0);
			}
		}

		protected override void OnDestroy ()
		{
			// The receiver registered in OnCreate goes with the activity.
			UnregisterReceiver (receiver);
			base.OnDestroy ();
		}
			
		/// <summary>
		/// Any call to Finish shows this dialog instead of closing, and SetCancelable(false) makes
		/// the user pick a button.
		/// </summary>
		public override void Finish ()
		{
			AlertDialog.Builder alertDialog = new AlertDialog.Builder (this);
			alertDialog.SetCancelable (false);
			View removeView = LayoutInflater.From (this).Inflate (Resource.Layout.GenericMessageLayout, null);
			
			TextView txtViewTitle = (TextView)removeView.FindViewById (Resource.Id.txtViewTitle);
			txtViewTitle.Text = "Fechar";
			
			TextView txtViewMsg = (TextView)removeView.FindViewById (Resource.Id.txtViewMsg);
			txtViewMsg.Text = Resources.GetString(Resource.String.close_msg_confirmation_dorrerel);
			
			Button btnConfirmDialog = (Button)removeView.FindViewById (Resource.Id.btnConfirmDialog);
			btnConfirmDialog.Text = Resources.GetString(Resource.String.confirm_dialog);
			btnConfirmDialog.Click += btn_ConfirmDialog;
			
			Button btnCancelDialog = (Button)removeView.FindViewById (Resource.Id.btnCancelDialog);
			btnCancelDialog.Text = Resources.GetString(Resource.String.cancel_dialog);
			btnCancelDialog.Click += btn_CancelDialog;
			alertDialog.SetView (removeView);
			
			alert = alertDialog.Create ();
			alert.CancelEvent += Dialog_CancelEvent;
			alert.Show ();
			
			//Remove white space on alert
			((View)removeView.Parent).SetPadding (0, 0, 0, 0);
			((View)removeView.Parent.Parent).SetBackgroundResource (Android.Resource.Color.Transparent);
			
			System.GC.SuppressFinalize(alertDialog);
		}
		
		/// <summary>
		/// Each of the three dialog exit paths removes the same three handlers, so none stays
		/// attached to a dismissed dialog.
		/// </summary>
		private void Dialog_CancelEvent (object sender, EventArgs e)
		{
			//=== Clean Event Listeners ===
			var btnClose = (Button)alert.FindViewById (Resource.Id.btnConfirmDialog);
			btnClose.Click -= btn_ConfirmDialog;
			var btnCancel = (Button)alert.FindViewById (Resource.Id.btnCancelDialog);
			btnCancel.Click -= btn_CancelDialog;
			alert.CancelEvent -= Dialog_CancelEvent;
		}
		
		void btn_ConfirmDialog (object sender, EventArgs e)
		{
			//=== Clean Event Listeners ===
			var btnClose = (Button)alert.FindViewById (Resource.Id.btnConfirmDialog);
			btnClose.Click -= btn_ConfirmDialog;
			var btnCancel = (Button)alert.FindViewById (Resource.Id.btnCancelDialog);
			btnCancel.Click -= btn_CancelDialog;
			alert.CancelEvent -= Dialog_CancelEvent;
			
			alert.Dismiss ();

			// Sets the shared closed flag before closing.
			ShopsFragment.isAppClosed = true;
			// Calls the base Finish directly, bypassing the dialog override.
			base.Finish();
		}
		
		void btn_CancelDialog (object sender, EventArgs e)
		{
			//=== Clean Event Listeners ===
			var btnClose = (Button)alert.FindViewById (Resource.Id.btnConfirmDialog);
			btnClose.Click -= btn_ConfirmDialog;
			var btnCancel = (Button)alert.FindViewById (Resource.Id.btnCancelDialog);
			btnCancel.Click -= btn_CancelDialog;
			alert.CancelEvent -= Dialog_CancelEvent;
			
			alert.Dismiss ();
		}
	}
}
