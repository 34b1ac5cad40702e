/*
 * Shows the first basket step, all read from MyApp fields: the product and promotion lines, the
 * order, transport and final prices, the discount code state and the promotion price list. Each
 * user action is sent as JavaScript to the page in the shared web view. The click handler starts
 * the loader, attaches a one-shot Loaded handler, then calls LoadUrl. When the page reloads, that
 * handler detaches itself, refreshes MyApp through Util.SelectDataFromPage and redraws with
 * UpdateView on the UI thread; Continue instead works out the new step and shows it. Events are
 * wired only when the basket has products, and OnDestroyView unwires them under the same check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Com.Google.Analytics.Tracking.Android;
using Android.Util;

using Model;
using Logic;

namespace pt.dorrerel.mobile
{
    public class Step1Activity : BaseFragment
    {
        /// <summary>
        /// Created in OnCreateView only when the basket has products, and UpdateView uses it only
        /// in that same case.
        /// </summary>
        private BasketProductListAdapter adapter;
        /// <summary>
        /// Key of the product whose deletion is under way. It is kept from the click until the page
        /// reload removes the product from MyApp.basketProducts, then reset to empty.
        /// </summary>
        private string productToRemove = string.Empty;

        public Step1Activity() : base("A MINHA ENCOMENDA", false, false) { }

        protected override string ViewControllerName
        {
            get { return "Cesto de Compras: Passo 1"; }
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var tracker = GoogleAnalytics.GetInstance(Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle bundle)
        {
            var controller = inflater.Inflate(Resource.Layout.screen_basketstep1, null);

            if (MyApp.basketProducts.Values.Count > 0)
            {
                adapter = new BasketProductListAdapter(Activity, true, true, false);
                adapter.Click += btnRemove_Click;
                adapter.EditorAction += txtQuantity_EditorAction;

                ListView listProducts = controller.FindViewById<ListView>(Resource.Id.basketstep1_listarticles);
                listProducts.Adapter = adapter;

                Button btnInsertDiscount = controller.FindViewById<Button>(Resource.Id.basketstep1_btninserirdesconto);
                btnInsertDiscount.Click += btnInsertDiscount_Click;
                Button btnRemoveDiscount = controller.FindViewById<Button>(Resource.Id.basketstep1_btnremoverdesconto);
                btnRemoveDiscount.Click += btnRemoveDiscount_Click;

                Button btnContinue = controller.FindViewById<Button>(Resource.Id.basketemail_btnConfirmar);
                btnContinue.Click += btnContinue_Click;
            }

            return controller;
        }

        public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // UpdateView runs here rather than in OnCreateView because it finds its controls
            // through View, which is set only after OnCreateView has returned.
            UpdateView();
        }

        private void UpdateView()
        {
            if (MyApp.basketProducts.Values.Count > 0)
            {
                View textNoProducts = View.FindViewById(Resource.Id.basketstep1_txtnoproducts);
                textNoProducts.Visibility = ViewStates.Gone;
                View basketCheckout = View.FindViewById(Resource.Id.basketstep1_basketcheckout);
                basketCheckout.Visibility = ViewStates.Visible;

                TextView textOrderPrice = View.FindViewById<TextView>(Resource.Id.basketstep1_ordertotalprice);
                textOrderPrice.Text = MyApp.simpleOrderPrice;
                TextView textTrasportPrice = View.FindViewById<TextView>(Resource.Id.basketstep1_transporttotalprice);
                textTrasportPrice.Text = MyApp.ExpeditionPrice;
                TextView textFinalPrice = View.FindViewById<TextView>(Resource.Id.basketstep1_localydiscounttotalprice);
                textFinalPrice.Text = MyApp.OrderPrice;

                TextView textArticlesTotal = View.FindViewById<TextView>(Resource.Id.basketstep1_txtarticlestotal);
                // The count adds product and promotion lines, and the same total picks the plural
                // form. For example, 2 products and 1 promotion give 3 with the plural form for
                // three.
                textArticlesTotal.Text = "Total da encomenda (" + (MyApp.basketProducts.Count + MyApp.basketPromo.Count) + " " + Resources.GetQuantityString(Resource.Plurals.basketstep1_quantity, (MyApp.basketProducts.Count + MyApp.basketPromo.Count)) + ")";
                List<Product> allProducts = new List<Product>(MyApp.basketProducts.Values);
                allProducts.AddRange(new List<Product>(MyApp.basketPromo));
                ListView listProducts = View.FindViewById<ListView>(Resource.Id.basketstep1_listarticles);
                // The list gets a fixed height: 80 dp per row, rounded to pixels, plus 2 pixels
                // for each gap between rows. With 3 rows at density 2.0 that is (int)(480 + 0.5) =
                // 480, plus 4, giving 484 pixels. This branch guarantees at least one product, so
                // the gap term is never negative.
                listProducts.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, (int)(allProducts.Count * 80 * Resources.DisplayMetrics.Density + 0.5f) + 2 * (allProducts.Count - 1));
                adapter.Children = allProducts;
                adapter.NotifyDataSetChanged();

                // A null or empty code counts as no discount. Otherwise child 0 of the layout, the
                // message, is shown with the code, and child 1 is hidden.
                if (MyApp.DiscountCode != null && !MyApp.DiscountCode.Equals(string.Empty))
                {
                    LinearLayout layoutDiscountInfo = View.FindViewById<LinearLayout>(Resource.Id.basketstep1_layoutdiscountInfo);
                    layoutDiscountInfo.GetChildAt(0).Visibility = ViewStates.Visible;
                    layoutDiscountInfo.GetChildAt(1).Visibility = ViewStates.Gone;

                    TextView txtInfo = View.FindViewById<TextView>(Resource.Id.advdiscountinfo_text);
                    txtInfo.Text = "O seu vale Desconto é \"" + MyApp.DiscountCode + "\".";
                }
                else
                {
                    // Without a code the input comes back in place of the message.
                    LinearLayout layoutDiscountInfo = View.FindViewById<LinearLayout>(Resource.Id.basketstep1_layoutdiscountInfo);
                    layoutDiscountInfo.GetChildAt(0).Visibility = ViewStates.Gone;
                    layoutDiscountInfo.GetChildAt(1).Visibility = ViewStates.Visible;
                }

                LinearLayout layoutPromoList = View.FindViewById<LinearLayout>(Resource.Id.basketstep1_layoutpromolist);
                // Clearing first keeps repeated UpdateView calls from stacking a second copy of
                // every promotion row.
                layoutPromoList.RemoveAllViews();
                // With no price info the list is left empty, but its visibility is not changed
                // here.
                if (MyApp.PriceInfo != null && MyApp.PriceInfo.Count > 0)
                {
                    layoutPromoList.Visibility = ViewStates.Visible;

                    foreach (var info in MyApp.PriceInfo)
                    {
                        LinearLayout promoLayout = (LinearLayout)LayoutInflater.From(Activity).Inflate(Resource.Layout.cell_promos, null);
                        TextView promoLabel = promoLayout.FindViewById<TextView>(Resource.Id.cellpromos_textname);
                        promoLabel.Text = info.Name;
                        TextView promoPrice = promoLayout.FindViewById<TextView>(Resource.Id.cellpromos_textprice);
                        promoPrice.Text = info.Price;
                        layoutPromoList.AddView(promoLayout);
                    }
                }
            }
            else
            {
                View textNoProducts = View.FindViewById(Resource.Id.basketstep1_txtnoproducts);
                textNoProducts.Visibility = ViewStates.Visible;
                View basketCheckout = View.FindViewById(Resource.Id.basketstep1_basketcheckout);
                basketCheckout.Visibility = ViewStates.Gone;
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            if (MyApp.basketProducts.Values.Count > 0)
            {
                adapter.Click -= btnRemove_Click;
                adapter.EditorAction -= txtQuantity_EditorAction;

                Button btnInsertDiscount = View.FindViewById<Button>(Resource.Id.basketstep1_btninserirdesconto);
                btnInsertDiscount.Click -= btnInsertDiscount_Click;
                Button btnRemoveDiscount = View.FindViewById<Button>(Resource.Id.basketstep1_btnremoverdesconto);
                btnRemoveDiscount.Click -= btnRemoveDiscount_Click;

                Button btnContinue = View.FindViewById<Button>(Resource.Id.basketemail_btnConfirmar);
                btnContinue.Click -= btnContinue_Click;
            }
        }

        void btnInsertDiscount_Click(object sender, EventArgs e)
        {
            EditText txtDiscount = View.FindViewById<EditText>(Resource.Id.advdiscountinfo_textbox);
            // The check trims the text, but the value sent is the text as typed. Backslashes are
            // doubled before quotes are escaped, so the value stays inside the single-quoted
            // script string.
            if (txtDiscount.Text.Trim().Equals(string.Empty))
            {
                Util.CreateToast(Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start();
            string txtDiscountID = "OPControl1_ctl00_SlotBasket_ctl00_OPSlotContainer3_ctl01_txtAdvCode";
            string btnaddDiscountID = "OPControl1_ctl00_SlotBasket_ctl00_OPSlotContainer3_ctl01_btnSubmit";
            string url = @"javascript:$('#" + txtDiscountID + "').val('"+ txtDiscount.Text.Replace("\\", "\\\\").Replace("'", "\\'") +"');$('#" + btnaddDiscountID + "').click()";

            MyApp.webViewClient.Loaded += InsertDiscountAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        /// <summary>
        /// Removing the discount needs no input: the page's remove control is clicked, and
        /// RemoveDiscountAction_Loaded handles the reload.
        /// </summary>
        void btnRemoveDiscount_Click(object sender, EventArgs e)
        {
            MainActivity.loader.Start();
            string url = @"javascript:$('#OPControl1_ctl00_SlotBasket_ctl00_OPSlotContainer3_ctl01_Remove').click();";

            MyApp.webViewClient.Loaded += RemoveDiscountAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        void btnRemove_Click(object sender, EventArgs e)
        {

            ImageButton btn = (ImageButton)sender;
            // Selected marks a delete button that was already pressed, so a second tap before the
            // reload sends no second request.
            if (btn.Selected)
            {
                return;
            }
            btn.Selected = true;

            MainActivity.loader.Start();

            View child = (View)sender;
            productToRemove = child.Tag.ToString();
            // The row index used in the page's element ids is taken to be the key's position in
            // MyApp.basketProducts.Keys, so that order must match the page's row order. For
            // example, a key at position 2 targets the ..._DisplayBasketLine1_2_BtnDelete_2 link.
            string[] products = new string[MyApp.basketProducts.Keys.Count];
            MyApp.basketProducts.Keys.CopyTo(products, 0);
            int pos = Array.IndexOf(products, productToRemove);

            string btnRemoveID = "OPControl1_ctl00_SlotBasket_ctl00_BasketLineRepeater_DisplayBasketLine1_" + pos + "_BtnDelete_" + pos;
            // The script navigates to the delete link's href, so the deletion happens through a
            // page load that raises Loaded.
            string url = @"javascript:window.location = $('#" + btnRemoveID + "').attr('href')";

            MyApp.webViewClient.Loaded += RemoveProductAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        void txtQuantity_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            EditText child = (EditText)sender;
            // The tag holds the row index. Parsing the entry as an int means only a number reaches
            // the script, but an empty or non-numeric entry makes int.Parse throw before the
            // loader starts.
            int pos = int.Parse(child.Tag.ToString());
            int num = int.Parse(child.Text);

            MainActivity.loader.Start();

            string txtQuantityID = "OPControl1_ctl00_SlotBasket_ctl00_BasketLineRepeater_DisplayBasketLine1_" + pos + "_TxtQuantity_" + pos;
            // The field is blurred after its value is set, and the refresh then waits for the page
            // load that follows.
            string url = "javascript:$('#" + txtQuantityID + "').val('" + num + "').blur();";

            MyApp.webViewClient.Loaded += RefreshQuantityAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }

        void btnContinue_Click(object sender, EventArgs e)
        {
            MainActivity.loader.Start();
            string url = @"javascript:$('#OPControl1_ctl00_BtnContinueCommand').click()";

            MyApp.webViewClient.Loaded += ContinueAction_Loaded;
            MyApp.browser.LoadUrl(url);
        }        

        void RemoveProductAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= RemoveProductAction_Loaded;

            // The product is removed locally, using the key saved by btnRemove_Click, before the
            // page data is read again.
            MyApp.basketProducts.Remove(productToRemove);
            productToRemove = string.Empty;

            // The continuation of the SelectDataFromPage task may not run on the UI thread, so the
            // redraw and the loader stop are posted with RunOnUiThread.
            Util.SelectDataFromPage().ContinueWith((task) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    UpdateView();
                    MainActivity.loader.Stop();
                });
            });
        }

        void RefreshQuantityAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= RefreshQuantityAction_Loaded;

            Util.SelectDataFromPage().ContinueWith((task) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    UpdateView();
                    MainActivity.loader.Stop();
                });
            });
        }

        async void InsertDiscountAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= InsertDiscountAction_Loaded;
            
            // Reads the span in the last cell of the last row of the page's first table. Any
            // non-empty text there is treated as the error and shown as it is; otherwise the
            // basket data is read again and redrawn.
            var ret = await Util.EvaluateJavascript(@"$('#firstTable tr:last td.lastColpdg span').text()");
            string errorText = ret.Trim();

            if (!errorText.Equals(string.Empty))
            {
                Activity.RunOnUiThread(() =>
                {
                    Util.CreateToast(Activity, errorText, ToastLength.Short).Show();
                    MainActivity.loader.Stop();
                });
            }
            else
            {
                Util.SelectDataFromPage().ContinueWith((task) =>
                {
                    Activity.RunOnUiThread(() =>
                    {
                        UpdateView();
                        MainActivity.loader.Stop();
                    });
                });
            }
        }

        void RemoveDiscountAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= RemoveDiscountAction_Loaded;

            Util.SelectDataFromPage().ContinueWith((task) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    UpdateView();
                    MainActivity.loader.Stop();
                });
            });
        }

        void ContinueAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= ContinueAction_Loaded;

            // Continue first works out which basket step the page now shows, then reads the page
            // data, and only then shows that step, so the next screen opens with current values.
            Util.DeterminateCurrentStep().ContinueWith((task) =>
            {
                Util.SelectDataFromPage().ContinueWith((arg1) =>
                {
                    Activity.RunOnUiThread(() =>
                    {
                        ShowBasketStep(MyApp.BasketStep);
                        MainActivity.loader.Stop();
                    });
                });
            });
        }
    }
}
