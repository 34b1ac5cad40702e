/*
 * Shows the end of the self-test and offers to send the result by email or go back to the start.
 * Mailing first shows a disclaimer dialog through ShowDialog and OnCreateDialog. Only Ok builds
 * the email, whose body Utils.getMail creates from the stored answers. NoHistory keeps this screen
 * off the back stack.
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

	[Activity (Label = "ZelfTest - Eind", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityScreener_Eind : ActivityTemplate {
		
		/// <summary>
		/// This id is used only inside this activity; ActivityScreenerStart has its own constant of
		/// the same name.
		/// </summary>
		const int DISCLAIMER = 1;

		Button btnMailen;
		Button btnTerug;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			setActivity (Resource.Layout.ActivityScreener_Eind, "ManieCheck Zelftest");
			
			initActivity();
		}
		
		private void initActivity() {
			
			btnMailen = FindViewById<Button> (Resource.Id.btnMailen);
			btnMailen.Click += new EventHandler(btnMailen_Click);
			
			btnTerug = FindViewById<Button> (Resource.Id.btnTerug);
			btnTerug.Click += new EventHandler(btnTerug_Click);
		}	

		void btnTerug_Click (object sender, EventArgs e)
		{
			Intent intent = new Intent ();
			// Opens ActivityScreenerStart, where starting again resets the stored answers.
			intent.SetClass (this, typeof(ActivityScreenerStart));
			StartActivity (intent);
		}
		
		void btnMailen_Click (object sender, EventArgs e)
		{			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener Tussentijds Exit - Mailen",Java.Lang.Long.GetLong("5"));
			
			ShowDialog(DISCLAIMER);
	    }	
		
		protected override Dialog OnCreateDialog(int id) {
	        switch (id) {             
	        	case (DISCLAIMER):
					AlertDialog.Builder builder = new AlertDialog.Builder(this);							
					builder.SetTitle("Disclaimer");
					builder.SetMessage("Stichting Zorggroep Noordhaven is niet aansprakelijk voor de testresultaten na het versturen en het versturen naar een onjuist emailadres.");
					builder.SetPositiveButton("Ok", OkClicked);
		            builder.SetNegativeButton ("Weigeren", WeigerenClicked);
		            return builder.Create();
	        }
	        return null;     
	    }
		
		/// <summary>
		/// Refusing does nothing beyond letting the dialog close, so no email is prepared.
		/// </summary>
		private void WeigerenClicked(object sender, DialogClickEventArgs e) {
	    }
		
		private void OkClicked(object sender, DialogClickEventArgs e) {
			
			Intent email = new Intent(Intent.ActionSend);
			// The message/rfc822 type lets email apps handle the intent, rather than every app
			// that accepts plain text.
			email.SetType ("message/rfc822");
			email.PutExtra (Intent.ExtraSubject, "Resultaat Stemmingsstoornis Vragenlijst");
			// The body is built when Ok is pressed, so it reflects the answers stored at that
			// moment.
			email.PutExtra(Intent.ExtraText, Utils.getMail(this));
			StartActivity (Android.Content.Intent.CreateChooser(email, "Stuur een e-mail"));
			
		}	
	}
}
