/*
 * Drives the shop app's checkout on a simulated device, from the basket through login or
 * registration, delivery and payment. It asserts on the device's screen text, its log of toasts
 * and the app's static MyApp state. WithBasket builds every scenario: it starts the app, adds each
 * product by id and opens the basket, and LogIn and AtPayment carry that basket further along the
 * steps. All classes in the "shop" collection share one ShopServer, so the test that changes the
 * gateway's answer sets it back in a finally block. Each test ends with NoCrash, which fails if
 * the device recorded any crash.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Model.ShoppingBasket;
using pt.dorrerel.mobile;
using StandIn;
using Xunit;

namespace Tests.Shop
{
    /// <summary>
    /// Membership in the "shop" collection hands the constructor the shared ShopServer. Because
    /// xUnit runs the tests of one collection one at a time, these tests never overlap with the
    /// others that reset the app's static state.
    /// </summary>
    [Collection("shop")]
    public class CheckoutTests
    {
        /// <summary>
        /// Used only to switch the card gateway's answer in the card payment test.
        /// </summary>
        readonly ShopServer server;

        public CheckoutTests(ShopServer server) { this.server = server; }

        static void OpenProduct(Device device, string id)
        {
            // The cast chain needs the top activity to be an ActivityGroup whose current activity
            // is a BaseFragmentActivity; any other screen on top makes it throw
            // InvalidCastException.
            var home = (BaseFragmentActivity)((ActivityGroup)device.Top).CurrentActivity;
            device.Run(() => home.ShowData(new NavigationArgs { ProductId = id }));
            // Waiting for the add-to-basket button, up to the 15000 ms of ShopApp.Shows, confirms
            // the product page has loaded before the caller taps it.
            Assert.True(device.Shows("Button btnAddToBasket"));
        }

        static Device WithBasket(params string[] ids)
        {
            // Starts a fresh app, adds one unit of each given product in order, then opens the
            // basket and returns the device on that step.
            var device = ShopApp.Start();
            DeviceLog.TakeNew();
            int n = 0;
            foreach (var id in ids)
            {
                OpenProduct(device, id);
                device.Tap("btnAddToBasket");
                // n is incremented before it is concatenated, so the badge must read "1" after the
                // first product and "2" after the second. A failed check prints the whole screen
                // as its message.
                Assert.True(device.Shows("btnBasket \"" + ++n + "\""), device.Screen());
            }
            device.Tap("btnBasket");
            // The list must show every line at once: for two ids this expects "(rows 0-1 of 2)".
            Assert.True(device.Shows("basketstep1_listarticles (rows 0-" + (ids.Length - 1) + " of " + ids.Length + ")"));
            return device;
        }

        static void LogIn(Device device, string email, string password)
        {
            // Submits the returning-customer form reached from the basket step. The outcome is not
            // asserted here, so each caller checks for the delivery step, an address form or an
            // error toast itself.
            device.Tap("basketemail_btnConfirmar");
            Assert.True(device.Shows("Já sou cliente"));
            device.Type("edEmail", email);
            device.Type("edPass", password);
            device.Tap("btnContinue");
        }

        /// <summary>A basket of the products, and ana logged in with her delivery kept: the payment step.</summary>
        internal static Device AtPayment(params string[] ids)
        {
            var device = WithBasket(ids);
            LogIn(device, "ana@example.pt", "segredo123");
            // Each step is asserted before the next tap, so a failure points at the step that did
            // not appear.
            Assert.True(device.Shows("3. Entrega"));
            device.Tap("btnContinue");
            Assert.True(device.Shows("4. Pagamento"));
            return device;
        }

        /// <summary>
        /// DeviceLog.All holds strings, so Contains needs a whole log line equal to "toast: " plus
        /// the text. A toast that merely contains the given words does not match.
        /// </summary>
        static bool Toasted(string text) { return DeviceLog.All.Contains("toast: " + text); }

        [Fact]
        public void BasketChangesQuantitiesLinesAndDiscounts()
        {
            var device = WithBasket("101", "102");
            // The total label is matched with a non-breaking space before the euro sign, while the
            // other price labels below use an ordinary space.
            Assert.True(device.Shows("basketstep1_ordertotalprice \"39,86\u00a0€\""));
            device.Type("TxtQuantity", "2");
            device.Done("TxtQuantity");
            // Once quantity 2 is confirmed with Done, the total rises from 39,86 to 64,03, by
            // 24,17.
            Assert.True(device.Shows("basketstep1_ordertotalprice \"64,03\u00a0€\""));
            device.Tap("btnRemove");
            // Removing a line must leave exactly one row, and its title is checked next.
            Assert.True(device.Shows("basketstep1_listarticles (rows 0-0 of 1)"));
            Assert.Contains("LblTitle \"Cartas de Lisboa\"", device.Screen());
            device.Type("advdiscountinfo_textbox", "XPTO");
            device.Tap("basketstep1_btninserirdesconto");
            // An unknown code must produce the invalid-code toast. The toast is logged after the
            // tap returns, so the check goes through WaitFor.
            Assert.True(device.WaitFor(() => Toasted("O código XPTO não é válido.")));
            device.Type("advdiscountinfo_textbox", "MENOS5");
            device.Tap("basketstep1_btninserirdesconto");
            // A valid code adds a promo row of -5,00 € and a discounted total of 14,19 €.
            Assert.True(device.Shows("cellpromos_textprice \"-5,00 €\""));
            Assert.Contains("basketstep1_localydiscounttotalprice \"14,19 €\"", device.Screen());
            device.Tap("basketstep1_btnremoverdesconto");
            // Removal of the discount is detected by waiting for the promo row to vanish; after
            // that the code box must be editable again.
            Assert.True(device.WaitFor(() => !device.Screen().Contains("cellpromos_textname")));
            Assert.True(device.Shows("EditText advdiscountinfo_textbox"));
            // The trailing space separates the discount text label from advdiscountinfo_textbox,
            // whose name starts with the same letters; the label must be gone.
            Assert.DoesNotContain("advdiscountinfo_text ", device.Screen());
            device.NoCrash();
        }

        [Fact]
        public void LoginRegistrationAndPasswordRecovery()
        {
            var device = WithBasket("101");
            // A wrong password leaves the form with an error toast. The registration fields typed
            // next are used without any navigation in between.
            LogIn(device, "ana@example.pt", "errada");
            Assert.True(device.WaitFor(() => Toasted("O email ou a palavra-passe não estão corretos.")));
            device.Type("txtEmail", "nova@example.pt");
            // An eight-character password made only of digits is refused for lacking letters. This
            // toast is checked without waiting, so it must already be logged when the tap returns.
            device.Type("txtPass", "12345678");
            device.Type("txtConfPass", "12345678");
            device.Tap("btnCreateAcc");
            Assert.True(Toasted("A palvara-passe tem conter letras e algarismos"));
            // A password with letters and digits passes that rule, and the unticked conditions box
            // is the next thing refused.
            device.Type("txtPass", "novaconta1");
            device.Type("txtConfPass", "novaconta1");
            device.Tap("btnCreateAcc");
            Assert.True(Toasted("Deve aceitar as condições gerais de venda assinalando o campo"));
            // The address-less account test logs in with this email, so here the last refusal is
            // the duplicate email.
            device.Type("txtEmail", "rui@example.pt");
            device.Check("cbCondicoes");
            device.Tap("btnCreateAcc");
            Assert.True(device.WaitFor(() => Toasted("Endereço de email indicado já está registado.")));

            // In password recovery, an unknown email must give some toast, and a known email shows
            // the confirmation text.
            device.Tap("recPass");
            Assert.True(device.Shows("basketemail_emailtextbox"));
            device.Type("basketemail_emailtextbox", "ninguem@example.pt");
            device.Tap("basketemail_btnConfirmar");
            // Any toast line longer than 8 characters counts: "toast: " is 7 characters, so at
            // least two more characters of text are needed.
            Assert.True(device.WaitFor(() => DeviceLog.All.Any(l => l.StartsWith("toast: ") && l.Length > 8)));
            device.Type("basketemail_emailtextbox", "ana@example.pt");
            device.Tap("basketemail_btnConfirmar");
            Assert.True(device.Shows("Enviámos um email com as instruções"));
            device.NoCrash();
        }

        [Fact]
        public void RegisteringLeadsThroughTheNewAccountToTheNewAddress()
        {
            var device = WithBasket("111");
            // Confirming without logging in opens the new-customer form.
            device.Tap("basketemail_btnConfirmar");
            Assert.True(device.Shows("Novo cliente"));
            device.Type("txtEmail", "maria@example.pt");
            device.Type("txtPass", "maria2014");
            device.Type("txtConfPass", "maria2014");
            device.Check("cbCondicoes");
            device.Tap("btnCreateAcc");
            // After the account is created, the app asks for name and phone before the address.
            Assert.True(device.Shows("Complete os seus dados"));
            device.Type("txtNewFirstName", "Maria");
            device.Type("txtNewLastName", "Lopes");
            device.Type("txtNewPhone", "912000111");
            device.Tap("btnContinue");
            Assert.True(device.Shows("Button btnSaveAddress"));
            // Besides the save-address button appearing, the app's static BasketStep must have
            // moved to NewAddress.
            Assert.Equal(BasketSteps.NewAddress, MyApp.BasketStep);
            device.NoCrash();
        }

        [Fact]
        public void DeliveryByModeOrPickUpWithWrapAndANewAddress()
        {
            var device = WithBasket("101");
            LogIn(device, "ana@example.pt", "segredo123");
            // The account's stored address is preselected with a shipping price of 3,50 €, and
            // choosing the express option must change the price to 7,90 €.
            Assert.True(device.Shows("stepsAddressName \"Trabalho\""));
            Assert.Contains("methodPrice \"3,50 €\"", device.Screen());
            device.Tap("\"Correio expresso (24 h) - 7,90 €\"");
            Assert.True(device.Shows("methodPrice \"7,90 €\""));
            // Switching to pick-up and choosing another shop from the dialog must show that shop's
            // street.
            device.Tap("btnShopTab");
            Assert.True(device.Shows("Dorrerel Chiado"));
            device.Tap("btnSelectShop");
            device.Dialog("Porto");
            Assert.True(device.Shows("btnSelectShop \"Porto\""));
            Assert.Contains("Rua de Santa Catarina 73", device.Screen());
            device.Check("chkWrapOrder");
            // After gift wrap is ticked, the test waits out any loading text so that Continue is
            // tapped on a settled screen.
            Assert.True(device.WaitFor(() => !device.Screen().Contains("A carregar")));
            device.Tap("btnContinue");
            Assert.True(device.Shows("4. Pagamento"));
            Assert.Contains("Dorrerel Santa Catarina", device.Screen());
            // The payment step must name the chosen shop and a shipping total of 2,50 €, not the
            // 7,90 € of the express option chosen before the switch.
            Assert.Contains("lblTotalExpeditions \"2,50 €\"", device.Screen());
            device.NoCrash();
        }

        [Fact]
        public void AccountWithoutAddressAddsOneWithAPortugueseOrOtherPostalCode()
        {
            var device = WithBasket("101");
            // This account has no stored address, so logging in lands on the address form instead
            // of the delivery step.
            LogIn(device, "rui@example.pt", "rui12345");
            Assert.True(device.Shows("Button btnSaveAddress"));
            device.Check("rbMale");
            device.Type("edtFirstName", "Rui");
            device.Type("edtLastName", "Costa");
            device.Type("edtAddress1", "Rua Nova 5");
            device.Type("edtAddress3", "Porto");
            device.Type("edtAddress4", "912345678");
            device.Type("edtAddress6", "123456789");
            device.Type("edtAddress7", "Casa");
            device.Check("radioOutros");
            // Choosing the other-countries postal code option must leave the postal code field
            // empty.
            Assert.True(device.Shows("edtAddress2 []"));
            device.Tap("btnCountry");
            device.Dialog("Espanha");
            // A two-digit code is refused for Spain with a toast. A five-digit one is saved, and
            // the delivery step then shows the composed address under its name.
            device.Type("edtAddress2", "28");
            device.Tap("btnSaveAddress");
            Assert.True(device.WaitFor(() => Toasted("Código postal inválido para o país selecionado")));
            device.Type("edtAddress2", "28001");
            device.Tap("btnSaveAddress");
            Assert.True(device.Shows("stepsAddressAddress \"Rua Nova 5, 28001 Porto, Espanha\""));
            Assert.Contains("stepsAddressName \"Casa\"", device.Screen());
            device.NoCrash();
        }

        [Fact]
        public void PaymentByReferenceEmptiesTheBasket()
        {
            var device = AtPayment("101", "104");
            // Two products total 49,73 € on the payment step.
            Assert.Contains("lblTotalOrder \"49,73 €\"", device.Screen());
            // With the method of btnTypeMbWay, placing the order shows reference details with the
            // same amount, and the app's basket dictionary is emptied.
            device.Tap("btnTypeMbWay");
            device.Tap("btnContinue");
            Assert.True(device.Shows("details_content_buy \"21212\""));
            Assert.Contains("details_content_price \"49,73 €\"", device.Screen());
            Assert.Empty(MyApp.basketProducts);
            device.NoCrash();
        }

        [Fact]
        public void CardPaymentOnTheGatewayIsRefusedUnlessItAccepts()
        {
            var device = AtPayment("101");
            // With no method tapped, continuing opens the card payment page.
            device.Tap("btnContinue");
            Assert.True(device.Shows("Pagamento com cartão"));
            // The card form lives in the app's browser. Submitting it reaches the gateway, which
            // refuses by default.
            device.Web("cardNumber", "4111111111111111");
            device.Web("ccvSubmit", null);
            Assert.True(device.Shows("não foi aceite"));
            // Beyond the on-screen text, the fragment in Fragment_Container must be a
            // PayNotAcceptedActivity.
            Assert.Equal(typeof(PayNotAcceptedActivity), device.Run(() => ((BaseFragmentActivity)((ActivityGroup)device.Top).CurrentActivity).SupportFragmentManager.FindFragmentById(Resource.Id.Fragment_Container).GetType()));

            // The gateway accepts only for the retry. The finally block turns this back off so
            // that later tests on the shared server see refusal again.
            server.GatewayAccepts(true);
            try
            {
                // Remaking the order returns to the basket and walks every step again. This time
                // the order is paid with the "A pronto" option and gets registered.
                device.Tap("baskettry_btnRemakeOrder");
                Assert.True(device.Shows("A MINHA ENCOMENDA"));
                device.Tap("basketemail_btnConfirmar");
                Assert.True(device.Shows("3. Entrega"));
                device.Tap("btnContinue");
                Assert.True(device.Shows("4. Pagamento"));
                device.Tap("btnTypeDorrerelCard");
                device.Tap("\"A pronto\"");
                device.Tap("btnContinue");
                Assert.True(device.Shows("foi registada"));
            }
            finally { server.GatewayAccepts(false); }
            device.NoCrash();
        }

        [Fact]
        public void TheLastChosenPaymentMethodIsTheOnePlaced()
        {
            var device = AtPayment("101");
            // When two methods are tapped in turn, the last one must be placed: the card page
            // appears and the reference number of the other method never shows.
            device.Tap("btnTypeMbWay");
            device.Tap("btnTypeCreditCard");
            device.Tap("btnContinue");
            Assert.True(device.Shows("Pagamento com cartão"));
            Assert.DoesNotContain("21212", device.Screen());
            device.NoCrash();
        }

        [Fact]
        public void StoreCardBalanceStaysTickedWhenThePaymentStepOpensAgain()
        {
            var device = AtPayment("101");
            device.Tap("btnEtantoCard");
            device.Type("txtInsertEtantoCard", "9000123456");
            device.Tap("btnInsertEtantoCard");
            // Looking up the store card fills MyApp.EtantoText. The null check keeps the wait from
            // indexing an array that is still unset.
            Assert.True(device.WaitFor(() => MyApp.EtantoText != null && MyApp.EtantoText[0].Contains("15,00 €")));
            device.Check("chkPayWithEtanto");
            // Paying with the card's balance lowers the order total to 12,67 €.
            Assert.True(device.Shows("lblTotalOrder \"12,67 €\""));
            // Leaving for the delivery step and coming back rebuilds the payment step. The total,
            // the ticked box and MyApp.PayWithEtanto must all survive that.
            device.Tap("menuStep3");
            Assert.True(device.Shows("btnAddressTab"));
            device.Tap("btnContinue");
            Assert.True(device.Shows("lblTotalOrder \"12,67 €\""));
            device.Tap("btnEtantoCard");
            Assert.Contains("[x] CheckBox chkPayWithEtanto", device.Screen());
            Assert.True(MyApp.PayWithEtanto);
            device.NoCrash();
        }

        [Fact]
        public void PaymentStepKeepsTheChosenMethodAndOneSetOfCardOptionsAcrossDiscounts()
        {
            var device = AtPayment("101");
            device.Tap("btnTypeMbWay");
            device.Type("txtDiscount", "DESC10");
            device.Tap("btnInsertDiscount");
            // Applying a discount shows lblMessage. The chosen reference method's text must stay,
            // and the card text must not take its place.
            Assert.True(device.Shows("lblMessage"));
            Assert.Contains("Pagamento por referência Multibanco", device.Screen());
            Assert.DoesNotContain("Pagamento com cartão de crédito", device.Screen());
            // Removing the discount restores the code box and hides the message.
            device.Tap("btnRemoveDiscount");
            Assert.True(device.Shows("EditText txtDiscount"));
            Assert.DoesNotContain("lblMessage", device.Screen());
            device.Tap("btnTypeDorrerelCard");
            // After all of this, choosing the store card must list the "A pronto" option on
            // exactly one screen line, so the options are not added again on each rebuild.
            Assert.Equal(1, device.Screen().Split('\n').Count(l => l.Contains("\"A pronto\"")));
            device.NoCrash();
        }

        [Fact]
        public void BasketRowsAreBoundAfreshWhenAViewIsUsedAgain()
        {
            var device = ShopApp.Start();
            // The products are built directly rather than fetched from the server, and the offer
            // is marked IsOffer.
            var product = new Model.Product { Id = "101", Title = "O Segredo do Rio", QuantityToBuy = 2, ProductPrice = new Model.ProductPrice(null) };
            var offer = new Model.Product { Id = "o1", Title = "Saco de compras Dorrerel", QuantityToBuy = 1, IsOffer = true, ProductPrice = new Model.ProductPrice(null) };
            // The regular product is also placed in MyApp.basketProducts under its id.
            MyApp.basketProducts["101"] = product;
            int removes = 0;
            device.Run(() =>
            {
                // The adapter lists the offer first and the product second. Click is counted to
                // see how many handlers one tap reaches.
                var adapter = new BasketProductListAdapter(device.Top, true, true, false) { Children = { offer, product } };
                adapter.Click += (sender, e) => removes++;
                // The view made for the offer at position 0 is passed back as convertView for
                // position 1, twice, the way a list recycles its rows.
                var row = adapter.GetView(0, null, null);
                adapter.GetView(1, row, null);
                adapter.GetView(1, row, null);
                // After rebinding, the row must show the product's remove button and editable
                // quantity and hide the read-only quantity label.
                Assert.Equal(ViewStates.Visible, row.FindViewById(Resource.Id.btnRemove).Visibility);
                Assert.Equal(ViewStates.Visible, row.FindViewById(Resource.Id.TxtQuantity).Visibility);
                Assert.Equal(ViewStates.Gone, row.FindViewById(Resource.Id.lblQuantity).Visibility);
                // One click must raise Click exactly once, even though the row was bound twice;
                // this catches handlers that are attached again on each bind.
                row.FindViewById(Resource.Id.btnRemove).PerformClick();
            });
            Assert.Equal(1, removes);
        }

        [Fact]
        public void BillingAddressIsChosenFromTheAccountsAddresses()
        {
            var device = AtPayment("101");
            device.Tap("tvBillingAddress");
            Assert.True(device.Shows("Morada de faturação"));
            // Every row's radio button has the same id rbtn_address, so the button is looked up
            // inside the row at index 1 of ll_addresses and clicked there.
            device.Run(() => ((ViewGroup)device.Top.Window.DecorView.FindViewById<LinearLayout>(Resource.Id.ll_addresses).GetChildAt(1)).FindViewById<RadioButton>(Resource.Id.rbtn_address).PerformClick());
            device.Tap("btn_continue");
            Assert.True(device.Shows("4. Pagamento"));
            // Two different streets are expected in MyApp.ShippingAddress and MyApp.SendAddress,
            // so choosing the billing address must not overwrite both lists.
            Assert.Equal("Av. da Liberdade 200", MyApp.ShippingAddress.ElementAt(1));
            Assert.Equal("Rua das Flores 10", MyApp.SendAddress.ElementAt(1));
            device.NoCrash();
        }

        [Fact]
        public void StepMenuAndBackReturnToEarlierSteps()
        {
            var device = WithBasket("101");
            LogIn(device, "ana@example.pt", "segredo123");
            Assert.True(device.Shows("3. Entrega"));
            // The step menu returns to the basket. Confirming from there goes straight back to
            // delivery because the user is still logged in, and the device's Back key then returns
            // to the basket.
            device.Tap("menuStep1");
            Assert.True(device.Shows("basketemail_btnConfirmar"));
            device.Tap("basketemail_btnConfirmar");
            Assert.True(device.Shows("3. Entrega"));
            device.Back();
            Assert.True(device.Shows("basketemail_btnConfirmar"));
            device.NoCrash();
        }
    }
}
