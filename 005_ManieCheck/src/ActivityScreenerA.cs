/*
 * Asks the part A yes/no questions of the self-test, one question per activity instance. The
 * question index arrives in the "vraag" extra, and each answer is written into the shared static
 * array Constants.ANTWOORDEN. A new instance is then started with the next index. NoHistory keeps
 * finished question screens off the back stack. After the last index, Utils.aantalJa decides
 * whether the flow goes on to part B or ends at ActivityScreener_Eind.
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
using Java.Lang;

namespace ManieCheck {
	
	[Activity (Label = "ZelfTest A", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityScreenerA : ActivityTemplate {
	
		TextView txtVraag, txtStatus;
		Button btnJa;
		Button btnNee;
		
		protected override void OnCreate (Bundle bundle) {			
			base.OnCreate (bundle);
			// The index comes from the starting intent. It is NOVALID_VRAAG when the "vraag" extra
			// is missing.
			intVraag = Intent.GetIntExtra ("vraag", Constants.NOVALID_VRAAG);
			
			setActivity (Resource.Layout.ActivityScreenerA, "ManieCheck Zelftest - A");

			initActivity();
		}
		
		private void initActivity() {
			txtVraag = FindViewById<TextView> (Resource.Id.txtVraag);
			txtStatus = FindViewById<TextView> (Resource.Id.txtStatus);
			btnJa = FindViewById<Button> (Resource.Id.btnJa);
			btnNee = FindViewById<Button> (Resource.Id.btnNee);
			
			btnJa.Click += new EventHandler(btnJa_Click);
			btnNee.Click += new EventHandler(btnNee_Click);
			
			// The shown number is 1-based: index 0 reads "A - Vraag 1/N", where N is the length of
			// Constants.VRAGEN.
			txtStatus.Text = "A - Vraag " + (intVraag + 1) + "/" + Constants.VRAGEN.Length;
			if (intVraag != Constants.NOVALID_VRAAG) {
				txtVraag.Text = Constants.VRAGEN[intVraag];
			}
		}
		
		/// <summary>
		/// The initializer runs before OnCreate, which then overwrites the value from the intent
		/// extra.
		/// </summary>
		private int intVraag = Constants.NOVALID_VRAAG;
		
		void btnNee_Click (object sender, EventArgs e)
		{
			// The answer is stored by the same index as the question, in static state that
			// outlives this activity and is counted in toonUitslag.
			Constants.ANTWOORDEN[intVraag] = false;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener A " + (intVraag + 1) +" - NEE",Java.Lang.Long.GetLong("3"));
			
			volgendeVraag ();	
		}

		void btnJa_Click (object sender, EventArgs e)
		{			
			Constants.ANTWOORDEN[intVraag] = true;
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener A " + (intVraag + 1) +" - JA",Java.Lang.Long.GetLong("4"));
		
			volgendeVraag();
		}
		
		private void volgendeVraag() {
			// With N questions the last index is N-1; answering it ends part A instead of starting
			// another instance.
			if (intVraag == Constants.VRAGEN.Length-1) { // laatste vraag gehad?
				toonUitslag(); // ja: toon resultaat
			} else { // no: volgende vraag
				Intent intent = new Intent();			
				intent.SetClass (this, typeof(ActivityScreenerA));
				// The next instance reads this incremented index in its own OnCreate.
				intent.PutExtra ("vraag", intVraag + 1);
				StartActivity (intent);
			}
		}

		private void toonUitslag() {
			Intent intent = new Intent();
			//ALLEEN VOLGENDE VRAAG "B" INDIEN: Antwoord 7 of meer vragen onder A met "Ja"
			if (Utils.aantalJa() >= 7) { 
				intent.SetClass (this, typeof(ActivityScreenerB));
			} else {
				intent.SetClass (this, typeof(ActivityScreener_Eind));
			}
			StartActivity (intent);
		}	
	}
}
