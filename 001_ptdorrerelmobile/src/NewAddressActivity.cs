/*
 * Mirrors the checkout page's address form, held in the shared browser, as a native form. On setup
 * it reads gender and names from the page by evaluating script, and fills the other fields from
 * MyApp.UserAddress when one is stored. Choosing a region radio, or a country in the dialog, acts
 * on the page and then waits for the web client's Loaded event. Each Loaded handler unsubscribes
 * itself, asks the page whether a single postal code box exists, stores the answer in
 * isSingleLineZip and shows the matching layout. Saving validates the fields, writes them into the
 * page, clicks its next button, and ContinueAction_Loaded decides whether to stay or move on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Model;
using Utilities;
using Newtonsoft.Json;
using Model.ShoppingBasket;
namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Checkout step where the user fills in a new delivery address.
	/// 
	/// The form is sent to the page, and then we proceed to purchase
	/// </summary>
	public class NewAddressActivity : BaseFragment
	{
		/// <summary>
		/// Filled the first time the country dialog is built, from the raw paises resource; item
		/// positions in the dialog equal indexes here, so Country_Selected indexes it directly with
		/// e.Which.
		/// </summary>
		private List<Country> countries         = null;
		/// <summary>
		/// Built lazily on the first country button click and reused afterwards, so the resource is
		/// read and parsed only once per fragment instance.
		/// </summary>
		private AlertDialog countryChooseDialog = null;

		/// <summary>
		/// True when the page currently shows one postal code box (txtPostalCode) instead of two
		/// parts. It starts false, is set by every Loaded handler after a region or country change,
		/// and btnSaveAddress_Click uses it to pick which postal code fields to validate and send.
		/// </summary>
		private bool isSingleLineZip = false;

		public NewAddressActivity() : base ("NOVO ENDEREÇO", false, false)
		{
		}

		/// <summary>
		/// Name sent to the analytics tracker in OnCreate.
		/// </summary>
		protected override string ViewControllerName {
			get {
				return "Cesto de Compras: Novo Endereço";
			}
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			// Records a view of this screen each time the fragment is created.
			Com.Google.Analytics.Tracking.Android.ITracker tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
			tracker.TrackView (ViewControllerName);

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View view = inflater.Inflate (Resource.Layout.AddressForm, null);

			// InitializeView is async void, so it returns at its first await; the view is returned
			// at once and its fields fill in later as the script results arrive.
			InitializeView (view);

			return view;
		}

		private async void InitializeView(View view)
		{
			Button btnCountry = view.FindViewById<Button> (Resource.Id.btnCountry);

			// The script yields the text "true" or "false", parsed with bool.Parse; if the page's
			// first gender option is checked, male is selected, otherwise female.
			if (await Util.EvaluateJavascript ("$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_gender_rbGender_1').is(':checked')").ContinueWith (task => bool.Parse(task.Result)))
				view.FindViewById<RadioButton> (Resource.Id.rbMale).Checked = true;
			else
				view.FindViewById<RadioButton> (Resource.Id.rbFemale).Checked = true;
			// male/female
			EditText edtFirstName = view.FindViewById<EditText>(Resource.Id.edtFirstName);
			EditText edtLastName  = view.FindViewById<EditText>(Resource.Id.edtLastName);
			edtFirstName.Text = await Util.EvaluateJavascript ("$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_name_txtFirstName').val()").ContinueWith (task => task.Result);
			edtLastName.Text  = await Util.EvaluateJavascript ("$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_name_txtLastname').val()").ContinueWith (task => task.Result);

			// A stored address overrides the gender read from the page and fills every remaining
			// field; the first and last names keep the values read from the page.
			if (MyApp.UserAddress != null) 
			{
				EditText edtAddress1   = view.FindViewById<EditText>(Resource.Id.edtAddress1);
				EditText edtAddress2_1 = view.FindViewById<EditText>(Resource.Id.edtAddress2_1);
				EditText edtAddress2_2 = view.FindViewById<EditText>(Resource.Id.edtAddress2_2);
				EditText edtAddress3   = view.FindViewById<EditText>(Resource.Id.edtAddress3);
				EditText edtAddress4   = view.FindViewById<EditText>(Resource.Id.edtAddress4);
				EditText edtAddress5   = view.FindViewById<EditText>(Resource.Id.edtAddress5);
				EditText edtAddress6   = view.FindViewById<EditText>(Resource.Id.edtAddress6);
				EditText edtAddress7   = view.FindViewById<EditText>(Resource.Id.edtAddress7);

				// Any value other than "femenino" selects male.
				if (MyApp.UserAddress.Gender.Equals ("femenino"))
					view.FindViewById<RadioButton> (Resource.Id.rbFemale).Checked = true;
				else
					view.FindViewById<RadioButton> (Resource.Id.rbMale).Checked = true;

				edtAddress1.Text = MyApp.UserAddress.Address;
				edtAddress2_1.Text = MyApp.UserAddress.PostalCodePart1;
				edtAddress2_2.Text = MyApp.UserAddress.PostalCodePart2;
				edtAddress3.Text = MyApp.UserAddress.Locale;
				edtAddress4.Text = MyApp.UserAddress.CellPhone;
				edtAddress5.Text = MyApp.UserAddress.Phone;
				edtAddress6.Text = MyApp.UserAddress.ContributorNumber;
				edtAddress7.Text = MyApp.UserAddress.AddressName;

				btnCountry.Text = MyApp.UserAddress.CountryName;

			}

			// Without a saved address the button shows "Portugal Continental".
			if (MyApp.UserAddress == null)
				btnCountry.Text = "Portugal Continental";

			// The region handlers are attached only after the fields are filled; they react only
			// when a radio becomes checked.
			RadioButton rbtnContinental = view.FindViewById<RadioButton> (Resource.Id.radioContinental);
			rbtnContinental.CheckedChange += ChooseContinentalCountry;

			RadioButton rbtnOther = view.FindViewById<RadioButton> (Resource.Id.radioOutros);
			rbtnOther.CheckedChange += ChooseOtherCountry;

			btnCountry.Click += btnCountry_Click;

			Button btnSaveAddress = view.FindViewById<Button> (Resource.Id.btnSaveAddress);
			btnSaveAddress.Click += btnSaveAddress_Click;
		}

		public override void OnPause ()
		{
			base.OnPause ();

			// Unsubscribing on pause and subscribing on resume keeps the back-press handler active
			// only while this fragment is in the foreground.
			UnsubscribeOnBackPressed(OnBackPressed);
		}

		public override void OnResume ()
		{
			base.OnResume ();

			SubscribeOnBackPressed(OnBackPressed);
		}

		private bool OnBackPressed()
		{
			// Back always leads to the first basket step rather than the previous screen.
			NavigateFirstStep();

			return false;
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

			View.FindViewById<Button>(Resource.Id.btnCountry).Click -= btnCountry_Click;
			View.FindViewById<Button>(Resource.Id.btnSaveAddress).Click -= btnSaveAddress_Click;
		}

		private void ChooseContinentalCountry (object sender, RadioButton.CheckedChangeEventArgs e)
		{
			// CheckedChange fires for the radio being unchecked as well; ignoring that case means
			// switching regions triggers exactly one page action.
			if (!e.IsChecked)
				return;

			MainActivity.loader.Start("");

			// Subscribed before LoadUrl so the Loaded event caused by this click is not missed.
			MyApp.webViewClient.Loaded += ChooseContinentalCountry_Loaded;

			// Clicks the page's first country option (index 0), which corresponds to the
			// continental choice here.
			MyApp.browser.LoadUrl ("javascript:$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_country_rbCountries_" + 0 + "').click()");
		}

		private async void ChooseContinentalCountry_Loaded (object sender, EventArgs e)
		{
			// Unsubscribing first keeps later page loads, caused by other actions, from re-running
			// this handler.
			MyApp.webViewClient.Loaded -= ChooseContinentalCountry_Loaded;

			// Only continental addresses are entered here, so the country button is hidden.
			Activity.RunOnUiThread(HideCountrySpinner);

			// "!!…length" turns the element count into "true" when the single postal code box
			// exists and "false" otherwise; the text is parsed into isSingleLineZip.
			isSingleLineZip = await Util.EvaluateJavascript ("!!$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtPostalCode').length").ContinueWith (task => bool.Parse(task.Result));

			// The layout switch and stopping the loader both run on the UI thread, after the page
			// probe has finished.
			Activity.RunOnUiThread (() => { ChoosePostalCodeRepresentation(isSingleLineZip); MainActivity.loader.Stop(); });
		}
		private void HideCountrySpinner()
		{
			Button btnCountry = View.FindViewById<Button> (Resource.Id.btnCountry);

			btnCountry.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Same sequence as ChooseContinentalCountry, but clicks page option 1 and leads to
		/// ChooseOtherCountry_Loaded, which shows the country button.
		/// </summary>
		private void ChooseOtherCountry (object sender, RadioButton.CheckedChangeEventArgs e)
		{
			if (!e.IsChecked)
				return;

			MainActivity.loader.Start("");

			MyApp.webViewClient.Loaded += ChooseOtherCountry_Loaded;

			MyApp.browser.LoadUrl ("javascript:$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_country_rbCountries_" + 1 + "').click()");
		}

		private async void ChooseOtherCountry_Loaded (object sender, EventArgs e)
		{
			MyApp.webViewClient.Loaded -= ChooseOtherCountry_Loaded;

			// Another country must be chosen from the list, so the country button is made visible.
			Activity.RunOnUiThread(ShowCountrySpinner);

			isSingleLineZip = await Util.EvaluateJavascript ("!!$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtPostalCode').length").ContinueWith (task => bool.Parse(task.Result));

			Activity.RunOnUiThread (() => { ChoosePostalCodeRepresentation(isSingleLineZip); MainActivity.loader.Stop(); });
		}
		private void ShowCountrySpinner()
		{
			Button btnCountry = View.FindViewById<Button> (Resource.Id.btnCountry);

			btnCountry.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Exactly one postal code input stays visible: true hides the two-part container
		/// linPostalCode and shows the single edtAddress2; false does the reverse.
		/// </summary>
		private void ChoosePostalCodeRepresentation(bool isSinglePostalCode)
		{
			if (isSinglePostalCode)
			{
				View linPostalCode = View.FindViewById (Resource.Id.linPostalCode);
				linPostalCode.Visibility = ViewStates.Gone;

				View linPostalCodeNotational = View.FindViewById(Resource.Id.edtAddress2);
				linPostalCodeNotational.Visibility = ViewStates.Visible;
			}
			else
			{
				View linPostalCode = View.FindViewById (Resource.Id.linPostalCode);
				linPostalCode.Visibility = ViewStates.Visible;

				View linPostalCodeNotational = View.FindViewById(Resource.Id.edtAddress2);
				linPostalCodeNotational.Visibility = ViewStates.Gone;
			}
		}

		private void btnCountry_Click (object sender, EventArgs e)
		{
			if (countryChooseDialog == null)
			{
				// Every country's Name becomes one dialog item, in list order, so the position of
				// a tapped item equals its index in countries.
				using (StreamReader sr = new StreamReader(Resources.OpenRawResource(Resource.Raw.paises))) {
					string jsonObj = sr.ReadToEnd ();
					countries = JsonConvert.DeserializeObject<List<Country>> (jsonObj);

					List<string> strCountries = new List<string> ();

					foreach (Country country in countries)
					{
						strCountries.Add(country.Name);
					}

					AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

					builder.SetTitle("SELECIONE UM PAÍS");
					builder.SetItems (strCountries.ToArray(), Country_Selected);

					countryChooseDialog = builder.Create ();
				}
			}

			countryChooseDialog.Show ();
		}

		private void Country_Selected (object sender, DialogClickEventArgs e)
		{
			Button btnCountry = View.FindViewById<Button> (Resource.Id.btnCountry);
			// e.Which is the tapped item's position; for example, tapping the third item gives 2,
			// reading countries[2].
			btnCountry.Text = countries [e.Which].Name;

			int countryId = countries [e.Which].Id;

			MainActivity.loader.Start ("");

			MyApp.webViewClient.Loaded += ChangeCountry_Loaded;

			// Sets the page's country field to the chosen Id and fires change; for Id 5 the script
			// ends in val('5').change(). The resulting page load reaches ChangeCountry_Loaded.
			MyApp.browser.LoadUrl ("javascript:$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_country_CountryId').val('" + countryId + "')" + ".change();");
		}

		/// <summary>
		/// Prepares a value to sit inside a single-quoted script literal: O'Neil becomes O\'Neil
		/// and a\b becomes a\\b. Backslashes are doubled first; doing quotes first would double the
		/// backslash just added before each quote. Null is returned unchanged, and concatenating
		/// null adds nothing to the script.
		/// </summary>
		private static string EscapeJavascript (string value)
		{
			if (value == null)
				return value;

			return value.Replace ("\\", "\\\\").Replace ("'", "\\'");
		}

		/// <summary>
		/// Checks run in order and stop at the first failure with a toast and focus on that field;
		/// only when every check passes is the page filled and submitted.
		/// </summary>
		private void btnSaveAddress_Click (object sender, EventArgs e)
		{
			RadioGroup rdgSex = View.FindViewById<RadioGroup>(Resource.Id.rdgSex);

			// -1 means no radio in the group is checked.
			if (rdgSex.CheckedRadioButtonId == -1)
			{
				Util.CreateToast (Activity, "Selecione sexo", ToastLength.Short).Show ();
				rdgSex.RequestFocus ();

				return;
			}

			EditText edtFirstName = View.FindViewById<EditText>(Resource.Id.edtFirstName);
			if (edtFirstName.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique um nome", ToastLength.Short).Show ();
				edtFirstName.RequestFocus ();

				return;
			}

			EditText edtLastName = View.FindViewById<EditText>(Resource.Id.edtLastName);
			if (edtLastName.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique um apelido", ToastLength.Short).Show ();
				edtLastName.RequestFocus ();

				return;
			}

			EditText edtAddress1 = View.FindViewById<EditText>(Resource.Id.edtAddress1);
			if (edtAddress1.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique um endereço", ToastLength.Short).Show ();
				edtAddress1.RequestFocus ();

				return;
			}

			EditText edtAddress2_1 = View.FindViewById<EditText>(Resource.Id.edtAddress2_1);
			EditText edtAddress2_2 = View.FindViewById<EditText>(Resource.Id.edtAddress2_2);
			// Both postal code parts are required when the two-part layout is in use.
			if ((edtAddress2_1.Text.Trim ().Equals ("") || edtAddress2_2.Text.Trim ().Equals ("")) && !isSingleLineZip) {
				Util.CreateToast (Activity, "Indique um código postal", ToastLength.Short).Show ();
				edtAddress2_1.RequestFocus ();

				return;
			}

			// The single box is required only in single-box mode, so at most one of the two postal
			// code checks can fail.
			EditText edtAddress2 = View.FindViewById<EditText>(Resource.Id.edtAddress2);
			if (edtAddress2.Text.Trim ().Equals ("") && isSingleLineZip) {
				Util.CreateToast (Activity, "Indique um código postal", ToastLength.Short).Show ();
				edtAddress2.RequestFocus ();

				return;
			}

			EditText edtAddress3 = View.FindViewById<EditText>(Resource.Id.edtAddress3);
			if (edtAddress3.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique uma localidade", ToastLength.Short).Show ();
				edtAddress3.RequestFocus ();

				return;
			}

			EditText edtAddress5 = View.FindViewById<EditText>(Resource.Id.edtAddress5);
			EditText edtAddress4 = View.FindViewById<EditText>(Resource.Id.edtAddress4);
			// Either phone (edtAddress5) or mobile (edtAddress4) is enough; only when both are
			// blank does it fail, and focus goes to the phone field.
			if (edtAddress5.Text.Trim ().Equals ("") && edtAddress4.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique um nº telefone ou telemóvel", ToastLength.Short).Show ();
				edtAddress5.RequestFocus ();

				return;
			}

			EditText edtAddress6 = View.FindViewById<EditText>(Resource.Id.edtAddress6);
			if (edtAddress6.Text.Trim ().Equals ("")) {
				Util.CreateToast (Activity, "Indique um NIF", ToastLength.Short).Show ();
				edtAddress6.RequestFocus ();

				return;
			}

			// Runs only after the empty check, on the trimmed text; the untrimmed text is what
			// gets sent to the page.
			if (!Util.IsValidContrib (edtAddress6.Text.Trim ())) {
				Util.CreateToast (Activity, "Indique um NIF válido", ToastLength.Short).Show ();
				edtAddress6.RequestFocus ();

				return;
			}

			MainActivity.loader.Start ("");

			EditText edtAddress7 = View.FindViewById<EditText>(Resource.Id.edtAddress7);
			// The two-part script is the default; in single-box mode it is replaced, so the
			// two-part page fields are not written.
			string zipCode = "$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtZipCodePt1').val('" + EscapeJavascript (edtAddress2_1.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtZipCodePt2').val('" + EscapeJavascript (edtAddress2_2.Text) + "');";

			if (isSingleLineZip) {
				zipCode = "$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtPostalCode').val('" + EscapeJavascript (edtAddress2.Text) + "');";
			}

			// Subscribed before the script runs, so the page load caused by the next-button click
			// reaches ContinueAction_Loaded.
			MyApp.webViewClient.Loaded += ContinueAction_Loaded;

			// The page's gender radio is picked by the value that equals the Tag of the checked
			// native radio. Every text value passes through EscapeJavascript, and the script ends
			// by clicking the page's next button to submit.
			string fillForm = "javascript:" +
				"$('[name=\"addressManager$shippingAdressControlManager$adressForm$CurrentAddressContainer$gender$rbGender\"][value=\"" + View.FindViewById<RadioButton>(rdgSex.CheckedRadioButtonId).Tag + "\"]').attr('checked', 'checked');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_addressname_txtAdressName').val('" + EscapeJavascript (edtAddress7.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_name_txtFirstName').val('" + EscapeJavascript (edtFirstName.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_name_txtLastname').val('" + EscapeJavascript (edtLastName.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_address_txtAdress').val('" + EscapeJavascript (edtAddress1.Text) + "');" +
				zipCode +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_city_txtVille').val('" + EscapeJavascript (edtAddress3.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_phone_txtNumMobile').val('" + EscapeJavascript (edtAddress4.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_phone_txtNumFixe').val('" + EscapeJavascript (edtAddress5.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_fiscalnumber_txtTaxIdNumber').val('" + EscapeJavascript (edtAddress6.Text) + "');" +
				"$('#addressManager_shippingAdressControlManager_adressForm_btnNextButton').click();";
		           	    
			MyApp.browser.LoadUrl (fillForm);
		}

		private async void ChangeCountry_Loaded (object sender, EventArgs e)
		{
			MyApp.webViewClient.Loaded -= ChangeCountry_Loaded;

			// Same single-box probe as the region handlers, re-run because a different country can
			// change the page's postal code layout.
			isSingleLineZip = await Util.EvaluateJavascript ("!!$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_txtPostalCode').length").ContinueWith (task => bool.Parse(task.Result));

			Activity.RunOnUiThread (() => { ChoosePostalCodeRepresentation(isSingleLineZip); MainActivity.loader.Stop(); });
		}

		private void ContinueAction_Loaded (object sender, EventArgs e)
		{
			MyApp.webViewClient.Loaded -= ContinueAction_Loaded;

			// The continuation reads MyApp.BasketStep after Util.DeterminateCurrentStep has
			// completed.
			Util.DeterminateCurrentStep ().ContinueWith (task =>
				{
					// Still being on the address step after submitting means the page rejected the
					// form; a visible Portugal postal code error message is shown as a toast, and
					// no other rejection is reported here. Either way the form is left to the user.
					if (MyApp.BasketStep == BasketSteps.NewAddress) {
						// .Result blocks this continuation until the script returns; the error
						// counts as shown whenever its display is anything but 'none'.
						bool zipCodePortugal = bool.Parse(Util.EvaluateJavascript("$('#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_zipcode_regexZipCodePT1').css('display') === 'none' ? false : true").Result);

						if (zipCodePortugal) {
							Activity.RunOnUiThread(() => { Util.CreateToast(Activity, "Código postal inválido para o país selecionado", ToastLength.Short).Show(); MainActivity.loader.Stop(); });
						} else {
							MainActivity.loader.Stop();
						}
							
					} else {
						// On success the page data is read with Util.SelectDataFromPage before the
						// next step is shown on the UI thread.
						Util.SelectDataFromPage ().ContinueWith (arg1 =>
							{
								Activity.RunOnUiThread (() => { ShowBasketStep (MyApp.BasketStep); MainActivity.loader.Stop (); });
							});
					}

				});
		}
	}
}
