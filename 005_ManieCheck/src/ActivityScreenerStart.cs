/*
 * Starts the self-test. The start button opens a disclaimer dialog through the activity's managed
 * dialogs: ShowDialog passes the id to OnCreateDialog, which builds the dialog. Accepting clears
 * the stored answers and opens part A at question 0. Refusing only records an analytics event and
 * leaves the user on this screen.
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

	[Activity (Label = "ZelfTest Start", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityScreenerStart : ActivityTemplate {
		
		/// <summary>
		/// The id that ShowDialog passes to OnCreateDialog to select the disclaimer dialog.
		/// </summary>
		const int DISCLAIMER = 1;

		Button btnStart;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			setActivity (Resource.Layout.ActivityScreenerStart, "ManieCheck - Zelftest");
			
			initActivity();
		}
		
		private void initActivity() {
			
			btnStart = FindViewById<Button> (Resource.Id.btnStart);
			btnStart.Click += new EventHandler(btnStart_Click);
		}
		
		void btnStart_Click (object sender, EventArgs e)
		{
			ShowDialog(DISCLAIMER);
		}
		
		protected override Dialog OnCreateDialog(int id) {
	        switch (id) {             
	        	case (DISCLAIMER):
					AlertDialog.Builder builder = new AlertDialog.Builder(this);							
					builder.SetTitle("Disclaimer");
					builder.SetMessage("Deze test stelt geen diagnose maar is slecht een indicatie. Wanneer u denkt dat u lijdt aan een manisch-depressieve stoornis dat is het verstandig om contact op te nemen met uw huisarts of psycholoog.");
					builder.SetPositiveButton("Ok", OkClicked);
		            builder.SetNegativeButton ("Weigeren", WeigerenClicked);
		            return builder.Create();
	        }
	        // Any id other than DISCLAIMER gets no dialog.
	        return null;     
	    }
		
		/// <summary>
		/// The dialog closes on its own after the button press, so no navigation is needed here.
		/// </summary>
		private void WeigerenClicked(object sender, DialogClickEventArgs e) {
		
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener Start - Weigeren",Java.Lang.Long.GetLong("1"));
	    }
		
		private void OkClicked(object sender, DialogClickEventArgs e) {
			
			Intent intent = new Intent();			
			intent.SetClass (this, typeof(ActivityScreenerA));
			// Index 0 is the first question; ActivityScreenerA reads it from the "vraag" extra.
			intent.PutExtra ("vraag", 0);
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Screener Start - OK",Java.Lang.Long.GetLong("2"));
			
			// The answers are static and would otherwise carry over from an earlier run into the
			// yes count at the end of part A.
			Utils.resetAntwoorden ();
			
			StartActivity(intent);
		}
		
	}
}
