/*
 * Lists the basket addresses as rows with radio buttons and keeps the choice in step with the
 * checkout page loaded in the shared MyApp.browser. Each row's Tag holds its index in
 * MyApp.Addresses, which the checked-change handler uses to click the matching page element
 * through JavaScript. Continue starts the loader, hooks SimpleAction_Loaded to the web client's
 * Loaded event, then clicks the page's postal-address button. Back returns to the first checkout
 * step.
 */
namespace pt.dorrerel.mobile
{
	using System;
	
	using Android.Graphics;
	using Android.OS;
	using Android.Views;
	using Android.Views.Animations;
	using Android.Widget;
	using Com.Google.Analytics.Tracking.Android;

	using Logic;

	using Model.ShoppingBasket;

	public class BillingAddressActivity : BaseFragment
	{
		public BillingAddressActivity() : base("A MINHA ENCOMENDA", false, false)
		{
		}

		protected override string ViewControllerName
		{
			get
			{
				return "Cesto de Compras: Alteração de Endereço de Faturação";
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			ITracker t = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-00000000-0");

			t.TrackView(this.ViewControllerName);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View v = inflater.Inflate(Resource.Layout.fragment_billing_address, null);

			// Row position, which must equal the address's index in MyApp.Addresses because the
			// handler reads it back from the Tag.
			int index = 0;

			LinearLayout addresses = v.FindViewById<LinearLayout>(Resource.Id.ll_addresses);

			foreach(BasketAddress a in MyApp.Addresses)
			{
				View av = inflater.Inflate(Resource.Layout.basket_address_item, null);

				av.Tag = index;

				TextView tvName = av.FindViewById<TextView>(Resource.Id.tv_address_name);
				tvName.SetTextColor(Color.Black);
				tvName.Text = a.Name;

				TextView tvAddress = av.FindViewById<TextView>(Resource.Id.tv_address);
				tvAddress.SetTextColor(Color.Black);
				tvAddress.Text = a.Address;

				RadioButton rbtnAddr = av.FindViewById<RadioButton>(Resource.Id.rbtn_address);

				if(a.IsChecked)
				{
					rbtnAddr.Checked = true;
				}

				rbtnAddr.CheckedChange += rbtnAddr_CheckedChange;

				addresses.AddView(av);

				index++;
			}

			Button btnContinue = v.FindViewById<Button>(Resource.Id.btn_continue);
			btnContinue.Click += btnContinue_Click;

			return v;
		}

		public override void OnPause()
		{
			base.OnPause();

			UnsubscribeOnBackPressed(this.OnBackPressed);
		}

		public override void OnResume()
		{
			base.OnResume();

			SubscribeOnBackPressed(this.OnBackPressed);
		}

		private bool OnBackPressed()
		{
			NavigateFirstStep();

			return false;
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();

			Button btnContinue = this.View.FindViewById<Button>(Resource.Id.btn_continue);
			btnContinue.Click -= btnContinue_Click;
		}

		void rbtnAddr_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			// Only a button becoming checked is acted on, and unchecking events return at once.
			if(!e.IsChecked)
			{
				return;
			}

			RadioButton rBtn = (RadioButton)sender;

			// The button's parent is the row view and its grandparent is the ll_addresses list.
			// The rows share no RadioGroup, so only one stays selected because every row's button
			// is unchecked here and this one is checked again.
			LinearLayout addresses = (LinearLayout)rBtn.Parent.Parent;

			for(int i=0;i<addresses.ChildCount;i++)
			{
				View av = addresses.GetChildAt(i);
				RadioButton rbtn = av.FindViewById<RadioButton>(Resource.Id.rbtn_address);

				rbtn.Checked = false;
			}

			rBtn.Checked = true;

			// The row Tag gives the address index. For example, checking the third row (Tag 2)
			// clicks the page element whose id is MyApp.Addresses[2].Id.
			string js = "javascript:$('#" + MyApp.Addresses[Convert.ToInt32( ((View)rBtn.Parent).Tag.ToString())].Id + "').attr('checked', 'checked').click()";

			MyApp.browser.LoadUrl(js);
		}

		void btnContinue_Click(object sender, EventArgs e)
		{
			MainActivity.loader.Start(String.Empty);

			string js = "javascript:$('#billingAdressManager_btnChoixAddressPostal').click();";

			// It is subscribed before LoadUrl so the load caused by the click is seen.
			MyApp.webViewClient.Loaded += this.SimpleAction_Loaded;

			MyApp.browser.LoadUrl(js);
		}
	}
}
