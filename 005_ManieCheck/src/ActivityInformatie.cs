/*
 * Builds the app's information screen, where each row or text item starts another app or screen.
 * OnCreate sets the layout, puts the installed version name in the heading text and attaches one
 * click handler per item. Every handler first records a Google Analytics event through
 * EasyTracker, all with category "ui_action" and action "button_press" and a label naming the
 * item. It then starts an intent: an email chooser, the store page, a website, a share chooser or
 * ActivityDisclaimer.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Stream = System.IO.Stream;
using Android.Graphics;

using Com.Google.Analytics.Tracking.Android;


namespace ManieCheck {
	[Activity (Label = "Activity Informatie", ScreenOrientation = ScreenOrientation.Portrait)]
	public class ActivityInformatie : ActivityTemplate {

		public TableRow tbrFreed, tbrDelen, tbrGGZ;
		public TextView txtWaardeer, txtKlacht, txtInfo, txtDisclaimer;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			setActivity (Resource.Layout.ActivityInformatie, "Informatie");			

			txtInfo = FindViewById<TextView> (Resource.Id.txtInfo);
			// GetPackageInfo with flags 0 returns only the basic package data, which includes the
			// VersionName taken from the app's manifest.
			txtInfo.Text = "Meer informatie over ManieCheck (" + PackageManager.GetPackageInfo (PackageName, 0).VersionName + ")";

			txtDisclaimer = FindViewById<TextView> (Resource.Id.txtDisclaimer);
			txtDisclaimer.Click += new EventHandler (txtDisclaimer_Click);

			tbrFreed = FindViewById<TableRow> (Resource.Id.tbrFreed);
			tbrFreed.Click += new EventHandler (tbrFreed_Click);

			tbrGGZ = FindViewById<TableRow> (Resource.Id.tbrGGZ);
			tbrGGZ.Click += new EventHandler (tbrGGZ_Click);

			tbrDelen = FindViewById<TableRow> (Resource.Id.tbrDelen);
			tbrDelen.Click += new EventHandler (tbrDelen_Click);

			txtKlacht = FindViewById<TextView> (Resource.Id.txtKlacht);
			txtKlacht.Click += new EventHandler (txtKlacht_Click);

			txtWaardeer = FindViewById<TextView> (Resource.Id.txtWaardeer);
			txtWaardeer.Click += new EventHandler (txtWaardeer_Click);

		}

		void txtKlacht_Click (object sender, EventArgs e)
		{
			// ActionSend with text/plain is what the email apps receive; ExtraEmail must be a
			// string array, even for one address.
			Intent email = new Intent(Intent.ActionSend);
			email.SetType ("text/plain");
			email.PutExtra (Intent.ExtraEmail, new string[] {"pr@noordhaven.example"});			
			email.PutExtra (Intent.ExtraSubject, "Opmerkingen/suggestie ManieCheck (Android)");				
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Klacht",Java.Lang.Long.GetLong("13"));
			
			// CreateChooser makes Android show the app picker every time instead of reusing a
			// default app.
			StartActivity (Intent.CreateChooser (email, "Stuur een e-mail"));
		}

		void txtWaardeer_Click (object sender, EventArgs e)
		{			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Waardeer",Java.Lang.Long.GetLong("14"));
			
			// The market: scheme needs an installed app that handles it; StartActivity throws
			// ActivityNotFoundException if none does.
			StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=example.appbouwer.maniecheck")));
		}

		void tbrFreed_Click (object sender, EventArgs e)
		{
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Appbouwer",Java.Lang.Long.GetLong("15"));
			
			Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.appbouwer.example"));
			StartActivity(i);
		}

		void tbrGGZ_Click (object sender, EventArgs e)
		{
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Zorggroep Noordhaven",Java.Lang.Long.GetLong("16"));
			
			Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.noordhaven.example"));
			StartActivity(i);
		}

		void tbrDelen_Click (object sender, EventArgs e)
		{
			
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Delen",Java.Lang.Long.GetLong("17"));
			
			// The share text contains the link itself, because ExtraText is plain text and the
			// receiving app decides how to show it.
			var txt = "Herken een bipolaire stoornis met de gratis app ManieCheck van Zorggroep Noordhaven. Lees meer op http://www.noordhaven.example/manischdepressief";
			var intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");
			intent.PutExtra(Intent.ExtraText, txt);
			intent.PutExtra(Intent.ExtraSubject, "Dit moet je even bekijken!");
			StartActivity(Intent.CreateChooser(intent, "Delen met je vrienden"));
		}

		void txtDisclaimer_Click (object sender, EventArgs e)
		{				
			EasyTracker.Tracker.TrackEvent("ui_action","button_press","Informatie - Disclaimer",Java.Lang.Long.GetLong("18"));
			
			Intent intent = new Intent();			
			// SetClass makes this an explicit intent, so it always opens ActivityDisclaimer inside
			// this app.
			intent.SetClass (this, typeof(ActivityDisclaimer));
			StartActivity (intent);
		}

	}
}
