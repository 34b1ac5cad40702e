/*
 * Fragment that confirms a finished order placed by transfer. It copies the order number, entity,
 * reference and price from MyApp.OrderInfo into the layout and hides the row of any optional field
 * that is empty. When the view is built, it resets the basket to its first step and clears the
 * basket data. Its highlights button either clears the activity's back stack (on tab 2) or
 * switches to tab 2.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Com.Google.Analytics.Tracking.Android;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
    public class TransferationPayActivity : BaseFragment
    {
        /// <summary>
        /// Passes the screen title and two flags, whose meaning is defined in BaseFragment.
        /// </summary>
        public TransferationPayActivity()
            : base("A MINHA ENCOMENDA", false, false)
        {
        }

        protected override String ViewControllerName
        {
            get { return "Cesto de Compras: Transferência Concluida"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var tracker = GoogleAnalytics.GetInstance(base.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle)
        {
            View view = inflater.Inflate(Resource.Layout.transferation_pay_ok, null);
            TextView txtNrEncomenda = view.FindViewById<TextView>(Resource.Id.details_content_order);
            // The order number is always shown, with no empty check.
            txtNrEncomenda.Text = MyApp.OrderInfo.orderNumber;
            TextView txtEncomendaEfetuada = view.FindViewById<TextView>(Resource.Id.details_content_buy);
            if (!MyApp.OrderInfo.orderEntity.Equals(String.Empty))
            {
                txtEncomendaEfetuada.Text = MyApp.OrderInfo.orderEntity;
            }
            else
            {
                ((View)txtEncomendaEfetuada.Parent).Visibility = ViewStates.Gone;
            }

            TextView txtReferencia = view.FindViewById<TextView>(Resource.Id.details_content_reference);
            if (!MyApp.OrderInfo.orderReference.Equals(String.Empty))
            {
                txtReferencia.Text = MyApp.OrderInfo.orderReference;
            }
            else
            {
                ((View)txtReferencia.Parent).Visibility = ViewStates.Gone;
            }

            TextView txtValor = view.FindViewById<TextView>(Resource.Id.details_content_price);
            if (!MyApp.OrderInfo.orderPrice.Equals(String.Empty))
            {
                txtValor.Text = MyApp.OrderInfo.orderPrice;
            }
            else
            {
                ((View)txtValor.Parent).Visibility = ViewStates.Gone;
            }

            Button buttonDestaques = view.FindViewById<Button>(Resource.Id.details_highlights);
            buttonDestaques.Click += new EventHandler(btnHighlights_Click);

            // Returning to initial basket step just to make sure.
            MyApp.BasketStep = BasketSteps.Step1;
            Util.ClearBasketData(base.Activity, false);

            return view;
        }
        /// <summary>
        /// Detaches the handler attached in OnCreateView. An equal delegate matches the one added
        /// there.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            Button buttonDestaques = View.FindViewById<Button>(Resource.Id.details_highlights);
            buttonDestaques.Click -= new EventHandler(btnHighlights_Click);
        }
        private void btnHighlights_Click(Object sender, EventArgs e)
        {
            // The TabHost belongs to the parent activity that holds the tabs.
            TabHost tabHost = ((Activity)base.Activity).Parent.FindViewById<TabHost>(Android.Resource.Id.TabHost);
            // Tab 2 is also the tab whose indicator HomeActivity badges. If it is already current,
            // the whole back stack is popped and the basket flag is cleared. Otherwise only the
            // tab changes.
            if (tabHost.CurrentTab == 2)
            {
                base.Activity.SupportFragmentManager.PopBackStackImmediate(null, (int)PopBackStackFlags.Inclusive);
                ((BaseFragmentActivity)base.Activity).isBasketShow = false;
            }
            else
            {
                tabHost.CurrentTab = 2;
            }
        }
    }
}
