/*
 * Launcher screen that checks for an active network on every start. With a connection it opens
 * MainActivity and finishes itself; without one it shows a dialog that cannot be cancelled and
 * whose only button closes this screen.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Net;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
namespace pt.dorrerel.mobile
{
	/// <summary>
	/// NoHistory keeps the splash off the back stack, so back from MainActivity never returns to
	/// it.
	/// </summary>
	[Activity (Label = "Dorrerel.pt", MainLauncher = true, ScreenOrientation=ScreenOrientation.Portrait, LaunchMode=LaunchMode.SingleInstance,
	           NoHistory = true,ConfigurationChanges=ConfigChanges.KeyboardHidden|ConfigChanges.Orientation)]
	public class SplashScreen : Activity
	{
		private AlertDialog alert;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.SplashScreenLayout);
		}
		/// <summary>
		/// The check runs in OnStart rather than OnCreate, so it repeats each time the screen comes
		/// back into view.
		/// </summary>
		protected override void OnStart ()
		{
			base.OnStart ();
			
			ConnectivityManager cm                       = (ConnectivityManager)GetSystemService (ConnectivityService);
			//is there active network?
			if(cm.ActiveNetworkInfo == null || (!cm.ActiveNetworkInfo.IsAvailable || !cm.ActiveNetworkInfo.IsConnected))
			{
				AlertDialog.Builder alertDialog = new AlertDialog.Builder (this);
				alertDialog.SetCancelable (false);
				View removeView = LayoutInflater.From (this).Inflate (Resource.Layout.GenericMessageLayout, null);
				
				TextView txtViewTitle = (TextView)removeView.FindViewById (Resource.Id.txtViewTitle);
				txtViewTitle.Text = "Conexão internet";
				
				TextView txtViewMsg = (TextView)removeView.FindViewById (Resource.Id.txtViewMsg);
				txtViewMsg.Text = Resources.GetString(Resource.String.msg_closeApp);
				
				Button btnConfirmDialog = (Button)removeView.FindViewById (Resource.Id.btnConfirmDialog);
				btnConfirmDialog.Text = Resources.GetString(Resource.String.btnText_closeApp);
				btnConfirmDialog.Click += btn_ConfirmDialog;
				
				Button btnCancelDialog = (Button)removeView.FindViewById (Resource.Id.btnCancelDialog);
				// Hiding the cancel button and the spacer leaves the confirm button as the only
				// action.
				btnCancelDialog.Visibility = ViewStates.Gone;
				
				var spaceBetweenButtons = (FrameLayout)removeView.FindViewById (Resource.Id.spaceBtns);
				spaceBetweenButtons.Visibility = ViewStates.Gone;
				
				alertDialog.SetView (removeView);
				
				alert = alertDialog.Create ();
				alert.Show ();
				
				//Remove white space on alert
				((View)removeView.Parent).SetPadding (0, 0, 0, 0);
				((View)removeView.Parent.Parent).SetBackgroundResource (Android.Resource.Color.Transparent);

				alertDialog.Dispose();
			}else
			{
				Intent intent = new Intent(this, typeof(MainActivity));
				StartActivity (intent);
				Finish();
			}
		}
		/// <summary>
		/// Detaches its handler, dismisses the dialog and finishes the splash screen.
		/// </summary>
		void btn_ConfirmDialog (object sender, EventArgs e)
		{
			//=== Clean Event Listeners ===
			var btnClose = (Button)alert.FindViewById (Resource.Id.btnConfirmDialog);
			btnClose.Click -= btn_ConfirmDialog;
			
			alert.Dismiss ();
			Finish();
		}
	}
}
