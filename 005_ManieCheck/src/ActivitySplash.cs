/*
 * Launcher splash screen that shows a layout for about three seconds and then opens ActivityTab;
 * NoHistory keeps it off the back stack.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;

using Thread = System.Threading.Thread;

namespace ManieCheck {

	[Activity (MainLauncher = true, NoHistory = true, Theme="@style/Theme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivitySplash : Activity {
		
		DateTime _dt;
		
		protected override void OnCreate (Bundle bundle) {
			base.OnCreate (bundle);
			
			SetContentView (Resource.Layout.ActivitySplash);			
			
			// The deadline is fixed once at creation, so the wait counts from OnCreate, not from
			// when the window appears.
			_dt = DateTime.Now.AddMilliseconds (3000);
		}

		public override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			// The wait runs on a background thread so the UI thread stays free to draw the splash
			// layout.
			new Thread (() => {
				
				// Polls every 10 ms until the deadline set in OnCreate has passed.
				while(DateTime.Now < _dt) {
					Thread.Sleep (10);
				}
				
				StartActivity(typeof(ActivityTab));
				
			}).Start ();
		}
	}
}
