/*
 * Shows the fourth checkout step, where the user reviews the basket and addresses and sets the
 * payment method, discount code, Etanto card and gift card. The screen mirrors a web checkout page
 * held in MyApp.browser, and each action runs a javascript: URL that fills in or clicks elements
 * on that page. Actions that make the page reload start MainActivity.loader and attach a one-shot
 * handler to MyApp.webViewClient.Loaded. After the load that handler may read an error from the
 * page, then calls Util.SelectDataFromPage to refresh the shared MyApp values and redraws through
 * UpdateView on the UI thread. OnCreateView wires the handlers, OnViewCreated draws the first
 * state and OnDestroyView unhooks the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;
using System.Diagnostics;
using System.Globalization;
using Android.Webkit;
using Com.Google.Analytics.Tracking.Android;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile {
    /// <summary>
    /// Fragment for the fourth basket step. The order data it shows is read from static MyApp
    /// fields rather than kept in the fragment, so UpdateView can run again at any time to redraw
    /// from them.
    /// </summary>
    public class Step4Activity : BaseFragment {

        public Step4Activity() : base("A MINHA ENCOMENDA", false, false) { }

        /// <summary>
        /// Screen name that OnCreate sends to Google Analytics as a tracked view.
        /// </summary>
        protected override string ViewControllerName {
            get {
                return "Cesto de Compras: Passo 4";
            }
        }

        /// <summary>
        /// Records one screen view each time the fragment is created, before any view exists.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            ITracker t = GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-00000000-0");
            t.TrackView(ViewControllerName);
        }

        /// <summary>
        /// Builds the view and attaches every event handler once, but fills in no changing values
        /// such as totals or discount state; UpdateView sets those after OnViewCreated. Each Click
        /// or CheckedChange handler attached here is removed again in OnDestroyView, so any new
        /// control wired here needs a matching removal there.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle bundle) {
            View view = inflater.Inflate(Resource.Layout.step4team8in1, null);

            ConfigMenu(view, 4);

            #region Products

            // Regular basket items come first and promo items after. UpdateView builds the product
            // total in the label from the same two counts.
            List<Model.Product> products = new List<Model.Product>(MyApp.basketProducts.Values);
            products.AddRange(new List<Model.Product>(MyApp.basketPromo));

            var listView = view.FindViewById<ListView>(Resource.Id.lvProducts);
            // Fixes the list height so that every row fits: 80 dp per row converted to pixels with
            // rounding, plus 2 px for each gap between rows. With 3 rows at density 2.0 this is
            // (int)(3*80*2+0.5) = 480, plus 2*2 = 4, giving 484. With no rows the result is 0 +
            // 2*(-1) = -2, which is the value Android uses for WrapContent.
            listView.LayoutParameters = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.MatchParent,
                (int)(products.Count * 80 * Resources.DisplayMetrics.Density + 0.5f) + 2 * (products.Count - 1)
            );
            var adapter = new BasketProductListAdapter(this.Activity, false, false, false);
            adapter.Children = products;
            listView.Adapter = adapter;

            #endregion

            #region Payment Address

            var tvPaymentAddress = view.FindViewById<TextView>(Resource.Id.tvPaymentAddress);

            // A tap on the link in this text raises the movement method's Click, which
            // ChangeShippingAddress_Click handles. OnDestroyView casts MovementMethod back to
            // CustomLinkMovementMethod to detach the handler, so the movement method must stay of
            // this type.
            var tvPaymentAddressClick = new CustomLinkMovementMethod("#changeShippingAddress");
            tvPaymentAddressClick.Click += ChangeShippingAddress_Click;
            tvPaymentAddress.MovementMethod = tvPaymentAddressClick;

            // The as cast passes null when the text is not a SpannableString.
            Util.RemoveUnderlines(tvPaymentAddress.TextFormatted as SpannableString);

            var tvBillingAddress = view.FindViewById<TextView>(Resource.Id.tvBillingAddress);

            var tvBillingAddressClick = new CustomLinkMovementMethod("#changeBillingAddress");
            tvBillingAddressClick.Click += ChangeBillingAddress_Click;
            tvBillingAddress.MovementMethod = tvBillingAddressClick;

            Util.RemoveUnderlines(tvBillingAddress.TextFormatted as SpannableString);

            var btnContinue = view.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click += btnContinue_Click;

            #endregion

            #region Payment Method

            var btnTypeCreditCard = view.FindViewById<Button>(Resource.Id.btnTypeCreditCard);
            // Credit card starts as the chosen method. UpdateView reads the Selected state of
            // these buttons to decide which payment layout shows.
            btnTypeCreditCard.Selected = true;
            btnTypeCreditCard.Click += btnCreditCard_Click;

            var btnTypeMbWay = view.FindViewById<Button>(Resource.Id.btnTypeMbWay);
            // This button uses the transfer handler and shows transferationSection.
            btnTypeMbWay.Click += btnTransferation_Click;

            var btnTypeDorrerelCard = view.FindViewById<Button>(Resource.Id.btnTypeDorrerelCard);
            btnTypeDorrerelCard.Click += btnDorrerelCard_Click;

            #endregion

            #region Gift Card

            var btnInsertGiftCard = view.FindViewById<Button>(Resource.Id.btnInsertGiftCard);
            btnInsertGiftCard.Click += btnInsertGiftCard_Click;

            var btnRemoveGiftCard = view.FindViewById<Button>(Resource.Id.btnRemoveGiftCard);
            btnRemoveGiftCard.Click += btnRemoveGiftCard_Click;

            var btnChangeGiftAmount = view.FindViewById<Button>(Resource.Id.btnChangeGiftAmount);
            btnChangeGiftAmount.Click += btnChangeGiftAmount_Click;

            #endregion

            #region Info Section

            var infoSection = view.FindViewById<LinearLayout>(Resource.Id.infoSection);
            // Each SendAddress line is trimmed and parsed with Html.FromHtml, and ToString keeps
            // only the plain text without the tags. One label is added per line.
            foreach (string text in MyApp.SendAddress) {
                CustomLabel label = new CustomLabel(this.Activity);
                label.Text = Html.FromHtml(text.Trim()).ToString();
                infoSection.AddView(label, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            }

            // sendSection is made visible only when there are shipping lines. If ShippingAddress
            // is null or empty, the section stays as the layout declares it.
            if (MyApp.ShippingAddress != null && MyApp.ShippingAddress.Count > 0) {
                LinearLayout subSection = view.FindViewById<LinearLayout>(Resource.Id.sendSection);
                subSection.Visibility = ViewStates.Visible;
                foreach (string text in MyApp.ShippingAddress) {
                    CustomLabel label = new CustomLabel(this.Activity);
                    label.Text = Html.FromHtml(text.Trim()).ToString();
                    subSection.AddView(label, LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                }
            }

            #endregion

            #region Discount Section

            var btnDiscountCard = view.FindViewById<Button>(Resource.Id.btnDiscount);
            // The discount tab starts selected. This matters because btnDiscount_Click and
            // btnEtantoCard_Click ignore taps on the tab that is already selected.
            btnDiscountCard.Selected = true;
            btnDiscountCard.Click += btnDiscount_Click;

            var btnInsertDiscount = view.FindViewById<Button>(Resource.Id.btnInsertDiscount);
            btnInsertDiscount.Click += btnInsertDiscount_Click;

            var btnRemoveDiscount = view.FindViewById<Button>(Resource.Id.btnRemoveDiscount);
            btnRemoveDiscount.Click += btnRemoveDiscount_Click;

            var btnEtantoCard = view.FindViewById<Button>(Resource.Id.btnEtantoCard);
            btnEtantoCard.Click += btnEtantoCard_Click;

            var btnInsertEtantoCard = view.FindViewById<Button>(Resource.Id.btnInsertEtantoCard);
            btnInsertEtantoCard.Click += btnInsertEtantoCard_Click;

            var chkPayWithEtanto = view.FindViewById<CheckBox>(Resource.Id.chkPayWithEtanto);
            chkPayWithEtanto.CheckedChange += chkPayWithEtanto_CheckedChange;

            #endregion

            return view;
        }

        /// <summary>
        /// UpdateView reads the Fragment's View property, which holds the view only after
        /// OnCreateView has returned. That is why the first draw happens here and not in
        /// OnCreateView.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState) {
            base.OnViewCreated(view, savedInstanceState);

            UpdateView();
        }

        /// <summary>
        /// Redraws everything that depends on MyApp values: totals, gift card, card button, Etanto
        /// text and checkbox, discount message, price teasers, instalment radio buttons and which
        /// payment layouts show. It runs once after view creation and again at the end of the
        /// Loaded handlers below, always on the UI thread. Because it runs repeatedly, it clears
        /// and rebuilds the containers it fills instead of adding to them.
        /// </summary>
        private void UpdateView() {

            #region Total Order

            var lblTotalExpeditions = View.FindViewById<TextView>(Resource.Id.lblTotalExpeditions);
            lblTotalExpeditions.Text = MyApp.ExpeditionPrice;

            var lblTotalExpenditionsText = View.FindViewById<TextView>(Resource.Id.lblTotalExpenditionsText);
            lblTotalExpenditionsText.Text = MyApp.simpleOrderPrice;

            var lblTotalOrder = View.FindViewById<TextView>(Resource.Id.lblTotalOrder);
            lblTotalOrder.Text = MyApp.OrderPrice;

            var lblTotalOrderText = View.FindViewById<TextView>(Resource.Id.lblTotalOrderText);
            // The count is basketProducts plus basketPromo, the same rows the list shows.
            // GetQuantityString picks the plural form of lQuantityProduct2 for that number, for
            // example the singular form for 1 and the plural form for 3.
            lblTotalOrderText.Text = string.Format("Total da encomenda ({0} {1})",
                MyApp.basketProducts.Count + MyApp.basketPromo.Count,
                Resources.GetQuantityString(Resource.Plurals.lQuantityProduct2, MyApp.basketProducts.Count + MyApp.basketPromo.Count)
            );

            #endregion

            #region Gift Card

            var layoutGiftCard = View.FindViewById<LinearLayout>(Resource.Id.layoutGiftCard);
            // The gift card block shows unless GiftCardId equals the empty string. A null id also
            // counts as present, because string.Empty.Equals(null) is false.
            layoutGiftCard.Visibility = !string.Empty.Equals(MyApp.GiftCardId) ? ViewStates.Visible : ViewStates.Gone;

            var txtGiftReduceAmount = View.FindViewById<EditText>(Resource.Id.txtGiftReduceAmount);
            txtGiftReduceAmount.Text = MyApp.GiftReduceAmount;

            var layoutReduceGiftCard = View.FindViewById<TextView>(Resource.Id.txtNoGiftCard);
            // txtNoGiftCard is always made visible and shows the id, even when the id is empty.
            layoutReduceGiftCard.Visibility = ViewStates.Visible;
            layoutReduceGiftCard.Text = MyApp.GiftCardId;

            #endregion

            #region DORREREL Card

            var btnTypeDorrerelCard = View.FindViewById<Button>(Resource.Id.btnTypeDorrerelCard);
            // Without the card, the button becomes Invisible rather than Gone, so it keeps its
            // place in the layout.
            btnTypeDorrerelCard.Visibility = !MyApp.HasDorrerelCard ? ViewStates.Invisible : ViewStates.Visible;

            #endregion

            #region Etanto Section

            // Only the first element of EtantoText is used. A null array, an empty array or an
            // empty first element hides the whole text layout instead.
            if (MyApp.EtantoText != null && MyApp.EtantoText.Length > 0 && !MyApp.EtantoText[0].Equals(string.Empty)) {
                var tvEtantoText = View.FindViewById<TextView>(Resource.Id.tvEtantoText);
                tvEtantoText.Text = MyApp.EtantoText[0];
            } else {
                var layoutEtantoText = View.FindViewById(Resource.Id.layoutEtantoText);
                layoutEtantoText.Visibility = ViewStates.Gone;
            }

            var chkPayWithEtanto = View.FindViewById<CheckBox>(Resource.Id.chkPayWithEtanto);
            // The re-sync is no toggle: the handler that clicks the page is off while it runs.
            chkPayWithEtanto.CheckedChange -= chkPayWithEtanto_CheckedChange;
            chkPayWithEtanto.Checked = MyApp.PayWithEtanto;
            chkPayWithEtanto.CheckedChange += chkPayWithEtanto_CheckedChange;
            #endregion

            // Null and the empty string both count as having no discount code.
            if (MyApp.DiscountCode != null && !MyApp.DiscountCode.Equals(string.Empty)) {
                LinearLayout messageSection = View.FindViewById<LinearLayout>(Resource.Id.discountSection);
                // This relies on the order of discountSection's children: index 0 is the message
                // block and index 1 is the input block.
                messageSection.GetChildAt(0).Visibility = ViewStates.Visible;
                messageSection.GetChildAt(1).Visibility = ViewStates.Gone;
                TextView messageTextView = View.FindViewById<TextView>(Resource.Id.lblMessage);
                messageTextView.Text = "O seu vale Desconto é \"" + MyApp.DiscountCode + "\".";
            } else {
                // Without a code the input comes back in place of the message.
                LinearLayout messageSection = View.FindViewById<LinearLayout>(Resource.Id.discountSection);
                messageSection.GetChildAt(0).Visibility = ViewStates.Gone;
                messageSection.GetChildAt(1).Visibility = ViewStates.Visible;
            }

            #region Teaser Section

            LinearLayout teaserSection = View.FindViewById<LinearLayout>(Resource.Id.teaserSection);
            // The section is cleared on each update so that repeated calls do not stack copies.
            // When PriceInfo is null or empty, the section ends up empty but keeps its current
            // visibility.
            teaserSection.RemoveAllViews();
            if (MyApp.PriceInfo != null && MyApp.PriceInfo.Count > 0) {
                teaserSection.Visibility = ViewStates.Visible;
                foreach (PriceInfo priceInfo in MyApp.PriceInfo) {
                    // Each PriceInfo entry inflates its own teaser_layout, which is filled with
                    // the entry's name and price.
                    LinearLayout layoutTeaser = (LinearLayout)LayoutInflater.From(this.Activity).Inflate(Resource.Layout.teaser_layout, null);

                    TextView placeholder = layoutTeaser.FindViewById<TextView>(Resource.Id.txtPlaceholder);
                    placeholder.Text = priceInfo.Name;

                    TextView price = layoutTeaser.FindViewById<TextView>(Resource.Id.txtPrice);
                    price.Text = priceInfo.Price;

                    teaserSection.AddView(layoutTeaser);
                }
            }

            #endregion

            #region DORREREL Card

            // This radio group is the dorrerelCardSection that the method buttons show and hide.
            // btnContinue_Click checks its CheckedRadioButtonId.
            var radioGroupPaymentType = View.FindViewById<RadioGroup>(Resource.Id.dorrerelCardSection);
            // Rebuilt on every update, so the old buttons go first.
            radioGroupPaymentType.RemoveAllViews();
            // Adds one radio button per entry in DorrerelCardMethods, with the list index stored
            // as the button's Tag.
            for (int i = 0; i < MyApp.DorrerelCardMethods.Count; i++) {
                var radioButton = new RadioButton(this.Activity);
                radioButton.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) => {
                    // The button being unchecked is told too; only the chosen one marks the page.
                    if (!e.IsChecked)
                        return;
                    // Checks the page radio whose id ends in the Tag index, so button i maps to
                    // option i of the page's repeater. The page and MyApp.DorrerelCardMethods must
                    // therefore list the options in the same order.
                    MyApp.browser.LoadUrl(string.Format("javascript:$('#OPControl1_ctl00_MainPaymentSlot_ctl04_creditList_Repeater1_GlobalRadioButton1_{0}').attr('checked', 'checked')", (sender as RadioButton).Tag));
                };
                // Tag is set after the handler is attached but before the button can be checked,
                // so the handler always finds it.
                radioButton.Tag = i;
                radioButton.Text = MyApp.DorrerelCardMethods[i];
                radioGroupPaymentType.AddView(radioButton);
            }

            float expenditions = -1;
            // Takes the text before the no-break space (char 0x00A0) in simpleOrderPrice and
            // replaces a comma with the culture's currency decimal separator. For example, "12,50"
            // followed by that space and a currency sign becomes "12.50" in a culture using ".",
            // which parses to 12.5. TryParse writes 0 when parsing fails, so an unparsable price
            // is treated below like a zero total, and the -1 start value never survives the call.
            float.TryParse(MyApp.simpleOrderPrice.Split(Convert.ToChar(0x00A0))[0].Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator), out expenditions);

            var layout1 = View.FindViewById(Resource.Id.layout1);
            var layout2 = View.FindViewById(Resource.Id.creditSection);
            var layout3 = View.FindViewById(Resource.Id.transferationSection);

            // A zero total needs no payment, so all payment-method layouts are hidden. Otherwise
            // the section of the selected method button shows (credit card is preselected).
            if (expenditions == 0) {

                layout1.Visibility = ViewStates.Gone;
                layout2.Visibility = ViewStates.Gone;
                layout3.Visibility = ViewStates.Gone;

            } else {

                layout1.Visibility = ViewStates.Visible;
                // Which sub-layout shows follows the Selected state of the method buttons.
                // dorrerelCardSection is not touched here, so it keeps whatever the last method
                // click set.
                layout2.Visibility = View.FindViewById(Resource.Id.btnTypeCreditCard).Selected ? ViewStates.Visible : ViewStates.Gone;
                layout3.Visibility = View.FindViewById(Resource.Id.btnTypeMbWay).Selected ? ViewStates.Visible : ViewStates.Gone;

            }
            #endregion

        }

        /// <summary>
        /// Paired with OnResume, so the back handler is registered only between resume and pause.
        /// Only the step that is on screen reacts to Back.
        /// </summary>
        public override void OnPause() {
            base.OnPause();

            UnsubscribeOnBackPressed(OnBackPressed);
        }

        public override void OnResume() {
            base.OnResume();

            SubscribeOnBackPressed(OnBackPressed);
        }

        /// <summary>
        /// Back leads to the first basket step through NavigateFirstStep. The false result is
        /// returned to whatever raised the event.
        /// </summary>
        private bool OnBackPressed() {
            NavigateFirstStep();
            return false;
        }

        /// <summary>
        /// Detaches each handler attached in OnCreateView by looking up the same controls again.
        /// The address texts' MovementMethod is cast back to CustomLinkMovementMethod, and the cast
        /// throws if it was replaced by another type.
        /// </summary>
        public override void OnDestroyView() {
            base.OnDestroyView();

            var tvPaymentAddress = View.FindViewById<TextView>(Resource.Id.tvPaymentAddress);
            var tvPaymentAddressClick = (CustomLinkMovementMethod)tvPaymentAddress.MovementMethod;
            tvPaymentAddressClick.Click -= ChangeShippingAddress_Click;

            var tvBillingAddress = View.FindViewById<TextView>(Resource.Id.tvBillingAddress);
            var tvBillingAddressClick = (CustomLinkMovementMethod)tvBillingAddress.MovementMethod;
            tvBillingAddressClick.Click -= ChangeBillingAddress_Click;

            var btnTypeCreditCard = View.FindViewById<Button>(Resource.Id.btnTypeCreditCard);
            btnTypeCreditCard.Click -= btnCreditCard_Click;

            var btnTypeMbWay = View.FindViewById<Button>(Resource.Id.btnTypeMbWay);
            btnTypeMbWay.Click -= btnTransferation_Click;

            var btnTypeDorrerelCard = View.FindViewById<Button>(Resource.Id.btnTypeDorrerelCard);
            btnTypeDorrerelCard.Click -= btnDorrerelCard_Click;

            var btnDiscount = View.FindViewById<Button>(Resource.Id.btnDiscount);
            btnDiscount.Click -= btnDiscount_Click;

            var btnInsertDiscount = View.FindViewById<Button>(Resource.Id.btnInsertDiscount);
            btnInsertDiscount.Click -= btnInsertDiscount_Click;

            var btnRemoveDiscount = View.FindViewById<Button>(Resource.Id.btnRemoveDiscount);
            btnRemoveDiscount.Click -= btnRemoveDiscount_Click;

            var btnEtantoCard = View.FindViewById<Button>(Resource.Id.btnEtantoCard);
            btnEtantoCard.Click -= btnEtantoCard_Click;

            var btnContinue = View.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click -= btnContinue_Click;

            var btnInsertGiftCard = View.FindViewById<Button>(Resource.Id.btnInsertGiftCard);
            btnInsertGiftCard.Click -= btnInsertGiftCard_Click;

            var btnChangeGiftAmount = View.FindViewById<Button>(Resource.Id.btnChangeGiftAmount);
            btnChangeGiftAmount.Click -= btnChangeGiftAmount_Click;

            var btnRemoveGiftCard = View.FindViewById<Button>(Resource.Id.btnRemoveGiftCard);
            btnRemoveGiftCard.Click -= btnRemoveGiftCard_Click;

            var btnInsertEtantoCard = View.FindViewById<Button>(Resource.Id.btnInsertEtantoCard);
            btnInsertEtantoCard.Click -= btnInsertEtantoCard_Click;

            var chkPayWithEtanto = View.FindViewById<CheckBox>(Resource.Id.chkPayWithEtanto);
            chkPayWithEtanto.CheckedChange -= chkPayWithEtanto_CheckedChange;
        }

        /// <summary>
        /// Switches to the discount tab: the Etanto button (held here in btnDiscountCard) is
        /// unselected and its section hidden. A tap on the tab that is already selected returns at
        /// once, so exactly one of the two tabs stays selected.
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e) {
            Button btnSelected = (Button)sender;
            if (btnSelected.Selected) {
                return;
            }

            Button btnDiscountCard = View.FindViewById<Button>(Resource.Id.btnEtantoCard);
            btnDiscountCard.Selected = false;

            btnSelected.Selected = true;

            View discountSection = View.FindViewById(Resource.Id.discountSection);
            discountSection.Visibility = ViewStates.Visible;

            View etantoSection = View.FindViewById(Resource.Id.etantoSection);
            etantoSection.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Mirror of btnDiscount_Click for the Etanto tab: it shows etantoSection, hides
        /// discountSection and unselects btnDiscount.
        /// </summary>
        private void btnEtantoCard_Click(object sender, EventArgs e) {
            Button btnSelected = (Button)sender;
            if (btnSelected.Selected) {
                return;
            }

            Button btnDiscountCard = View.FindViewById<Button>(Resource.Id.btnDiscount);
            btnDiscountCard.Selected = false;

            btnSelected.Selected = true;

            View discountSection = View.FindViewById(Resource.Id.discountSection);
            discountSection.Visibility = ViewStates.Gone;

            View etantoSection = View.FindViewById(Resource.Id.etantoSection);
            etantoSection.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Makes credit card the chosen method: it shows its section, hides the other two,
        /// unselects the other buttons, then checks the page's payment radio with value "CC". The
        /// script only sets an attribute, so no page load follows and no loader or Loaded handler
        /// is needed. The early return comes after the lookups, which have no side effects.
        /// </summary>
        private void btnCreditCard_Click(object sender, EventArgs e) {
            Button btnSelected = (Button)sender;
            Button btnTypePlurival = View.FindViewById<Button>(Resource.Id.btnTypeMbWay);
            Button btnDorrerelCard = View.FindViewById<Button>(Resource.Id.btnTypeDorrerelCard);
            if (btnSelected.Selected) {
                return;
            }

            // Exactly one of the credit, transfer and DORREREL card sections is visible after any
            // method button.
            LinearLayout creditSection = View.FindViewById<LinearLayout>(Resource.Id.creditSection);
            creditSection.Visibility = ViewStates.Visible;
            LinearLayout transferationSection = View.FindViewById<LinearLayout>(Resource.Id.transferationSection);
            transferationSection.Visibility = ViewStates.Gone;
            View dorrerelCardSection = View.FindViewById(Resource.Id.dorrerelCardSection);
            dorrerelCardSection.Visibility = ViewStates.Gone;

            btnSelected.Selected = true;
            btnTypePlurival.Selected = false;
            btnDorrerelCard.Selected = false;

            string js = "javascript:$('input[name=\"OPControl1$ctl00$MainPaymentSlot\"][value=\"CC\"]').attr('checked', 'checked')";
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same pattern for the MbWay button. It shows transferationSection and checks the page
        /// radio with value "PayByRef".
        /// </summary>
        private void btnTransferation_Click(object sender, EventArgs e) {
            Button btnSelected = (Button)sender;
            Button btnTypeCreditCard = View.FindViewById<Button>(Resource.Id.btnTypeCreditCard);
            Button btnDorrerelCard = View.FindViewById<Button>(Resource.Id.btnTypeDorrerelCard);
            if (btnSelected.Selected) {
                return;
            }

            LinearLayout creditSection = View.FindViewById<LinearLayout>(Resource.Id.creditSection);
            creditSection.Visibility = ViewStates.Gone;
            LinearLayout transferationSection = View.FindViewById<LinearLayout>(Resource.Id.transferationSection);
            transferationSection.Visibility = ViewStates.Visible;
            View dorrerelCardSection = View.FindViewById(Resource.Id.dorrerelCardSection);
            dorrerelCardSection.Visibility = ViewStates.Gone;

            btnTypeCreditCard.Selected = false;
            btnSelected.Selected = true;
            btnDorrerelCard.Selected = false;

            string js = "javascript:$('input[name=\"OPControl1$ctl00$MainPaymentSlot\"][value=\"PayByRef\"]').attr('checked', 'checked')";
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same pattern for the card button. It shows the instalment radio group
        /// dorrerelCardSection, which btnContinue_Click then requires to have a choice.
        /// </summary>
        private void btnDorrerelCard_Click(object sender, EventArgs e) {
            Button btnSelected = (Button)sender;
            Button btnTypeCreditCard = View.FindViewById<Button>(Resource.Id.btnTypeCreditCard);
            Button btnTypePlurival = View.FindViewById<Button>(Resource.Id.btnTypeMbWay);
            if (btnSelected.Selected) {
                return;
            }

            LinearLayout creditSection = View.FindViewById<LinearLayout>(Resource.Id.creditSection);
            creditSection.Visibility = ViewStates.Gone;
            LinearLayout transferationSection = View.FindViewById<LinearLayout>(Resource.Id.transferationSection);
            transferationSection.Visibility = ViewStates.Gone;
            View dorrerelCardSection = View.FindViewById(Resource.Id.dorrerelCardSection);
            dorrerelCardSection.Visibility = ViewStates.Visible;

            btnTypeCreditCard.Selected = false;
            btnTypePlurival.Selected = false;
            btnSelected.Selected = true;

            // Same as the credit card handler, but selects the DorrerelCardCetelem radio on the
            // page.
            string js = "javascript:$('input[name=\"OPControl1$ctl00$MainPaymentSlot\"][value=\"DorrerelCardCetelem\"]').attr('checked', 'checked')";
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted JavaScript string. Backslashes are doubled
        /// first so that the backslashes added by the later replacements are not doubled again;
        /// then the quote, CR and LF are escaped. Null becomes the empty string. Example: a\b'c
        /// becomes a\\b\'c.
        /// </summary>
        private static string EscapeJs(string value) {
            if (value == null) {
                return string.Empty;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Fills the page's advantage code box and clicks its submit button. Only the emptiness
        /// check uses the trimmed text; the value sent is untrimmed. An empty or blank entry just
        /// shows a toast with empty text and loads nothing.
        /// </summary>
        private void btnInsertDiscount_Click(object sender, EventArgs e) {
            var txtDiscount = View.FindViewById<EditText>(Resource.Id.txtDiscount);
            if (txtDiscount.Text.Trim().Equals(string.Empty)) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start(string.Empty);
            var js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl02_txtAdvCode').val('" + EscapeJs(txtDiscount.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl02_btnSubmit').click()";
            // Subscribing before LoadUrl makes sure the handler is in place before the load
            // started by the script can raise Loaded.
            MyApp.webViewClient.Loaded += InsertDiscountAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// One-shot handler that detaches itself first, so a later page load does not run it again.
        /// It reads the error text from the first fieldset (index 0) of #divPOAJ; the Etanto and
        /// gift card handlers use indexes 1 and 2. A non-empty message is shown as a toast;
        /// otherwise the page data is read again and the view redrawn. The loader stops on both
        /// paths.
        /// </summary>
        private async void InsertDiscountAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= InsertDiscountAction_Loaded;
            var error = (await Util.EvaluateJavascript("$($('#divPOAJ fieldset').get(0)).children('.erreur').text()")).Trim();

            if (!error.Equals(string.Empty)) {

                this.Activity.RunOnUiThread(() => {
                    Util.CreateToast(this.Activity, error, ToastLength.Short).Show();
                    MainActivity.loader.Stop();
                });

            } else {

                // A ContinueWith continuation can run on a pool thread, so the view work is posted
                // with RunOnUiThread. The continuation runs whether SelectDataFromPage succeeded
                // or faulted.
                await Util.SelectDataFromPage().ContinueWith((Task task) => {
                    this.Activity.RunOnUiThread(() => {
                        UpdateView();

                        MainActivity.loader.Stop();
                    });
                });
            }
        }

        /// <summary>
        /// Clicks the page's remove button for the discount code. No error check follows; the page
        /// data is simply read again after the load.
        /// </summary>
        private void btnRemoveDiscount_Click(object sender, EventArgs e) {
            MainActivity.loader.Start(string.Empty);
            string js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl02_btnRemove').click();";
            MyApp.webViewClient.Loaded += RemoveDiscountAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same one-shot pattern as InsertDiscountAction_Loaded without reading an error. It is not
        /// async, so it returns before the redraw happens.
        /// </summary>
        private void RemoveDiscountAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= RemoveDiscountAction_Loaded;
            Util.SelectDataFromPage().ContinueWith((Task task) => {
                this.Activity.RunOnUiThread(() => {

                    UpdateView();

                    MainActivity.loader.Stop();
                });
            });
        }

        /// <summary>
        /// Runs on every change of the checkbox, whether checked or unchecked, and clicks the
        /// page's checkbox, which flips its state there. UpdateView later writes the refreshed
        /// MyApp.PayWithEtanto back to this checkbox.
        /// </summary>
        private void chkPayWithEtanto_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e) {
            MainActivity.loader.Start(string.Empty);
            var js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl04_ccvaccount_CheckCCV').click()";
            MyApp.webViewClient.Loaded += PayWithEtantoAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Reads the page again once the click has reloaded it. UpdateView then sets the checkbox
        /// with this handler detached, so the page is not clicked a second time.
        /// </summary>
        private void PayWithEtantoAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= PayWithEtantoAction_Loaded;
            Util.SelectDataFromPage().ContinueWith((Task task) => {
                this.Activity.RunOnUiThread(() => {

                    UpdateView();

                    MainActivity.loader.Stop();
                });
            });
        }

        /// <summary>
        /// Same flow as btnInsertDiscount_Click for the Etanto card code, using the page's ctl04
        /// Code field and Submit button.
        /// </summary>
        private void btnInsertEtantoCard_Click(object sender, EventArgs e) {
            var txtInsertEtantoCard = View.FindViewById<EditText>(Resource.Id.txtInsertEtantoCard);
            if (txtInsertEtantoCard.Text.Trim().Equals(string.Empty)) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start(string.Empty);
            var js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl04_Code').val('" + EscapeJs(txtInsertEtantoCard.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl04_Submit').click();";
            MyApp.webViewClient.Loaded += InsertEtantoAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same as InsertDiscountAction_Loaded, but reads the error from the second fieldset (index
        /// 1).
        /// </summary>
        private async void InsertEtantoAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= InsertEtantoAction_Loaded;
            var error = (await Util.EvaluateJavascript("$($('#divPOAJ fieldset').get(1)).children('.erreur').text()")).Trim();

            if (!error.Equals(string.Empty)) {

                this.Activity.RunOnUiThread(() => {
                    Util.CreateToast(this.Activity, error, ToastLength.Short).Show();
                    MainActivity.loader.Stop();
                });

            } else {

                await Util.SelectDataFromPage().ContinueWith((Task task) => {
                    this.Activity.RunOnUiThread(() => {
                        UpdateView();

                        MainActivity.loader.Stop();
                    });
                });
            }
        }

        /// <summary>
        /// Each of the four code boxes and the PIN needs at least 4 characters, checked in order;
        /// the first short field stops the method with an empty toast. The text is not trimmed, so
        /// spaces count toward the length.
        /// </summary>
        private void btnInsertGiftCard_Click(object sender, EventArgs e) {
            var txtGiftCardDorrerel00 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel00);
            if (txtGiftCardDorrerel00.Text.Equals(string.Empty) || txtGiftCardDorrerel00.Text.Length < 4) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            var txtGiftCardDorrerel01 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel01);
            if (txtGiftCardDorrerel01.Text.Equals(string.Empty) || txtGiftCardDorrerel01.Text.Length < 4) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            var txtGiftCardDorrerel02 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel02);
            if (txtGiftCardDorrerel02.Text.Equals(string.Empty) || txtGiftCardDorrerel02.Text.Length < 4) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            var txtGiftCardDorrerel03 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel03);
            if (txtGiftCardDorrerel03.Text.Equals(string.Empty) || txtGiftCardDorrerel03.Text.Length < 4) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            var txtGiftCardDorrerelPin = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerelPin);
            if (txtGiftCardDorrerelPin.Text.Equals(string.Empty) || txtGiftCardDorrerelPin.Text.Length < 4) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start(string.Empty);

            // Fills the page's four code boxes and PIN with the escaped entries and submits them
            // in a single script.
            string js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Txt0').val('" + EscapeJs(txtGiftCardDorrerel00.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Txt1').val('" + EscapeJs(txtGiftCardDorrerel01.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Txt2').val('" + EscapeJs(txtGiftCardDorrerel02.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Txt3').val('" + EscapeJs(txtGiftCardDorrerel03.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Pin').val('" + EscapeJs(txtGiftCardDorrerelPin.Text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_Submit').click();";
            MyApp.webViewClient.Loaded += InsertGiftCardAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Reads the error from the third fieldset (index 2). On success the entry boxes are
        /// cleared before UpdateView, so an accepted card is not left on screen. On error the boxes
        /// keep their contents so the user can correct them.
        /// </summary>
        private async void InsertGiftCardAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= InsertGiftCardAction_Loaded;
            var error = (await Util.EvaluateJavascript("$($('#divPOAJ fieldset').get(2)).children('.erreur').text()")).Trim();

            if (!error.Equals(string.Empty)) {
                this.Activity.RunOnUiThread(() => {
                    Util.CreateToast(this.Activity, error, ToastLength.Short).Show();
                    MainActivity.loader.Stop();
                });
            } else {
                await Util.SelectDataFromPage().ContinueWith((Task task) => {
                    this.Activity.RunOnUiThread(() => {
                        EditText txtGiftCardDorrerel00 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel00);
                        txtGiftCardDorrerel00.Text = string.Empty;
                        EditText txtGiftCardDorrerel01 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel01);
                        txtGiftCardDorrerel01.Text = string.Empty;
                        EditText txtGiftCardDorrerel02 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel02);
                        txtGiftCardDorrerel02.Text = string.Empty;
                        EditText txtGiftCardDorrerel03 = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerel03);
                        txtGiftCardDorrerel03.Text = string.Empty;
                        EditText txtGiftCardDorrerelPin = View.FindViewById<EditText>(Resource.Id.txtGiftCardDorrerelPin);
                        txtGiftCardDorrerelPin.Text = string.Empty;


                        UpdateView();
                        MainActivity.loader.Stop();
                    });
                });
            }
        }

        /// <summary>
        /// Checks the radio of the first existing gift code row on the page (suffix _0), writes the
        /// trimmed amount into that row and clicks its edit-amount button. Only this first row is
        /// addressed, however many the page lists.
        /// </summary>
        private void btnChangeGiftAmount_Click(object sender, EventArgs e) {
            var txtGiftReduceAmount = View.FindViewById<EditText>(Resource.Id.txtGiftReduceAmount);
            string text = txtGiftReduceAmount.Text.Trim();
            if (text.Equals(string.Empty)) {
                Util.CreateToast(this.Activity, string.Empty, ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start(string.Empty);
            string js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_Radio1_0').attr('checked', 'checked');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_Amount_0').val('" + EscapeJs(text) + "');$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_btnEditGiftCardAmount_0').click();";
            MyApp.webViewClient.Loaded += ChangeGiftAmountAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same one-shot pattern as the other Loaded handlers. UpdateView then reloads
        /// txtGiftReduceAmount from MyApp.GiftReduceAmount, replacing whatever was typed.
        /// </summary>
        private void ChangeGiftAmountAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= ChangeGiftAmountAction_Loaded;
            Util.SelectDataFromPage().ContinueWith((Task task) => {
                this.Activity.RunOnUiThread(() => {

                    UpdateView();

                    MainActivity.loader.Stop();
                });
            });
        }

        /// <summary>
        /// Clicks the remove icon of the first existing gift code row. UpdateView then hides
        /// layoutGiftCard if GiftCardId comes back as the empty string.
        /// </summary>
        private void btnRemoveGiftCard_Click(object sender, EventArgs e) {
            MainActivity.loader.Start(string.Empty);
            string js = "javascript:$('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_ImageButton1_0').click();";
            MyApp.webViewClient.Loaded += RemoveGiftCardAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        private void RemoveGiftCardAction_Loaded(object sender, EventArgs e) {
            MyApp.webViewClient.Loaded -= RemoveGiftCardAction_Loaded;
            Util.SelectDataFromPage().ContinueWith((Task task) => {
                this.Activity.RunOnUiThread(() => {

                    UpdateView();

                    MainActivity.loader.Stop();
                });
            });
        }

        /// <summary>
        /// Sends the browser to the href of the page's OPLink4 link, and SimpleAction_Loaded
        /// handles the resulting load. The method is called through the movement method's Click,
        /// which passes only a sender.
        /// </summary>
        private void ChangeShippingAddress_Click(object sender) {
            MainActivity.loader.Start(string.Empty);
            string js = "javascript:window.location = $('#OPControl1_ctl00_OPSlotContainer2_ctl00_OPLink4').attr('href');";
            MyApp.webViewClient.Loaded += SimpleAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

        /// <summary>
        /// Same as ChangeShippingAddress_Click, but the target is the last link inside a
        /// .block.block_gris header.
        /// </summary>
        private void ChangeBillingAddress_Click(object sender) {
            MainActivity.loader.Start(string.Empty);
            string js = "javascript:window.location = $('.block.block_gris .header a').last().attr('href');";
            MyApp.webViewClient.Loaded += SimpleAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }


        /// <summary>
        /// Checks that an instalment is chosen when the radio group is visible, then copies
        /// txtDorrerelCard into the page's bank account field and clicks the page's continue
        /// button. The account text is copied whichever payment method is selected.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e) {
            RadioGroup rgInstallment = View.FindViewById<RadioGroup>(Resource.Id.dorrerelCardSection);
            // An installment choice is required only while the DORREREL card radio group is
            // visible; -1 means no button is checked.
            if (rgInstallment.Visibility == ViewStates.Visible && rgInstallment.CheckedRadioButtonId == -1) {
                Util.CreateToast(this.Activity, "Indique um modo", ToastLength.Short).Show();
                return;
            }

            MainActivity.loader.Start(string.Empty);

            var txtDorrerelCard = View.FindViewById<EditText>(Resource.Id.txtDorrerelCard);
            string js = "javascript:$('#OPControl1_ctl00_MainPaymentSlot_ctl08_BankAccountNumberControl_TextBoxAccount2').val('" + EscapeJs(txtDorrerelCard.Text) + "');$('#OPControl1_ctl00_BtnContinueCommand').click()";
            MyApp.webViewClient.Loaded += SimpleAction_Loaded;
            MyApp.browser.LoadUrl(js);
        }

    }
}
