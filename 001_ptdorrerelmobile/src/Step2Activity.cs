/*
 * Drives the second checkout step, where a returning customer signs in or a new one registers, by
 * checking the native form and then filling and submitting the matching form on the web page held
 * by MyApp.browser through javascript: URLs. Each submit starts MainActivity.loader, subscribes a
 * handler to MyApp.webViewClient.Loaded before calling LoadUrl, and that handler removes itself as
 * its first step, so a later page load does not run it again. After a sign-in, or a registration
 * with no e-mail error, Util.DeterminateCurrentStep and then Util.SelectDataFromPage run in
 * sequence before ShowBasketStep shows MyApp.BasketStep. The e-mail is kept under user_email in
 * the data preferences so the sign-in field is filled in on the next visit.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Android.Support.V4.App;
using ZXing.Mobile;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
    public class Step2Activity : BaseFragment
    {
        public Step2Activity() : base("A MINHA ENCOMENDA", false, false)
        {
        }

        /// <summary>
        /// Screen name sent to the analytics tracker in OnCreate.
        /// </summary>
        protected override string ViewControllerName
        {
            get
            {
                return "Cesto de Compras: Passo 2";
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Records a view each time OnCreate runs, under ViewControllerName.
            ITracker tracker = GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(this.ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
        {
            // Inflated without a parent, so nothing is attached here; the fragment manager
            // attaches the view this method returns.
            View view = inflater.Inflate(Resource.Layout.step_2, null);

            this.ConfigMenu(view, 2);

            var email = view.FindViewById<EditText>(Resource.Id.edEmail);
            // Mode 0 is private mode; when nothing is stored yet, the sign-in field starts empty.
            var sharedPref = this.Activity.GetSharedPreferences("data", 0);
            email.Text = sharedPref.GetString("user_email", string.Empty);

            var pass = view.FindViewById<TextView>(Resource.Id.edPass);
            // Pressing Done in the password field submits the sign-in form through
            // txtPass_EditorAction.
            pass.EditorAction += txtPass_EditorAction;

            var recPass = view.FindViewById<TextView>(Resource.Id.recPass);
            // The movement method is given the #recPass anchor and its Click event is handled
            // here; OnDestroyView casts the movement method back to unhook it, so it must stay a
            // CustomLinkMovementMethod.
            CustomLinkMovementMethod clickRecPass = new CustomLinkMovementMethod("#recPass");
            clickRecPass.Click += RecPasswordMethod_Click;
            recPass.MovementMethod = clickRecPass;
            // The cast assumes the link text set in the layout is a SpannableString.
            Util.RemoveUnderlines((Android.Text.SpannableString)recPass.TextFormatted);

            var conditionsLink = view.FindViewById<TextView>(Resource.Id.conditionsLink);
            CustomLinkMovementMethod clickConditionsLink = new CustomLinkMovementMethod("#conditions");
            clickConditionsLink.Click += conditionsLink_Click;
            conditionsLink.MovementMethod = clickConditionsLink;
            Util.RemoveUnderlines((Android.Text.SpannableString)conditionsLink.TextFormatted);

            var btnCreateAcc = view.FindViewById<Button>(Resource.Id.btnCreateAcc);
            btnCreateAcc.Click += btnCreateAcc_Click;

            var btnContinue = view.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click += btnContinue_Click;

            return view;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Back handling is active only while the fragment is resumed; OnResume and OnPause
            // pass the same method, so each subscribe has a matching unsubscribe.
            UnsubscribeOnBackPressed(OnBackPressed);
        }

        public override void OnResume()
        {
            base.OnResume();

            SubscribeOnBackPressed(OnBackPressed);
        }

        /// <summary>
        /// Back from this step returns to the first step of the basket.
        /// </summary>
        bool OnBackPressed()
        {
            NavigateFirstStep();
            return false;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Every handler attached in OnCreateView is detached here, finding the same views
            // again through View.
            var pass = View.FindViewById<TextView>(Resource.Id.edPass);
            pass.EditorAction -= txtPass_EditorAction;

            var recPass = View.FindViewById<TextView>(Resource.Id.recPass);
            // Cast back to the type set in OnCreateView to reach its Click event.
            CustomLinkMovementMethod clickRecPass = (CustomLinkMovementMethod)recPass.MovementMethod;
            clickRecPass.Click -= RecPasswordMethod_Click;

            var conditionsLink = View.FindViewById<TextView>(Resource.Id.conditionsLink);
            CustomLinkMovementMethod clickConditionsLink = (CustomLinkMovementMethod)conditionsLink.MovementMethod;
            clickConditionsLink.Click -= conditionsLink_Click;

            var btnCreateAcc = View.FindViewById<Button>(Resource.Id.btnCreateAcc);
            btnCreateAcc.Click -= btnCreateAcc_Click;

            var btnContinue = View.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click -= btnContinue_Click;
        }

        private void txtPass_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Done action submits; other editor actions are ignored here.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                // Hides the keyboard first, then runs the same checks and sign-in path as tapping
                // Continue.
                InputMethodManager inputMethodManager = (InputMethodManager)this.Activity.GetSystemService(Android.Content.Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(((EditText)sender).WindowToken, 0);
                var btnContinue = this.View.FindViewById<Button>(Resource.Id.btnContinue);
                btnContinue.PerformClick();
            }
        }

        private void conditionsLink_Click(object sender)
        {
            // Opens the sales conditions in whatever app handles ACTION_VIEW for the address,
            // leaving this activity.
            var intent = new Intent(Intent.ActionView,
                Android.Net.Uri.Parse("http://www.shop.example/Localization/pt-PT/Help/CondicoesGerais.aspx?NID=-11&RNID=-11&helpKey=Help.CGV"));
            this.StartActivity(intent);
        }

        private void RecPasswordMethod_Click(object sender)
        {
            // The loader started here is stopped by RecPasswordAction_Loaded when the recovery
            // page finishes loading.
            MainActivity.loader.Start(string.Empty);
            string url = "https://secure.shop.example/Account/Logon/GetPassword.aspx";
            // Subscribed before LoadUrl so the completed load cannot be missed.
            MyApp.webViewClient.Loaded += RecPasswordAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure focuses the field, shows a toast and
        /// returns: e-mail empty, e-mail format, password empty, confirmation empty, letters and
        /// digits, length, match, conditions accepted, then the e-mail warning if it is shown.
        /// </summary>
        private void btnCreateAcc_Click(object sender, EventArgs e)
        {
            var email = View.FindViewById<EditText>(Resource.Id.txtEmail);
            // Emptiness is judged on trimmed text, while the format check and the saved value use
            // the text as typed.
            if (email.Text.Trim().Equals(string.Empty))
            {
                email.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "Indique o seu e-mail", ToastLength.Short);
                toast.Show();
                return;
            }
            else if (!Android.Util.Patterns.EmailAddress.Matcher(email.Text).Matches())
            {
                email.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "O e-mail indicado não é valido", ToastLength.Short);
                toast.Show();
                return;
            }

            var pass = View.FindViewById<EditText>(Resource.Id.txtPass);
            if (pass.Text.Trim().Equals(string.Empty))
            {
                pass.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "Indique nova sua palavra-passe", ToastLength.Short);
                toast.Show();
                return;
            }

            var passConf = View.FindViewById<EditText>(Resource.Id.txtConfPass);
            if (passConf.Text.Trim().Equals(string.Empty))
            {
                passConf.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "Confirme a palavra-passe indicada", ToastLength.Short);
                toast.Show();
                return;
            }

            // A password must mix letters and digits: "abcdefgh" fails here as all letters,
            // "12345678" as all digits.
            if (Util.IsAllDigits(pass.Text) || Util.IsAllLetters(pass.Text))
            {
                pass.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "A palvara-passe tem conter letras e algarismos", ToastLength.Short);
                toast.Show();
                return;
            }

            // Length counts the text as typed, so "abc123" passes the mix check but fails here
            // with 6 < 8, while "abcd1234" passes both.
            if (pass.Text.Length < 8)
            {
                pass.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "A palvara-passe tem conter pelo menos 8 carateres", ToastLength.Short);
                toast.Show();
                return;
            }

            // An exact, case-sensitive comparison of the untrimmed texts.
            if (!passConf.Text.Equals(pass.Text))
            {
                passConf.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "As palavra-passes não correspondem", ToastLength.Short);
                toast.Show();
                return;
            }

            var cbCondicoes = View.FindViewById<CheckBox>(Resource.Id.cbCondicoes);
            if (!cbCondicoes.Checked)
            {
                var toast = Util.CreateToast(this.Activity, "Deve aceitar as condições gerais de venda assinalando o campo", ToastLength.Short);
                toast.Show();
                return;
            }

            // CreateAccAction_Loaded makes this warning visible when the page reports that the
            // address did not respond; from then on cbEmail must be ticked before the form is sent
            // again.
            View warnLayout = View.FindViewById(Resource.Id.warnMail);
            if (warnLayout.Visibility == ViewStates.Visible)
            {
                CheckBox cbEmail = View.FindViewById<CheckBox>(Resource.Id.cbEmail);
                if (!cbEmail.Checked)
                {
                    var toast = Util.CreateToast(this.Activity, "Indique que este email é correto", ToastLength.Short);
                    toast.Show();
                    return;
                }
            }

            MainActivity.loader.Start(string.Empty);
            var sharedPref = this.Activity.GetSharedPreferences("data", 0);
            var prefEditor = sharedPref.Edit();
            // Saved before the page answers, so the address is kept even if registration then
            // fails.
            prefEditor.PutString("user_email", email.Text);
            prefEditor.Commit();

            // Each typed value goes through EscapeJs because it is placed inside a single-quoted
            // JavaScript literal; the script also ticks the page's conditions checkbox and clicks
            // its validate link.
            string url = "javascript:$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_txtEmail').val('" +
                         EscapeJs(email.Text) +
                         "');$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_txtPassword1').val('" +
                         EscapeJs(pass.Text) +
                         "');$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_txtPassword2').val('" +
                         EscapeJs(passConf.Text) +
                         "');$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_chkacceptCGV').attr('checked', 'checked');" +
                         "$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_lnkBtnValidate').click();";

            // CreateAccAction_Loaded reads the outcome from the page once the next load completes.
            MyApp.webViewClient.Loaded += CreateAccAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Sign-in checks only that the e-mail is present and well formed and that the password
            // is not blank; the length and letter rules apply only to registration.
            var email = View.FindViewById<EditText>(Resource.Id.edEmail);
            if (email.Text.Trim().Equals(string.Empty))
            {
                email.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "Indique o seu e-mail", ToastLength.Short);
                toast.Show();
                return;
            }
            else if (!Android.Util.Patterns.EmailAddress.Matcher(email.Text).Matches())
            {
                email.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "O e-mail indicado não é valido", ToastLength.Short);
                toast.Show();
                return;
            }

            var pass = View.FindViewById<EditText>(Resource.Id.edPass);
            if (pass.Text.Trim().Equals(string.Empty))
            {
                pass.RequestFocus(Android.Views.FocusSearchDirection.Right);
                var toast = Util.CreateToast(this.Activity, "Indique a sua palavra-passe", ToastLength.Short);
                toast.Show();
                return;
            }

            var sharedPref = this.Activity.GetSharedPreferences("data", 0);
            var prefEditor = sharedPref.Edit();
            prefEditor.PutString("user_email", email.Text);
            prefEditor.Commit();

            // Hides the keyboard if either field has focus, before the loader covers the screen.
            if (email.IsFocused)
            {
                InputMethodManager inputMethodManager = (InputMethodManager)this.Activity.GetSystemService(Android.Content.Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(email.WindowToken, 0);
            }
            if (pass.IsFocused)
            {
                InputMethodManager inputMethodManager = (InputMethodManager)this.Activity.GetSystemService(Android.Content.Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(pass.WindowToken, 0);
            }
            MainActivity.loader.Start(string.Empty);
            // Fills the page's sign-in fields with the escaped values and clicks its continue
            // button; LoginAction_Loaded handles the page that follows.
            string url = "javascript:$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtEmail').val('" +
                         EscapeJs(email.Text) +
                         "');$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtPassword').val('" +
                         EscapeJs(pass.Text) +
                         "');$('#OPControl1_ctl00_LoginControlSlot_ctl00_btnPoursuivre').click();";

            MyApp.webViewClient.Loaded += LoginAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        private void RecPasswordAction_Loaded(System.Object sender, EventArgs e)
        {
            // Removed first so the handler runs for this one load only.
            MyApp.webViewClient.Loaded -= RecPasswordAction_Loaded;
            MainActivity.loader.Stop();

            var stepTwoFrag = new RecPasswordActivity();
            stepTwoFrag.Arguments = new Bundle();
            // Replaces the content frame with the recovery fragment and adds the change to the
            // back stack, so back returns to this step; CommitAllowingStateLoss lets the commit go
            // ahead even if the activity state was already saved, in which case the change may be
            // lost on restore.
            this.Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(
                    Resource.Animation.move_right_into_current,
                    Resource.Animation.move_right_out_of_current,
                    Resource.Animation.move_left_into_current,
                    Resource.Animation.move_left_out_of_current)
                    .AddToBackStack(null).Replace(Resource.Id.content_frame, stepTwoFrag).
                    CommitAllowingStateLoss();
        }

        private void LoginAction_Loaded(System.Object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= LoginAction_Loaded;
            // Step detection completes before the page data is read, and ShowBasketStep reads
            // MyApp.BasketStep only after both tasks have finished.
            Util.DeterminateCurrentStep().
                ContinueWith(task => {
                    Util.SelectDataFromPage().
                        ContinueWith(arg1 => {
                            // Posted through the app's browser, which outlives this fragment's
                            // activity.
                            MyApp.browser.Post(() =>
                            {
                                ShowBasketStep(MyApp.BasketStep);
                                MainActivity.loader.Stop();
                            });
                        });
                });
        }

        /// <summary>
        /// After the load, the loader is stopped on the UI thread and two scripts ask the page
        /// whether its e-mail-exists and e-mail-ping validators are showing.
        /// </summary>
        private async void CreateAccAction_Loaded(System.Object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= CreateAccAction_Loaded;
            ((Activity)Activity).RunOnUiThread(() => {
                MainActivity.loader.Stop();
            });

            bool existingEmailError = false;
            // The !! length test guards against a missing validator element, so css is read only
            // on one that exists.
            string existingEmailStr = await Util.EvaluateJavascript("!!$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_valEmailExists').length && $('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_valEmailExists').css('display').toLowerCase() !== 'none'");
            // bool.TryParse accepts "true" or "false" in any case with surrounding spaces; any
            // other result, or null, leaves the flag false, so such a result counts as no error.
            bool.TryParse(existingEmailStr, out existingEmailError);

            bool pingEmailError = false;
            string pingEmailStr = await Util.EvaluateJavascript("!!$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_valEmailPing').length && $('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_valEmailPing').css('display').toLowerCase() !== 'none'");
            bool.TryParse(pingEmailStr, out pingEmailError);

            // When both flags are set, only the existing-address message is shown.
            if(existingEmailError || pingEmailError) {
                ((Activity)Activity).RunOnUiThread(() =>
                {
                    if(existingEmailError) {
                        Util.CreateToast(this.Activity, "Endereço de email indicado já está registado.", ToastLength.Short).Show();
                        var email = View.FindViewById<EditText>(Resource.Id.txtEmail);
                        email.RequestFocus();
                    }
                    else if(pingEmailError) {
                        Util.CreateToast(this.Activity, "Endereço de email ou domínio do servidor não responde. Insira um email válido e ativo.", ToastLength.Short).Show();
                        View warnLayout = View.FindViewById(Resource.Id.warnMail);
                        // Showing this warning makes btnCreateAcc_Click require cbEmail on the
                        // next try, and the script below clicks the page's matching control.
                        warnLayout.Visibility = ViewStates.Visible;
                        MyApp.browser.LoadUrl("javascript:$('#OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_ckMailIsValid').click()");
                    }
                });
            }
            else {
                // With no e-mail error, the same two page tasks as after sign-in run, and the step
                // is shown through RunOnUiThread; the loader was already stopped above.
                Util.DeterminateCurrentStep().
                    ContinueWith(task => {
                        Util.SelectDataFromPage().
                            ContinueWith(arg1 => {
                                ((Activity)Activity).RunOnUiThread(() =>
                                {
                                    ShowBasketStep(MyApp.BasketStep);
                                });
                            });
                    });
            }
        }

        /// <summary>
        /// Makes a value safe to embed in the single-quoted JavaScript literals built for the
        /// checkout page. Backslashes are doubled before quotes are escaped, so the backslashes
        /// added for quotes are not doubled again. For example, a'b\c becomes a\'b\\c. A percent
        /// sign becomes %25, since the script address is URL-decoded before it runs. Null and
        /// empty input is returned unchanged.
        /// </summary>
        private static string EscapeJs(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("%", "%25");
        }
    }
}
