/*
 * Shows the screen for an order whose payment was not accepted, with the order reference inserted
 * into its message, and empties the stored basket while the view is built. Its one button drives
 * the shared web view. It starts the loader, registers SimpleAction_Loaded for the next page load,
 * and then runs a script that navigates to the link of the page's pictocompte element.
 */
using System;
using System.Text;

using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;

namespace pt.dorrerel.mobile
{
    public class PayNotAcceptedActivity : BaseFragment
    {
        public PayNotAcceptedActivity() : base("A MINHA ENCOMENDA", false, false) { }

        protected override string ViewControllerName
        {
            get { return "Cesto de Compras: Pagamento Não Aceite"; }
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var tracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle bundle)
        {
            var controller = inflater.Inflate(Resource.Layout.screen_baskettry, null);

            TextView txtInfo = controller.FindViewById<TextView>(Resource.Id.baskettry_txtInfo);
            // The resource string is a format pattern, and its placeholder receives
            // MyApp.OrderReference.
            txtInfo.Text = String.Format(Resources.GetString(Resource.String.baskettry_text1), MyApp.OrderReference);

            Button btnRemakeOrder = controller.FindViewById<Button>(Resource.Id.baskettry_btnRemakeOrder);
            btnRemakeOrder.Click += btnRemakeOrder_Click;

            Util.ClearBasketData(Activity, true);

            return controller;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            var btnRemakeOrder = View.FindViewById<Button>(Resource.Id.baskettry_btnRemakeOrder);
            btnRemakeOrder.Click -= btnRemakeOrder_Click;
        }

        void btnRemakeOrder_Click(object sender, EventArgs e)
        {
            MainActivity.loader.Start();
            string url = @"javascript:window.location = $('.pictocompte').attr('href')";
            // The handler is registered before LoadUrl so that it is already attached when the
            // navigation started by this script finishes loading.
            MyApp.webViewClient.Loaded += SimpleAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }
    }
}
