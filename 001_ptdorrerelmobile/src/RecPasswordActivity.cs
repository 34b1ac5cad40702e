/*
 * Collects an e-mail address, fills it into the password recovery form of the page in the shared
 * web view, and submits that form by script. Each action starts the loader, attaches a one-shot
 * handler to MyApp.webViewClient.Loaded, and then calls LoadUrl or GoBack. Each handler detaches
 * itself before doing anything else. After the submit, the page is checked for an error span. If
 * the span is present, a toast says no account exists; otherwise this screen is popped and the
 * success screen is pushed. Leaving the view sets the basket step back to Step2.
 */
using Android.Views;
using Android.Widget;
using Android.Util;
using Com.Google.Analytics.Tracking.Android;

using System;

using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
    public class RecPasswordActivity : BaseFragment
    {
        /// <summary>
        /// Set by the first back press, so later presses are consumed without calling GoBack again
        /// while the first navigation is still pending.
        /// </summary>
        private bool backHandled;

        public RecPasswordActivity() : base("RECUPERAR PALAVRA-PASSE", false, false) { }

        protected override string ViewControllerName
        {
            get { return "Cesto de Compras: Recuperação de Palavra-Passe"; }
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var tracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle bundle)
        {
            var controller = inflater.Inflate(Resource.Layout.screen_basketemail, null);

            var btnContinue = controller.FindViewById<Button>(Resource.Id.basketemail_btnConfirmar);
            btnContinue.Click += btnContinue_Click;

            return controller;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The back handler is attached only while the fragment is resumed, and OnPause removes
            // the same delegate.
            SubscribeOnBackPressed(OnBackPressed);
        }

        public override void OnPause()
        {
            base.OnPause();
            UnsubscribeOnBackPressed(OnBackPressed);
        }

        private bool OnBackPressed()
        {
            if (backHandled)
            {
                return true;
            }

            backHandled = true;

            MainActivity.loader.Start();
            MyApp.webViewClient.Loaded += BackAction_Loaded;
            MyApp.browser.GoBack();

            return true;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            MyApp.BasketStep = BasketSteps.Step2;

            var btnContinue = View.FindViewById<Button>(Resource.Id.basketemail_btnConfirmar);
            btnContinue.Click -= btnContinue_Click;
        }

        void btnContinue_Click(object sender, EventArgs e)
        {
            EditText txtEmail = View.FindViewById(Resource.Id.basketemail_emailtextbox) as EditText;
            // The empty check uses the raw text but the pattern uses the trimmed text. An entry of
            // only spaces therefore passes here, trims to nothing, and gets the toast asking for a
            // valid e-mail.
            if (txtEmail.Text.Equals(string.Empty))
            {
                Util.CreateToast(Activity, "Indique um email", ToastLength.Long).Show();
                return;
            }
            if (!Android.Util.Patterns.EmailAddress.Matcher(txtEmail.Text.Trim()).Matches())
            {
                Util.CreateToast(Activity, "Indique um email válido", ToastLength.Long).Show();
                return;
            }

            MainActivity.loader.Start();
            string txtEmailID = "Password_tbEmail";
            string btnContinueID = "Password_btnPoursuivre";
            // Backslashes are escaped before quotes, so the backslashes added for quotes are not
            // doubled. This keeps the value inside the single-quoted JavaScript string. For
            // example, a'b becomes a\'b. The address sent is the trimmed one that was checked.
            string url = @"javascript:$('#" + txtEmailID + "').val('"+ txtEmail.Text.Trim().Replace("\\", "\\\\").Replace("'", "\\'") + "');$('#" + btnContinueID + "').click()";

            MyApp.webViewClient.Loaded += ContinueAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        void BackAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= BackAction_Loaded;

            Activity.SupportFragmentManager.PopBackStack();

            MainActivity.loader.Stop();
        }

        async void ContinueAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= ContinueAction_Loaded;            
            
            // The double negation turns the match count into a script boolean, so the result is
            // the text true or false, which bool.Parse accepts.
            var ret = await Util.EvaluateJavascript(@"!!$('span#Password_valCheckUser').length");            
            bool hasError = bool.Parse(ret);

            Activity.RunOnUiThread(() =>
            {
                if (hasError)
                {
                    Util.CreateToast(Activity, "Não existe nenhuma conta Dorrerel.pt associada ao e-mail que indicou", ToastLength.Short).Show();
                }
                else
                {
                    // This screen's entry is popped before the success screen is pushed, so going
                    // back from the success screen does not return to this form.
                    Activity.SupportFragmentManager.PopBackStack();

                    RecPasswordSuccessActivity fragment = new RecPasswordSuccessActivity();
                    fragment.Arguments = new Android.OS.Bundle();

                    // CommitAllowingStateLoss lets the transaction go through even if the activity
                    // has already saved its state. That can happen here, since this code runs
                    // after an awaited script call.
                    Activity.SupportFragmentManager.BeginTransaction()
                    .SetCustomAnimations(Resource.Animation.enter, Resource.Animation.exit, Resource.Animation.pop_enter, Resource.Animation.pop_exit)
                    .AddToBackStack(null)
                    .Replace(Resource.Id.content_frame, fragment)
                    .CommitAllowingStateLoss();
                }

                MainActivity.loader.Stop();
            });
        }
    }
}
