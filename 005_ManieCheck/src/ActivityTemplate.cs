/*
 * Base activity for the app's screens, which call setActivity from OnCreate to set their layout
 * and header title. A screen may run as a child embedded in a parent activity; then the header
 * TextView txtTop is taken from the parent. A standalone screen instead gets its own custom title
 * bar loaded from Resource.Layout.Header. The lifecycle overrides log each step, and OnStart and
 * OnStop start and stop EasyTracker activity tracking. OnResume writes the title back into the
 * header.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Util;

using Com.Google.Analytics.Tracking.Android;
using Java.Lang;

namespace ManieCheck {

	[Activity (Label = "ActivityTemplate")]
	public class ActivityTemplate : Activity {

		public TextView txtTop;
		public View root;	
		
		public string TopTitle { get; set; }
		public bool Restart { get; set; }

		protected void setActivity(int layout, string title) {
			Log("setActivity:" + layout.ToString ());

			if (IsChild) {
				SetContentView (layout);							
			} else {
				// A window feature must be requested before SetContentView; requesting it
				// afterwards throws.
				RequestWindowFeature(WindowFeatures.CustomTitle);
				SetContentView(layout);			
				// The custom title layout is set after SetContentView, once the window has been
				// set up with the feature.
				Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Header);
			}

			if (IsChild) {
				// A child shares its parent's header, so the title view is looked up in the
				// parent's views.
				txtTop = Parent.FindViewById<TextView> (Resource.Id.txtTop);
			} else {
				txtTop = FindViewById<TextView> (Resource.Id.txtTop);
			}
			TopTitle = title;
			UpdateTitle ();
		}
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);			
		}
		
		public void UpdateTitle() {
			txtTop.Text = TopTitle;			
		}
		
		public void Log(string text) {
			System.Console.WriteLine(DateTime.Now.ToShortTimeString () + " - " + text);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			EasyTracker.Instance.ActivityStart(this);
			Log (LocalClassName + " - OnStart");
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			Log (LocalClassName + " - OnDestroy");
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			EasyTracker.Instance.ActivityStop(this);
			Log (LocalClassName + " - OnStop");
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			// Set on every restart and never cleared in this class.
			Restart = true;
			Log (LocalClassName + " - OnRestart");
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// Reapplying the title on resume sets the header back to this screen's title, because
			// children of one parent share the same txtTop.
			UpdateTitle ();
			Log (LocalClassName + " - OnResume");
		}
	}
}
