/*
 * Asks the part C question, which rates the size of the problems on four buttons. Each button
 * stores its value, 0 to 3, in the static Constants.ANTWOORD_C and records an analytics event with
 * its own label. Values 0 and 1 end at ActivityScreener_Eind, while 2 and 3 go to
 * ActivityScreenerMailen. NoHistory keeps this screen off the back stack.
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

	[Activity (Label = "ZelfTest C", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityScreenerC : ActivityTemplate {
		
		TextView txtVraag, txtStatus;
		/// <summary>
		/// The digit in each name is the value its click stores in Constants.ANTWOORD_C.
		/// </summary>
		Button btn0, btn1, btn2, btn3;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			setActivity (Resource.Layout.ActivityScreenerC, "ManieCheck Zelftest - C");
			
			initActivity();
		}
		
		private void initActivity() {
			txtVraag = FindViewById<TextView> (Resource.Id.txtVraag);
			txtStatus = FindViewById<TextView> (Resource.Id.txtStatus);
			// The buttons map in order from no problems (0) through some and considerable to
			// serious problems (3).
			btn0 = FindViewById<Button> (Resource.Id.btnNGeenProblemen);
			btn1 = FindViewById<Button> (Resource.Id.btnNEnigeProblemen);
			btn2 = FindViewById<Button> (Resource.Id.btnNAanzienlijkeProblemen);
			btn3 = FindViewById<Button> (Resource.Id.btnNErnstigeProblemen);
			
			btn0.Click += new EventHandler(btn0_Click);
			btn1.Click += new EventHandler(btn1_Click);
			btn2.Click += new EventHandler(btn2_Click);
			btn3.Click += new EventHandler(btn3_Click);
			
			txtStatus.Text = "C - Vraag ";
		}

		void btn0_Click (object sender, EventArgs e)
		{
			// Stored in static state, so the value is still there for any screen opened
			// afterwards.
			Constants.ANTWOORD_C = 0;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener C - Geen problemen",Java.Lang.Long.GetLong("8"));
			
			Intent intent = new Intent();			
			// The lowest two ratings, 0 and 1, go to the same end screen as a no in part B.
			intent.SetClass (this, typeof(ActivityScreener_Eind));
			StartActivity (intent);
		}

		void btn1_Click (object sender, EventArgs e)
		{			
			Constants.ANTWOORD_C = 1;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener C - Enige problemen",Java.Lang.Long.GetLong("9"));
		
			Intent intent = new Intent();			
			intent.SetClass (this, typeof(ActivityScreener_Eind));
			StartActivity (intent);
		}
		
		void btn2_Click (object sender, EventArgs e)
		{			
			// Ratings 2 and 3 differ from 0 and 1 in where they lead, not in how they are stored.
			Constants.ANTWOORD_C = 2;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener C - Aanzienlijke problemen",Java.Lang.Long.GetLong("10"));
		
			Intent intent = new Intent();			
			// Only the two highest ratings open ActivityScreenerMailen.
			intent.SetClass (this, typeof(ActivityScreenerMailen));
			StartActivity (intent);
		}
		
		void btn3_Click (object sender, EventArgs e)
		{			
			Constants.ANTWOORD_C = 3;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener C - Ernstige problemen",Java.Lang.Long.GetLong("11"));
		
			Intent intent = new Intent();			
			intent.SetClass (this, typeof(ActivityScreenerMailen));
			StartActivity (intent);
		}
		
	}
}
