/*
 * Shows the third checkout step, where the order is either picked up at a shop or sent to a chosen
 * address, and copies each choice into the web page held by MyApp.browser by loading javascript:
 * URLs that click or fill that page's controls. Most actions follow the same path: start
 * MainActivity.loader, subscribe a one-shot handler to MyApp.webViewClient.Loaded, then load the
 * script. The handler removes itself and asks HandleSessionExpire whether the page has moved to
 * another basket step; address and send-mode changes ask HandleModeSelectProblem first. If the
 * page is still on step 3, the handler rebuilds the screen with UpdateView and stops the loader.
 * UpdateView draws from shared state on MyApp, so the screen shows whatever that state holds when
 * it runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Text;
using Android.Views.InputMethods;
using Java.Util;

using Java.Interop;

using WebViewDorrerel;
using Model;
using Com.Google.Analytics.Tracking.Android;
using Model.ShoppingBasket;

namespace pt.dorrerel.mobile
{
    /// <summary>
    /// Keeps only the message dialog as its own state. Every other value it shows or changes lives
    /// on MyApp or in the page loaded in MyApp.browser.
    /// </summary>
    public class Step3Activity : BaseFragment
    {
        /// <summary>
        /// Created on the first tap of the add-message button and reused after that, so its text
        /// field and button handlers are built once per fragment instance.
        /// </summary>
        private AlertDialog messageInputAlert;
        /// <summary>
        /// Layout inside messageInputAlert. It is kept so that, after each Show,
        /// btnAddMessage_Click can reach the containers the dialog wraps around it and strip their
        /// padding and background.
        /// </summary>
        private View dialogView;

        public Step3Activity()
            : base("A MINHA ENCOMENDA", false, false)
        { }

        /// <summary>
        /// Used in OnCreate as the screen name of the analytics view hit.
        /// </summary>
        protected override string ViewControllerName
        {
            get { return "Cesto de Compras: Passo 3"; }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            // One screen view is tracked each time the fragment is created, not each time it
            // becomes visible.
            ITracker tracker = GoogleAnalytics.GetInstance(this.Activity).GetTracker("UA-XXXXXXXX-X");
            tracker.TrackView(ViewControllerName);
        }

        /// <summary>
        /// Attaches seven control handlers. OnDestroyView removes the same seven by building equal
        /// delegates from the same methods, which is enough for -= to find them.
        /// </summary>
        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle bundle)
        {
            View view = inflater.Inflate(Resource.Layout.Step3Activity, null);

            ConfigMenu(view, 3);

            //Botao para a tab de envio para a loja
            Button btnShopTab = view.FindViewById<Button>(Resource.Id.btnShopTab);
            btnShopTab.Click += new EventHandler(btnShopTab_Click);

            //Botao para a tab de envio para a morada
            Button btnAddressTab = view.FindViewById<Button>(Resource.Id.btnAddressTab);
            btnAddressTab.Click += new EventHandler(btnAddressTab_Click);

            //Botao que abre o alert com a lista de lojas
            Button btnSelectShop = view.FindViewById<Button>(Resource.Id.btnSelectShop);
            btnSelectShop.Click += new EventHandler(btnSelectShop_Click);

            //CheckBox de levantamento por outra pessoa
            CheckBox chkUpOrder = view.FindViewById<CheckBox>(Resource.Id.chkUpOrder);
            chkUpOrder.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(chkUpOrder_CheckedChange);

            //Botao de confirmar
            Button btnContinue = view.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click += new EventHandler(btnContinue_Click);

            //Botao para adicionar mensagem
            Button btnAddMessage = view.FindViewById<Button>(Resource.Id.btnAddMessage);
            btnAddMessage.Click += new EventHandler(btnAddMessage_Click);

            //CheckBox de embrulho
            CheckBox chkWrapOrder = view.FindViewById<CheckBox>(Resource.Id.chkWrapOrder);
            chkWrapOrder.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(chkWrapOrder_Change);

            return view;
        }

        /// <summary>
        /// The first fill happens here rather than in OnCreateView because UpdateView goes through
        /// the fragment's View property, which Android sets only after OnCreateView has returned.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            //Mete a informação da encomenda no ecran consuante os dados recebidos na página
            UpdateView();
        }

        /// <summary>
        /// Rebuilds the whole screen from MyApp state. Every list container is emptied before it is
        /// refilled, so calling this again after each page load replaces rows instead of adding
        /// more. The UI work is posted with RunOnUiThread, so it runs on the UI thread whichever
        /// thread calls it. The page check for a wrap checkbox is awaited after that post.
        /// </summary>
        private async void UpdateView()
        {
            Activity.RunOnUiThread(() =>
            {
                //Coloca a tab do ecran inicializado
                Button btnHome = View.FindViewById<Button>(Resource.Id.btnShopTab);
                // Both tabs are cleared and exactly one is selected again below. btnShopTab_Click,
                // btnAddressTab_Click and btnContinue_Click read Selected to learn the current
                // mode.
                btnHome.Selected = false;
                Button btnCart = View.FindViewById<Button>(Resource.Id.btnAddressTab);
                btnCart.Selected = false;

                LinearLayout layoutMethodAddress = View.FindViewById<LinearLayout>(Resource.Id.layoutMethodAddress);

                // Only a null MyApp.Addresses selects the shop mode. Any non-null list, even an
                // empty one, selects the address mode.
                if (MyApp.Addresses == null)
                {
                    //Se Addresses for null então a morada ainda não fora escolhida e o sendo é feito para as lojas                    
                    btnHome.Selected = true;
                    View viewMethodShop = View.FindViewById(Resource.Id.viewMethodShop);
                    viewMethodShop.Visibility = ViewStates.Visible;
                    View viewMethodAddress = View.FindViewById(Resource.Id.viewMethodAddress);
                    viewMethodAddress.Visibility = ViewStates.Gone;
                    layoutMethodAddress.Visibility = ViewStates.Gone;

                    //Data found on Page Finishied
                    LinearLayout zoneInfoShop = View.FindViewById<LinearLayout>(Resource.Id.zoneInfoShop);
                    // Cleared first so that repeated calls don't stack duplicate info lines.
                    zoneInfoShop.RemoveAllViews();

                    foreach (string content in MyApp.ShopInfo)
                    {
                        CustomLabel textShopInfo = new CustomLabel(Activity);
                        textShopInfo.SetTextColor(Color.White);
                        textShopInfo.Text = content.Trim();
                        zoneInfoShop.AddView(textShopInfo);
                    }
                }
                else
                {
                    //Se Addresses não for null então a morada foi escolhida e o sendo é para as moradas
                    //Mete a tab do ecran inicializado

                    btnCart.Selected = true;

                    // k becomes each row's Tag. rbtnAddr_CheckedChange and SendMode_Change read it
                    // back as an index into MyApp.Addresses or MyApp.Modes, so rows must be added
                    // in list order.
                    int k = 0;

                    //Select List to create
                    LinearLayout zoneMethodAddress = View.FindViewById<LinearLayout>(Resource.Id.zoneMethodAddress);
                    zoneMethodAddress.RemoveAllViews();

                    //Mete a morada consuante a que foi escolhida na página de leitura de informação
                    foreach (BasketAddress address in MyApp.Addresses)
                    {
                        View layoutAddAddress = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.StepsAddress, null);
                        layoutAddAddress.Tag = k;
                        TextView labelAddAddressName = layoutAddAddress.FindViewById<TextView>(Resource.Id.stepsAddressName);
                        labelAddAddressName.Text = address.Name;
                        TextView labelAddAddress = layoutAddAddress.FindViewById<TextView>(Resource.Id.stepsAddressAddress);
                        labelAddAddress.Text = address.Address;
                        RadioButton rbtnAddr = layoutAddAddress.FindViewById<RadioButton>(Resource.Id.rbtnAddr);
                        // Only a checked address sets its radio. Rows for unchecked addresses keep
                        // the layout's default state.
                        if (address.IsChecked)
                            rbtnAddr.Checked = true;

                        // The handler is subscribed after Checked is set, so restoring the saved
                        // selection doesn't send a click to the page.
                        rbtnAddr.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(rbtnAddr_CheckedChange);
                        
                        zoneMethodAddress.AddView(layoutAddAddress);
                        k++;
                    }

                    // Reset so that send-mode rows carry indices 0, 1, 2… into MyApp.Modes,
                    // separately from the address rows.
                    k = 0;

                    LinearLayout layoutFragMethod = View.FindViewById<LinearLayout>(Resource.Id.layoutMethod);

                    layoutFragMethod.RemoveAllViews();

                    //Adiciona ao ecra da morada a lista dos meios de envio disponíveis

                    foreach (BasketSendMode mode in MyApp.Modes)
                    {
                        View layoutAddMethod = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.StepsMethod, null);
                        layoutAddMethod.SetBackgroundResource(Resource.Drawable.bannerbuttonlistempty);
                        layoutAddMethod.Tag = k;
                        TextView labelAddMethod = layoutAddMethod.FindViewById<TextView>(Resource.Id.stepsSendMethodName);
                        // Name and price are joined as HTML with the price in bold. For example,
                        // name "Normal" and price "2.00" show as "Normal - " followed by a bold
                        // "2.00".
                        labelAddMethod.TextFormatted = Html.FromHtml(mode.SendMethodName + " - <b>" + mode.SendMethodPrice + "</b>");
                        // The mode already checked only shows its tick and gets no click handler.
                        // Tapping it therefore sends nothing to the page. Only the other modes are
                        // wired to SendMode_Change.
                        if (mode.IsChecked)
                        {
                            CheckBox chkAddMethod = layoutAddMethod.FindViewById<CheckBox>(Resource.Id.stepsSendMethodCheck);
                            chkAddMethod.Checked = true;
                        }
                        else
                        {
                            layoutAddMethod.Clickable = true;
                            layoutAddMethod.Click += SendMode_Change;
                        }

                        layoutFragMethod.AddView(layoutAddMethod);
                        k++;
                    }

                    View viewMethodShop = View.FindViewById(Resource.Id.viewMethodShop);
                    viewMethodShop.Visibility = ViewStates.Gone;
                    View viewMethodAddress = View.FindViewById(Resource.Id.viewMethodAddress);
                    viewMethodAddress.Visibility = ViewStates.Visible;
                    layoutMethodAddress.Visibility = ViewStates.Visible;
                }

                //Mete os produtos da encomenda no ecran
                List<Product> products = new List<Product>(MyApp.basketProducts.Values);
                products.AddRange(new List<Product>(MyApp.basketPromo));

                LinearLayout addProdToStep = View.FindViewById<LinearLayout>(Resource.Id.addProdToStep);
                addProdToStep.RemoveAllViews();

                foreach (Product product in products)
                {
                    View layoutAddProduct = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.StepsProduct, null);
                    EditText productQuant = layoutAddProduct.FindViewById<EditText>(Resource.Id.prodToBuyQuant);
                    // The editable product row layout is reused read-only: the quantity field and
                    // the remove button are hidden, and the quantity is shown as plain text
                    // instead.
                    productQuant.Visibility = ViewStates.Gone;
                    TextView productText = layoutAddProduct.FindViewById<TextView>(Resource.Id.prodToBuyQuantAlt);
                    productText.Visibility = ViewStates.Visible;

                    productText.Text = product.QuantityToBuy.ToString();

                    TextView textAddTitle = layoutAddProduct.FindViewById<TextView>(Resource.Id.stepsProductName);
                    textAddTitle.Text = product.Title;
                    TextView textAddAvail = layoutAddProduct.FindViewById<TextView>(Resource.Id.stepsProductAvail);
                    textAddAvail.Text = product.ProductPrice.Availability;

                    ImageButton btnAddRemove = layoutAddProduct.FindViewById<ImageButton>(Resource.Id.btnProdToBuyRemove);
                    btnAddRemove.Visibility = ViewStates.Gone;
                    addProdToStep.AddView(layoutAddProduct);
                }

                //Coloca as informações escolhidas na lista de campos visíveis

                //Morada
                Button btnSelectId = View.FindViewById<Button>(Resource.Id.btnSelectShop);
                // The shop button shows the shop name held on MyApp, so a selection made in
                // Shop_Select stays visible after each redraw.
                btnSelectId.Text = MyApp.ShopName;
                //Preço do meio de envio
                TextView textMethodPrice = View.FindViewById<TextView>(Resource.Id.methodPrice);
                textMethodPrice.Text = MyApp.ExpeditionPrice;
                //Escolhe o embrulho caso seja necessário
                CheckBox chkWrapOrder = View.FindViewById<CheckBox>(Resource.Id.chkWrapOrder);
                // The re-sync is no toggle: the handler that clicks the page is off while it runs.
                chkWrapOrder.CheckedChange -= chkWrapOrder_Change;
                chkWrapOrder.Checked = MyApp.WrapOrder;
                chkWrapOrder.CheckedChange += chkWrapOrder_Change;
                
            });
            // Looked up outside the posted block so that the lambda run after the await can hide
            // it.
            View wrapOrder = View.FindViewById(Resource.Id.layoutWrapInCart);
            // The script's !!…length gives true or false depending on whether the page has the
            // wrap checkbox, and Boolean.Parse reads that text. The wrap row is hidden when the
            // page has no such checkbox. Nothing here makes the row visible again, so once hidden
            // it stays hidden for this view.
            if (!Boolean.Parse(await Util.EvaluateJavascript("!!$('#addressManager_shippingModeControl_OPSlotContainer1_ctl00_Wrap_WrapCheckBox').length")))
                Activity.RunOnUiThread(() => { wrapOrder.Visibility = ViewStates.Gone; });

            
        }

        /// <summary>
        /// The back hook is removed on pause and added again on resume, so it is registered only
        /// while the fragment is in front and never twice.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            UnsubscribeOnBackPressed(OnBackPressed);
        }

        public override void OnResume()
        {
            base.OnResume();
            SubscribeOnBackPressed(OnBackPressed);
        }

        /// <summary>
        /// A back press returns to the first basket step. The false result goes back to whatever
        /// raised the back press.
        /// </summary>
        private bool OnBackPressed()
        {
            NavigateFirstStep();
            return false;
        }

        /// <summary>
        /// Removes the handlers added in OnCreateView and the radio handlers added by UpdateView.
        /// Address rows are walked from the last child down, so removing a row doesn't shift the
        /// indices still to be visited.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            
            LinearLayout zoneMethodAddress = View.FindViewById<LinearLayout>(Resource.Id.zoneMethodAddress);
            for (int i = zoneMethodAddress.ChildCount - 1; i >= 0; i--)
            {
                View layoutAddAddress = zoneMethodAddress.GetChildAt(i);
                RadioButton rbtnAddr = layoutAddAddress.FindViewById<RadioButton>(Resource.Id.rbtnAddr);
                rbtnAddr.CheckedChange -= new EventHandler<CompoundButton.CheckedChangeEventArgs>(rbtnAddr_CheckedChange);
                zoneMethodAddress.RemoveView(layoutAddAddress);
            }

            	
            //Botao para a tab de envio para a loja
            Button btnShopTab = View.FindViewById<Button>(Resource.Id.btnShopTab);
            btnShopTab.Click -= new EventHandler(btnShopTab_Click);

            //Botao para a tab de envio para a morada
            Button btnAddressTab = View.FindViewById<Button>(Resource.Id.btnAddressTab);
            btnAddressTab.Click -= new EventHandler(btnAddressTab_Click);

            //Botao que abre o alert com a lista de lojas
            Button btnSelectShop = View.FindViewById<Button>(Resource.Id.btnSelectShop);
            btnSelectShop.Click -= new EventHandler(btnSelectShop_Click);

            //CheckBox de levantamento por outra pessoa
            CheckBox chkUpOrder = View.FindViewById<CheckBox>(Resource.Id.chkUpOrder);
            chkUpOrder.CheckedChange -= new EventHandler<CompoundButton.CheckedChangeEventArgs>(chkUpOrder_CheckedChange);

            //Botao de confirmar
            Button btnContinue = View.FindViewById<Button>(Resource.Id.btnContinue);
            btnContinue.Click -= new EventHandler(btnContinue_Click);

            //Botao para adicionar mensagem
            Button btnAddMessage = View.FindViewById<Button>(Resource.Id.btnAddMessage);
            btnAddMessage.Click -= new EventHandler(btnAddMessage_Click);

            //CheckBox de embrulho
            CheckBox chkWrapOrder = View.FindViewById<CheckBox>(Resource.Id.chkWrapOrder);
            chkWrapOrder.CheckedChange -= new EventHandler<CompoundButton.CheckedChangeEventArgs>(chkWrapOrder_Change);
        }

        /// <summary>
        /// Prepares a value for use inside a single-quoted JavaScript string. Backslashes are
        /// doubled first, so the backslashes added for quotes and line breaks are not doubled
        /// again. Example: it's, a line break, then ok becomes it\'s\nok, with a literal
        /// backslash-n. A null value is returned as null, and string concatenation turns it into
        /// empty text.
        /// </summary>
        private static string EscapeJs(string value)
        {
            if (value == null)
                return value;

            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// Shows a dialog for editing MyApp.AppendMessage. Confirm stores the text on MyApp and
        /// writes it, escaped, into the page's message field. Cancel changes neither. Because the
        /// dialog is reused, its field keeps what was last typed rather than reloading
        /// MyApp.AppendMessage.
        /// </summary>
        private void btnAddMessage_Click(object sender, EventArgs e)
        {
            if (messageInputAlert == null)
            {
                EditText userInput = new EditText(this.Activity);
                userInput.SetBackgroundResource(Resource.Drawable.edittextimput);
                // Ten dp of padding, converted to pixels for this device's density.
                int finalInt = Extensions.ToDPs(10, Activity);
                userInput.SetPadding(finalInt, finalInt, finalInt, finalInt);
                userInput.ImeOptions = ImeAction.Done;
                userInput.Text = MyApp.AppendMessage;
                // The input filter caps the message at 250 characters while typing.
                userInput.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });

                AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
                dialogView = LayoutInflater.From(this.Activity).Inflate(Resource.Layout.AlertEditBox, null);
                TextView titleView = dialogView.FindViewById<TextView>(Resource.Id.alertBoxTitle);
                titleView.Text = "Mensagem";
                TextView captionView = dialogView.FindViewById<TextView>(Resource.Id.alertBoxCaption);
                captionView.Text = "Insira texto de mensagem";
                LinearLayout textboxView = dialogView.FindViewById<LinearLayout>(Resource.Id.alertBoxTextbox);
                textboxView.AddView(userInput, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                Button confirmBtn = dialogView.FindViewById<Button>(Resource.Id.alertBoxConfirm);
                confirmBtn.Text = "Confirmar";
                confirmBtn.Click += (snd, ee) =>
                {
                    MyApp.AppendMessage = userInput.Text;

                    string jsAddMessage = "javascript:$('#addressManager_shippingModeControl_OPSlotContainer1_ctl01_MessageText').val('" + EscapeJs(MyApp.AppendMessage) + "')";
                    // Only sets the field's value. No Loaded handler or loader is used, so no
                    // redraw follows.
                    MyApp.browser.LoadUrl(jsAddMessage);

                    messageInputAlert.Dismiss();
                };
                Button cancelBtn = dialogView.FindViewById<Button>(Resource.Id.alertBoxCancel);
                cancelBtn.Text = "Cancelar";
                cancelBtn.Click += (snd, ee) =>
                {
                    messageInputAlert.Cancel();
                };
                builder.SetView(dialogView);
                messageInputAlert = builder.Create();
            }

            // The width and container tweaks are applied after Show, once the dialog's window and
            // the containers around dialogView exist. MatchParent makes the dialog span the screen
            // width.
            messageInputAlert.Show();
            WindowManagerLayoutParams lp = messageInputAlert.Window.Attributes;
            lp.Width = WindowManagerLayoutParams.MatchParent;
            messageInputAlert.Window.Attributes = lp;
            (dialogView.Parent as View).SetPadding(0,0,0,0);
            (dialogView.Parent.Parent as View).SetBackgroundColor(Color.Transparent);
        }

        /// <summary>
        /// Switches to shop pick-up by clicking the page's first address-selector radio. If the tab
        /// is already selected, nothing happens and no page load is started.
        /// </summary>
        private void btnShopTab_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Selected)
                return;

            MainActivity.loader.Start(string.Empty);

            string jsClick = "javascript:$('#addressManager_rbAdressSelector_0').click()";

            // Subscribed before LoadUrl so the page load set off by the click can't be missed.
            MyApp.webViewClient.Loaded += ShopTabAction_Loaded;
            MyApp.browser.LoadUrl(jsClick);
        }

        /// <summary>
        /// Unsubscribes first so that later page loads from other actions don't run it again. A
        /// true result from HandleSessionExpire means the screen for another step is already shown
        /// and the loader stopped, so nothing is redrawn here.
        /// </summary>
        private async void ShopTabAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= ShopTabAction_Loaded;

            if (await HandleSessionExpire())
                return;
            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                UpdateView();
                MainActivity.loader.Stop();
            });
        }

        /// <summary>
        /// Mirror of btnShopTab_Click for the address mode, clicking the page's second
        /// address-selector radio instead.
        /// </summary>
        private void btnAddressTab_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Selected)
                return;

            MainActivity.loader.Start(string.Empty);

            string jsClick = "javascript:$('#addressManager_rbAdressSelector_1').click()";

            MyApp.webViewClient.Loaded += AddressTabAction_Loaded;
            MyApp.browser.LoadUrl(jsClick);
        }

        /// <summary>
        /// Same one-shot pattern as ShopTabAction_Loaded, answering the page load set off by the
        /// address-tab click.
        /// </summary>
        private async void AddressTabAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= AddressTabAction_Loaded;

            if (await HandleSessionExpire())
                return;

            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                UpdateView();
                MainActivity.loader.Stop();
            });
        }

        /// <summary>
        /// Reacts only to a radio becoming checked. The address rows sit in a LinearLayout rather
        /// than a RadioGroup, so the other radios are unchecked by hand. When that fires this
        /// handler with IsChecked false, the early return ignores it, and only one page click is
        /// sent.
        /// </summary>
        private void rbtnAddr_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (!e.IsChecked)
                return;

            MainActivity.loader.Start(string.Empty);

            // The radio's parent is the inflated row holding the index Tag. Its grandparent is
            // zoneMethodAddress, which holds every address row.
            RadioButton rb = (RadioButton)sender;
            //Erase old radio buttons selections
            ViewGroup layout = (ViewGroup)rb.Parent.Parent;
            for (int i = 0; i < layout.ChildCount; i++)
            {
                View layoutRadView = layout.GetChildAt(i);
                RadioButton rbtn = layoutRadView.FindViewById<RadioButton>(Resource.Id.rbtnAddr);
                rbtn.Checked = false;
            }
            rb.Checked = true;

            //Mete a página na morada escolhida
            string id = MyApp.Addresses[int.Parse(((View)rb.Parent).Tag.ToString())].Id;
            string jsClick = "javascript:$('#" + id + "').attr('checked', 'checked').click();";

            MyApp.webViewClient.Loaded += AdressChangeAction_Loaded;
            MyApp.browser.LoadUrl(jsClick);
        }

        /// <summary>
        /// HandleModeSelectProblem is checked before HandleSessionExpire. If the page fell back to
        /// the new-address step, that screen is shown and nothing more runs here.
        /// </summary>
        private async void AdressChangeAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= AdressChangeAction_Loaded;

            if (await HandleModeSelectProblem())
                return;

            if (await HandleSessionExpire())
                return;

            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                UpdateView();
                MainActivity.loader.Stop();
            });
        }

        /// <summary>
        /// Only unchecked send-mode rows reach this handler. The row's Tag, boxed as an int by
        /// UpdateView, indexes MyApp.Modes, and that mode's ButtonId is the page control to check
        /// and click.
        /// </summary>
        private void SendMode_Change(object sender, EventArgs e)
        {
            MainActivity.loader.Start(string.Empty);

            //Mete a página lá na morada escolhida
            int pos = (int)((View)sender).Tag;
            string jsClick = "javascript:$('#" + MyApp.Modes[pos].ButtonId + "').attr('checked', 'checked').click()";

            MyApp.webViewClient.Loaded += SendModeChangeAction_Loaded;
            MyApp.browser.LoadUrl(jsClick);
        }

        /// <summary>
        /// Same checks, in the same order, as AdressChangeAction_Loaded, then a redraw that moves
        /// the tick to the newly chosen mode.
        /// </summary>
        private async void SendModeChangeAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= SendModeChangeAction_Loaded;

            if (await HandleModeSelectProblem())
                return;

            if (await HandleSessionExpire())
                return;
            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                UpdateView();
                MainActivity.loader.Stop();
            });            
        }

        /// <summary>
        /// The other-person pick-up fields are usable only while the box is checked, and the page's
        /// matching checkbox attribute is set or removed to match. No click is sent, no Loaded
        /// handler is subscribed and no loader is started, so nothing waits for a page load and the
        /// screen isn't redrawn.
        /// </summary>
        private void chkUpOrder_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            RadioButton radioF = View.FindViewById<RadioButton>(Resource.Id.radioF);
            radioF.Enabled = e.IsChecked;
            RadioButton radioM = View.FindViewById<RadioButton>(Resource.Id.radioM);
            radioM.Enabled = e.IsChecked;
            EditText textLogin = View.FindViewById<EditText>(Resource.Id.textLogin);
            textLogin.Enabled = e.IsChecked;
            textLogin.Focusable = e.IsChecked;
            textLogin.FocusableInTouchMode = e.IsChecked;
            EditText textName = View.FindViewById<EditText>(Resource.Id.textName);
            textName.Enabled = e.IsChecked;
            textName.Focusable = e.IsChecked;
            textName.FocusableInTouchMode = e.IsChecked; 

            //Manda a página ativar a opção correspondente
            if (e.IsChecked)
            {
                MyApp.browser.LoadUrl("javascript:$('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_ckAnotherPersonPickUp').attr('checked', 'checked')");
            }
            else
            {
                MyApp.browser.LoadUrl("javascript:$('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_ckAnotherPersonPickUp').removeAttr('checked')");
            }
        }

        /// <summary>
        /// Clicks the page's wrap checkbox rather than setting its value, so each call flips the
        /// page's wrap state once, whatever the box's new value is.
        /// </summary>
        private void chkWrapOrder_Change(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            MainActivity.loader.Start(string.Empty);

            string jsClick = "javascript:$('#addressManager_shippingModeControl_OPSlotContainer1_ctl00_Wrap_WrapCheckBox').click()";

            MyApp.webViewClient.Loaded += WrapOrderAction_Loaded;
            MyApp.browser.LoadUrl(jsClick);
        }

        /// <summary>
        /// The wrap change needs no screen rebuild, so this handler only stops the loader.
        /// </summary>
        private void WrapOrderAction_Loaded(object sender, EventArgs e)
        {
            // Removed first so it answers only the page load that follows this wrap click.
            MyApp.webViewClient.Loaded -= WrapOrderAction_Loaded;
            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                MainActivity.loader.Stop();
            });
        }

        /// <summary>
        /// Lists shop names from the shopListSteps3 array. The tapped position goes to Shop_Select,
        /// which reads the id at the same position in shopListIdSteps3, so both arrays must keep
        /// the same length and order.
        /// </summary>
        private void btnSelectShop_Click(object sender, EventArgs e)
        {
            string[] shopList = Resources.GetStringArray(Resource.Array.shopListSteps3);

            AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);

            CustomLabel titleText = new CustomLabel(this.Activity);
            titleText.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            titleText.SetTextColor(Color.White);
            titleText.SetBackgroundResource(Resource.Drawable.header);
            titleText.Text = "SELECIONE UMA LOJA";
            titleText.Gravity = GravityFlags.Center;
            builder.SetCustomTitle(titleText);

            builder.SetItems(shopList, Shop_Select);
            AlertDialog alert = builder.Create();
            alert.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            alert.Show();

            ((View)titleText.Parent).SetMinimumHeight(0);
            ((View)titleText.Parent).SetBackgroundDrawable(null);
            ((View)titleText.Parent).SetPadding(0, 0, 0, 0);
        }

        /// <summary>
        /// The button text changes at once, before the page answers. The city is then chosen by
        /// setting the page's ddlCities dropdown to the id and firing change. For example, if
        /// position 2 of shopListIdSteps3 holds "15", the script sets the value to '15'. int.Parse
        /// throws if an id entry is not numeric.
        /// </summary>
        private void Shop_Select(object sender, DialogClickEventArgs e)
        {
            MainActivity.loader.Start(string.Empty);

            //Seleciona a loja de levantamento na Webview
            string[] itemIds = Resources.GetStringArray(Resource.Array.shopListIdSteps3);
            int shopId = int.Parse(itemIds[e.Which]);
            Button btnSelectShop = View.FindViewById<Button>(Resource.Id.btnSelectShop);
            btnSelectShop.Text = Resources.GetStringArray(Resource.Array.shopListSteps3)[e.Which];

            String jsSearch = "javascript:$('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_ddlCities').val('" + shopId + "').change()";

            MyApp.webViewClient.Loaded += ShopChangeAction_Loaded;
            MyApp.browser.LoadUrl(jsSearch);
        }

        private async void ShopChangeAction_Loaded(object sender, EventArgs e)
        {
            MyApp.webViewClient.Loaded -= ShopChangeAction_Loaded;

            if (await HandleSessionExpire())
                return;

            
            ((Activity)this.Activity).RunOnUiThread(() =>
            {
                UpdateView();
                MainActivity.loader.Stop();
            });
        }

        /// <summary>
        /// The mode is read from the shop tab's Selected flag, which UpdateView maintains.
        /// Validation runs only in shop mode with pick-up by another person, and it stops at the
        /// first failure with a toast and a focus request. If validation passes, the person's data
        /// goes into the page. In every mode the method then clicks the page's continue button and
        /// waits for the load through SimpleAction_Loaded.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            //Verifica os campos caso precise de verificar porque está na tab da loja para levantamento por outra pessoa
            string currentMode = string.Empty;
            if (View.FindViewById<Button>(Resource.Id.btnShopTab).Selected)
                currentMode = "shop";
            else
                currentMode = "address";

            //Envia os dados todos para a página
            CheckBox chkUpOrder = View.FindViewById<CheckBox>(Resource.Id.chkUpOrder);
            EditText editName = View.FindViewById<EditText>(Resource.Id.textLogin);
            EditText editMethod = View.FindViewById<EditText>(Resource.Id.textName);

            RadioGroup radioGrp = View.FindViewById<RadioGroup>(Resource.Id.shopRadioGrp);

            if (currentMode.Equals("shop") && chkUpOrder.Checked)
            {
                // -1 is the RadioGroup value when no button in the group is checked.
                if (radioGrp.CheckedRadioButtonId == -1)
                {
                    Util.CreateToast(Activity, "Escolhe sexo", ToastLength.Short).Show();
                    radioGrp.RequestFocus();
                    return;
                }
                // Blank-only input counts as empty because the text is trimmed before the
                // comparison.
                if (editName.Text.Trim().Equals(string.Empty))
                {
                    Util.CreateToast(Activity, "Indique o nome", ToastLength.Short).Show();
                    editName.RequestFocus(FocusSearchDirection.Right);
                    return;
                }
                if (editMethod.Text.Trim().Equals(string.Empty))
                {
                    Util.CreateToast(Activity, "Indique o apelido", ToastLength.Short).Show();
                    editMethod.RequestFocus(FocusSearchDirection.Right);
                    return;
                }
            }

            if (currentMode.Equals("shop") && chkUpOrder.Checked)
            {
                // The gender value sent to the page is the checked radio's Tag, not its text.
                string sex = View.FindViewById<RadioButton>(radioGrp.CheckedRadioButtonId).Tag.ToString();

                // textLogin's text goes to the page's last-name field and textName's text to its
                // first-name field, both escaped for the single-quoted script strings.
                MyApp.browser.LoadUrl("javascript:$('[name=\"addressManager$magasinSearchAddressManager$shippingStoreAddressControl$rbGenderAnotherPerson\"][value=\"" + sex + "\"]').attr('checked', 'checked');"
                    + "$('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_txtLastname').val('" + EscapeJs(editName.Text) + 
                    "');$('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_txtFirstname').val('" + EscapeJs(editMethod.Text) + "');");
            }

            // The loader starts only after validation has passed, so a failed check leaves no
            // loader running.
            MainActivity.loader.Start(string.Empty);

            String jsOpen = "javascript:$('#addressManager_btnChoixAddressPostal').click()";

            MyApp.webViewClient.Loaded += SimpleAction_Loaded;
            MyApp.browser.LoadUrl(jsOpen);
        }

        /// <summary>
        /// Re-reads the current step. If it is NewAddress, the method runs
        /// Util.SelectShippingAddressData, posts ShowBasketStep and the loader stop, and then
        /// resolves true. For any other step it resolves false and leaves the screen to the caller.
        /// The TaskCompletionSource lets the async Loaded handlers await this ContinueWith chain.
        /// </summary>
        private Task<bool> HandleModeSelectProblem()
        {
            var taskCompletion = new TaskCompletionSource<bool>();

            Util.DeterminateCurrentStep().ContinueWith(task =>
                {
                    //Se estiver presente uma morada nova então há um erro ao seleccionar o modo de envio...
                    if (MyApp.BasketStep == BasketSteps.NewAddress)
                    {
                        Util.SelectShippingAddressData().ContinueWith(arg1 =>
                            {
                                Activity.RunOnUiThread(() =>
                                    {
                                        ShowBasketStep(MyApp.BasketStep);
                                        MainActivity.loader.Stop();
                                    });

                                taskCompletion.SetResult(true);
                            });
                    }
                    else
                    {
                        taskCompletion.SetResult(false);
                    }
                });

            return taskCompletion.Task;
        }

        /// <summary>
        /// Runs DeterminateCurrentStep and then SelectDataFromPage. It resolves true when
        /// MyApp.BasketStep is no longer Step3, after posting ShowBasketStep for that step and the
        /// loader stop. It resolves false when the page is still on step 3. In both cases the
        /// result is set only after SelectDataFromPage's task has finished, so that work is done
        /// before the caller's UpdateView runs.
        /// </summary>
        private Task<bool> HandleSessionExpire()
        {
            var taskCompletion = new TaskCompletionSource<bool>();

            Util.DeterminateCurrentStep().ContinueWith(task =>
            {
                Util.SelectDataFromPage().ContinueWith(arg1 =>
                {
                    if (MyApp.BasketStep != BasketSteps.Step3)
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            ShowBasketStep(MyApp.BasketStep);
                            MainActivity.loader.Stop();
                        });

                        taskCompletion.SetResult(true);
                    }
                    else
                    {
                        taskCompletion.SetResult(false);
                    }
                });
            });

            return taskCompletion.Task;
        }
    }
}
