/*
 * Shows the order confirmation after payment, putting MyApp.OrderReference into the order_number
 * text. Building the view resets the basket to Step1 and clears basket data. The highlights button
 * pops the whole back stack when tab 2 is current, otherwise switches to tab 2.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Utilities;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// This is a stub activity, to return to when buy process is finished
	/// </summary>
	public class PayAcceptedActivity : BaseFragment
	{
		
		public PayAcceptedActivity() : base ("A MINHA ENCOMENDA", false, false)
		{
			
		}

		protected override string ViewControllerName {
			get {
				return "Cesto de Compras: Pagamento Aceite";
			}
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			Com.Google.Analytics.Tracking.Android.ITracker tracker = Com.Google.Analytics.Tracking.Android.GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
			tracker.TrackView (ViewControllerName);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
		{
			View view = inflater.Inflate (Resource.Layout.PayAccepted, null);

			TextView textView = view.FindViewById<TextView> (Resource.Id.txtInfo);
			textView.Text = string.Format (Resources.GetString (Resource.String.order_number), MyApp.OrderReference);

			Button btnHighlights = view.FindViewById<Button> (Resource.Id.btnHighlights);
			btnHighlights.Click += btnHighlights_Click;

			// The reset runs on every view creation, after the text has already taken the order
			// reference.
			MyApp.BasketStep = BasketSteps.Step1;
			Util.ClearBasketData (Activity, false);

			return view;
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();

			Button btnHighlights = View.FindViewById<Button> (Resource.Id.btnHighlights);
			btnHighlights.Click -= btnHighlights_Click;
		}

		private void btnHighlights_Click (object sender, EventArgs e)
		{
			TabHost tabHost = Activity.Parent.FindViewById<TabHost>(Android.Resource.Id.TabHost);

			// Popping with a null name and Inclusive removes every back stack entry, returning the
			// tab to its root; the basket is then flagged as not shown.
			if (tabHost.CurrentTab == 2) {
				Activity.SupportFragmentManager.PopBackStackImmediate (null, (int) PopBackStackFlags.Inclusive);
				((BaseFragmentActivity)Activity).isBasketShow = false;
			} else {
				tabHost.CurrentTab = 2;
			}
		}
	}
}
