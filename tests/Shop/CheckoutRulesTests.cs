/*
 * Checks how the app reads the checkout site loaded in MyApp.browser. It covers which basket step
 * each page maps to, and what SelectDataFromPage collects into static MyApp fields: basket lines,
 * prices, promotions, discount, totals, addresses and card methods. It also covers the payment
 * screen's discount, store card and gift card inputs. Results accumulate in these shared statics,
 * and the "shop" collection keeps other shop tests from running at the same time.
 */
using System.Linq;
using Model.ShoppingBasket;
using pt.dorrerel.mobile;
using StandIn;
using Xunit;

namespace Tests.Shop
{
    [Collection("shop")]
    public class CheckoutRulesTests
    {
        /// <summary>
        /// The checkout pipeline address; each test appends a step name and its arguments.
        /// </summary>
        const string Site = "https://secure.shop.example/OrderPipe/genstep.aspx?pipe=default&step=";

        /// <summary>Loads a page of the site in the app's hidden browser and reads its step.</summary>
        static BasketSteps StepOf(Device device, string url)
        {
            // The handler removes itself on its first Loaded event. Without that, handlers would
            // pile up across calls and later loads would set flags nobody waits on.
            bool loaded = false;
            System.EventHandler done = null;
            done = (s, e) => { MyApp.webViewClient.Loaded -= done; loaded = true; };
            // Subscribing before LoadUrl means a page that finishes quickly still raises the flag.
            device.Run(() => { MyApp.webViewClient.Loaded += done; MyApp.browser.LoadUrl(url); });
            Assert.True(device.WaitFor(() => loaded));
            // Waits for DeterminateCurrentStep, so the BasketStep that is returned reflects the
            // page just loaded.
            Util.DeterminateCurrentStep().Wait();
            return MyApp.BasketStep;
        }

        [Fact]
        public void EachPageOfTheSiteIsItsStep()
        {
            var device = ShopApp.Start();
            // The basket maps to Step1. Shipping, password and login pages map to Step2, and
            // submitting the login form by script maps to Step3. Payment maps to Step4, and
            // billing maps to BillingAddress.
            Assert.Equal(BasketSteps.Step1, StepOf(device, Site + "DisplayBasket&add=101"));
            Assert.Equal(BasketSteps.Step2, StepOf(device, Site + "DisplayShipping"));
            Assert.Equal(BasketSteps.Step2, StepOf(device, "https://secure.shop.example/Account/Logon/GetPassword.aspx"));
            Assert.Equal(BasketSteps.Step2, StepOf(device, Site + "DisplayLogin"));
            Assert.Equal(BasketSteps.Step3, StepOf(device, "javascript:$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtEmail').val('ana@example.pt');$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtPassword').val('segredo123');$('#OPControl1_ctl00_LoginControlSlot_ctl00_btnPoursuivre').click()"));
            Assert.Equal(BasketSteps.Step4, StepOf(device, Site + "DisplayPayment"));
            Assert.Equal(BasketSteps.BillingAddress, StepOf(device, Site + "DisplayBilling"));
        }

        [Fact]
        public void PageDataFillsTheBasketAndThePaymentStep()
        {
            var device = ShopApp.Start();
            // Adding 104, 101 and 104 again leaves two basket keys in first-added order, with 104
            // at quantity 2. The script then submits a discount code.
            StepOf(device, Site + "DisplayBasket&add=104");
            StepOf(device, Site + "DisplayBasket&add=101");
            StepOf(device, Site + "DisplayBasket&add=104");
            StepOf(device, "javascript:$('#OPControl1_ctl00_SlotBasket_ctl00_OPSlotContainer3_ctl01_txtAdvCode').val('DESC10');$('#OPControl1_ctl00_SlotBasket_ctl00_OPSlotContainer3_ctl01_btnSubmit').click()");
            Util.SelectDataFromPage().Wait();
            Assert.Equal(new[] { "104", "101" }, MyApp.basketProducts.Keys);
            Assert.Equal(2, MyApp.basketProducts["104"].QuantityToBuy);
            // The line totals are 44,12 € for two units of 104 and 24,17 € for 101. Subtracting
            // the -6,83 € discount from their sum of 68,29 gives 61,46.
            Assert.Equal(new[] { "44,12 €", "24,17 €" }, MyApp.newPrices.Take(2));
            Assert.Equal("Saco de compras Dorrerel", Assert.Single(MyApp.basketPromo).Title);
            Assert.Equal("DESC10", MyApp.DiscountCode);
            Assert.Equal("-6,83 €", Assert.Single(MyApp.PriceInfo).Price);
            // simpleOrderPrice carries a non-breaking space before the euro sign, unlike
            // OrderPrice.
            Assert.Equal("61,46\u00a0€", MyApp.simpleOrderPrice);
            Assert.Equal("64,96 €", MyApp.OrderPrice);

            StepOf(device, Site + "DisplayLogin");
            StepOf(device, "javascript:$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtEmail').val('ana@example.pt');$('#OPControl1_ctl00_LoginControlSlot_ctl00_txtPassword').val('segredo123');$('#OPControl1_ctl00_LoginControlSlot_ctl00_btnPoursuivre').click()");
            Assert.Equal(BasketSteps.Step4, StepOf(device, Site + "DisplayPayment"));
            Util.SelectDataFromPage().Wait();
            // Addresses are read as lines with markup kept. The shipping address ends with the tax
            // number, two store-card methods are read, and the gift card id stays empty.
            Assert.Equal(new[] { "<b>Casa</b>", "Rua das Flores 10", "1200-194 Lisboa" }, MyApp.SendAddress);
            Assert.Equal("NIF 123456789", MyApp.ShippingAddress.Last());
            Assert.Equal(new[] { "A pronto", "Em 3 prestações sem juros" }, MyApp.DorrerelCardMethods);
            Assert.True(MyApp.HasDorrerelCard);
            Assert.Equal("", MyApp.GiftCardId);
        }

        [Fact]
        public void PaymentStepTakesADiscountTheStoreCardAndAGiftCard()
        {
            // Reaches the payment screen with products 101 and 104, where the total is 49,73 €.
            var device = CheckoutTests.AtPayment("101", "104");
            Assert.True(device.Shows("lblTotalOrder \"49,73 €\""));

            // The code MENOS5 lowers the total by 5, from 49,73 € to 44,73 €.
            device.Type("txtDiscount", "MENOS5");
            device.Tap("btnInsertDiscount");
            Assert.True(device.Shows("lblTotalOrder \"44,73 €\""));
            device.Tap("btnEtantoCard");
            device.Type("txtInsertEtantoCard", "0000");
            device.Tap("btnInsertEtantoCard");
            // The card check answers asynchronously, so the test waits for the toast that reports
            // an unknown card.
            Assert.True(device.WaitFor(() => DeviceLog.All.Contains("toast: O cartão Dorrerel indicado não existe.")));
            device.Type("txtInsertEtantoCard", "9000123456");
            device.Tap("btnInsertEtantoCard");
            // A known card fills EtantoText, whose first line gives the card's balance.
            Assert.True(device.WaitFor(() => MyApp.EtantoText != null && MyApp.EtantoText[0] == "Saldo do cartão 9000123456: 15,00 €"));
            // The gift card number is typed into four fields, followed by its PIN. After it is
            // applied the total falls from 44,73 € to 24,73 €.
            device.Type("txtGiftCardDorrerel00", "1111");
            device.Type("txtGiftCardDorrerel01", "2222");
            device.Type("txtGiftCardDorrerel02", "3333");
            device.Type("txtGiftCardDorrerel03", "4444");
            device.Type("txtGiftCardDorrerelPin", "1234");
            device.Tap("btnInsertGiftCard");
            Assert.True(device.Shows("lblTotalOrder \"24,73 €\""));
            device.NoCrash();
        }
    }
}
