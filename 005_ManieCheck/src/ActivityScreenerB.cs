/*
 * Asks the single part B yes/no question, reached from part A only after seven or more yes
 * answers. Each button stores 0 or 1 in the static Constants.ANTWOORD_B and records an analytics
 * event. A no goes to the end screen, a yes goes on to part C. NoHistory keeps this screen off the
 * back stack.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Webkit;

using Com.Google.Analytics.Tracking.Android;

namespace ManieCheck {

	[Activity (Label = "ZelfTest B", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityScreenerB : ActivityTemplate {
		
		TextView txtVraag, txtStatus;
		Button btnJa;
		Button btnNee;
		
		protected override void OnCreate (Bundle bundle) {
			base.OnCreate (bundle);

			setActivity (Resource.Layout.ActivityScreenerB, "ManieCheck Zelftest - B");
			
			initActivity();
		}
		
		private void initActivity() {
			txtVraag = FindViewById<TextView> (Resource.Id.txtVraag);
			txtStatus = FindViewById<TextView> (Resource.Id.txtStatus);
			btnJa = FindViewById<Button> (Resource.Id.btnJa);
			btnNee = FindViewById<Button> (Resource.Id.btnNee);
			
			btnJa.Click += new EventHandler(btnJa_Click);
			btnNee.Click += new EventHandler(btnNee_Click);
			
			// Part B has one question, so no number or total follows the label.
			txtStatus.Text = "B - Vraag ";
		}

		void btnNee_Click (object sender, EventArgs e)
		{			
			// The value stays in static state so later screens can read it; 0 means no, 1 yes.
			Constants.ANTWOORD_B = 0;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener B - NEE",Java.Lang.Long.GetLong("6"));
			
			Intent intent = new Intent();			
			intent.SetClass (this, typeof(ActivityScreener_Eind));
			StartActivity (intent);
		}

		void btnJa_Click (object sender, EventArgs e)
		{			
			Constants.ANTWOORD_B = 1;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener B - JA",Java.Lang.Long.GetLong("7"));
			
			Intent intent = new Intent();			
			// Only a yes leads to part C.
			intent.SetClass (this, typeof(ActivityScreenerC));
			StartActivity (intent);
		}
		
	}
}
