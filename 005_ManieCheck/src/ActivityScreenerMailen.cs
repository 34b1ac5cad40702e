/*
 * Shows the self-test result screen with two buttons: one goes back to the self-test start screen,
 * the other logs an analytics event and opens a disclaimer dialog. Only after the user accepts
 * that dialog is a send intent built. Its body is filled in by Utils.getMail from the answers held
 * in Constants, and it is handed to a chooser so the user picks the mail app.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using Java.Lang;

namespace ManieCheck
{
    [Activity(Label = "ZelfTest Mailen", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ActivityScreenerMailen : ActivityTemplate
    {
        /// <summary>
        /// Dialog id passed to ShowDialog and matched in OnCreateDialog; Android creates the dialog
        /// on its first show and reuses it afterwards.
        /// </summary>
        private const int DISCLAIMER = 1;
        private Button btnMailen;
        private Button btnTerug;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            setActivity(Resource.Layout.LayoutScreenerMailen, "ManieCheck - Zelftest resultaat");
            initActivity();
        }

        private void initActivity()
        {
            btnMailen = FindViewById<Button>(Resource.Id.btnMailen);
            btnMailen.Click += btnMailen_Click;
            btnTerug = FindViewById<Button>(Resource.Id.btnTerug);
            btnTerug.Click += btnTerug_Click;
        }

        private void btnTerug_Click(object sender, EventArgs e)
        {
            Intent welcomeActivity = new Intent();
            // Starts the start screen as a new activity; this screen is not finished here.
            welcomeActivity.SetClass(this, typeof(ActivityScreenerStart));
            StartActivity(welcomeActivity);
        }

        private void btnMailen_Click(object sender, EventArgs e)
        {
            EasyTracker.Tracker.TrackEvent("ui_action", "button_press", "Screener Eind - Mailen", Java.Lang.Long.GetLong("12"));
            // Sending waits on the dialog; ShowDialog calls OnCreateDialog with this id.
            ShowDialog(DISCLAIMER);
        }

        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DISCLAIMER:
                    var builder = new AlertDialog.Builder(this);
                    builder.SetTitle("Disclaimer");
                    builder.SetMessage("Stichting GGZ Welvenia is niet aansprakelijk voor de testresultaten na het versturen en het versturen naar een onjuist emailadres.");
                    builder.SetPositiveButton("Ok", OkClicked);
                    builder.SetNegativeButton("Weigeren", WeigerenClicked);
                    return builder.Create();
            }
            // Any id other than DISCLAIMER gets no dialog.
            return null; 
        }
        /// <summary>
        /// Declining runs no code; the dialog closes and no mail intent is created.
        /// </summary>
        void WeigerenClicked(object sender, DialogClickEventArgs e)
        {
        }

        /// <summary>
        /// Builds the mail body only after the disclaimer is accepted, each time from the same
        /// answers.
        /// </summary>
        void OkClicked(object sender, DialogClickEventArgs e)
        {
            var email = new Intent(Android.Content.Intent.ActionSend);
            // The message/rfc822 type asks for apps that handle mail messages.
            email.SetType("message/rfc822");
            email.PutExtra(Android.Content.Intent.ExtraSubject, "Resultaat Stemmingsstoornis Vragenlijst");
            email.PutExtra(Android.Content.Intent.ExtraText, Utils.getMail(this));
            // A chooser is shown each time, even if the user has a default app for this action.
            StartActivity(Intent.CreateChooser(email, "Stuur een e-mail"));
        }
    }
}
