/*
 * Checks the name, surname and phone the user typed, then fills the page's fields by loading a
 * javascript: URL into the hidden browser, which also clicks the page's validate button.
 * SimpleAction_Loaded is subscribed to the client's Loaded event before that load, so the page
 * that follows the click reaches it. Back leads to the first step, not to the previous screen.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The step the shop shows a newly registered customer: their name and phone, submitted to the
	/// page like the other steps, which then go on to the step the page is at.
	/// </summary>
	public class NewAccountActivity : BaseFragment
	{
		/// <summary>
		/// Common prefix of the page's element ids; each field appends its own name, as in
		/// "txtFirstName".
		/// </summary>
		private const string FieldPrefix = "#OPControl1_ctl00_NewAccountSlot_ctl00_";

		public NewAccountActivity() : base("A MINHA ENCOMENDA", false, false)
		{
		}

		protected override string ViewControllerName
		{
			get { return "Nova Conta"; }
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ITracker myTracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-00000000-0");
			myTracker.TrackView(ViewControllerName);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fragment_signup, null);
			view.FindViewById<Button>(Resource.Id.btnContinue).Click += btnContinue_Click;
			SubscribeOnBackPressed(Back_Pressed);
			return view;
		}

		private bool Back_Pressed()
		{
			NavigateFirstStep();
			return true;
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			string firstName = View.FindViewById<EditText>(Resource.Id.txtNewFirstName).Text.Trim();
			string lastName = View.FindViewById<EditText>(Resource.Id.txtNewLastName).Text.Trim();
			string phone = View.FindViewById<EditText>(Resource.Id.txtNewPhone).Text.Trim();
			// Both names are required after trimming, so text made only of spaces counts as empty.
			if (firstName.Length == 0 || lastName.Length == 0)
			{
				Util.CreateToast(Activity, "Indique o nome e o apelido", ToastLength.Short).Show();
				return;
			}
			// The phone needs at least 9 characters, all digits, so "12345678" is refused.
			if (phone.Length < 9 || !Util.IsAllDigits(phone))
			{
				Util.CreateToast(Activity, "Indique um nº de telefone válido", ToastLength.Short).Show();
				return;
			}

			MainActivity.loader.Start(string.Empty);
			// Apostrophes in the names are escaped so they stay inside the script's quoted
			// strings. The phone goes in as typed, since it has passed the digits-only check.
			string script = string.Format("javascript:$('{0}txtFirstName').val('{1}');$('{0}txtLastName').val('{2}');$('{0}txtPhone').val('{3}');$('{0}btnValidate').click();",
				FieldPrefix, firstName.Replace("'", "\\'"), lastName.Replace("'", "\\'"), phone);
			// The handler is subscribed before LoadUrl so the page that finishes after the click
			// is not missed.
			MyApp.webViewClient.Loaded += SimpleAction_Loaded;
			MyApp.browser.LoadUrl(script);
		}

		public override void OnDestroyView()
		{
			// This undoes the back handler and click subscriptions made in OnCreateView.
			UnsubscribeOnBackPressed(Back_Pressed);
			View.FindViewById<Button>(Resource.Id.btnContinue).Click -= btnContinue_Click;
			base.OnDestroyView();
		}
	}
}
