using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Model;
using Model.ShoppingBasket;
using Newtonsoft.Json.Linq;

namespace pt.dorrerel.mobile
{
	/// <summary>
	/// The bridge to the shop's checkout pages in MyApp.browser: it reads the page now loaded
	/// (with the page's jQuery) and hands the values back through the "cSharp" interface.
	/// </summary>
	public static partial class Util
	{
		private static int requests;

		/// <summary>
		/// The value of a JavaScript expression on the page now loaded, as text ("" for undefined
		/// or null, "" after 20 s without an answer). The page itself is left as it is.
		/// </summary>
		public static async Task<string> EvaluateJavascript(string jsExpression)
		{
			var callback = (CustomJavascriptInterface)MyApp.browserCallback;
			string id = Interlocked.Increment(ref requests).ToString(CultureInfo.InvariantCulture);
			Task<string> answer = callback.Expect(id);
			string script = "javascript:(function(){var v;try{v=(" + jsExpression + ");}catch(e){v='';}"
				+ "cSharp.result('" + id + "',v===undefined||v===null?'':String(v));})();void(0);";
			MyApp.browser.Post(() => MyApp.browser.LoadUrl(script));
			if (await Task.WhenAny(answer, Task.Delay(20000)).ConfigureAwait(false) == answer)
				return answer.Result;
			callback.Forget(id);
			return string.Empty;
		}

		/// <summary>
		/// The step the loaded page is at, by the elements that step's screen works with. Any other
		/// page (an account page, say) shows the basket.
		/// </summary>
		private const string StepScript =
			"$('#Password_tbEmail').length ? 'Step2'"
			+ " : $('#OPControl1_ctl00_LoginControlSlot_ctl00_txtEmail').length ? 'Step2'"
			+ " : $('#OPControl1_ctl00_NewAccountSlot_ctl00_btnValidate').length ? 'NewAccount'"
			+ " : $('#addressManager_shippingAdressControlManager_adressForm_btnNextButton').length ? 'NewAddress'"
			+ " : $('#addressManager_btnChoixAddressPostal').length ? 'Step3'"
			+ " : $('#billingAdressManager_btnChoixAddressPostal').length ? 'BillingAddress'"
			+ " : $('input[name=\"OPControl1$ctl00$MainPaymentSlot\"]').length ? 'Step4'"
			+ " : $('#ccvPaymentForm').length ? 'CCVPay'"
			+ " : $('#orderEntity').length ? 'ModTransfer'"
			+ " : $('#payAccepted').length ? 'PayAccepted'"
			+ " : $('#payRefused').length ? 'PayNotAccepted'"
			+ " : 'Step1'";

		public static async Task DeterminateCurrentStep()
		{
			string step = await EvaluateJavascript(StepScript).ConfigureAwait(false);
			BasketSteps value;
			MyApp.BasketStep = Enum.TryParse(step, out value) ? value : BasketSteps.Step1;
		}

		/// <summary>
		/// Everything the checkout screens show, read from the loaded page as one JSON text.
		/// </summary>
		private const string PageScript = @"JSON.stringify({
lines: $('tr.basketLine').map(function(i,r){ r=$(r); return {id: r.attr('data-product'), title: r.find('.title').text(), qty: r.find('input[id$=""_TxtQuantity_'+i+'""]').val() || r.find('.qty').text(), price: r.find('.price').text(), availability: r.find('.availability').text()}; }).get(),
offers: $('tr.offerLine').map(function(i,r){ r=$(r); return {title: r.find('.title').text(), price: r.find('.price').text(), availability: r.find('.availability').text()}; }).get(),
simpleOrderPrice: $('#simpleOrderPrice').text(), expedition: $('#expeditionPrice').text(), orderPrice: $('#orderPrice').text(),
discountCode: $('#appliedDiscountCode').text(),
priceInfo: $('tr.priceInfo').map(function(i,r){ r=$(r); return {name: r.find('.name').text(), price: r.find('.price').text()}; }).get(),
shopMode: $('#addressManager_rbAdressSelector_0').is(':checked'),
addresses: $('input.addressRadio').map(function(i,r){ r=$(r); return {id: r.attr('id'), name: r.attr('data-name'), address: r.attr('data-address'), checked: r.is(':checked')}; }).get(),
modes: $('input.modeRadio').map(function(i,r){ r=$(r); return {id: r.attr('id'), checked: r.is(':checked'), name: r.attr('data-name'), price: r.attr('data-price')}; }).get(),
shopInfo: $('#shopInfo li').map(function(i,r){ return $(r).text(); }).get(),
shopName: $('#addressManager_magasinSearchAddressManager_shippingStoreAddressControl_ddlCities option:selected').text(),
wrap: $('#addressManager_shippingModeControl_OPSlotContainer1_ctl00_Wrap_WrapCheckBox').is(':checked'),
message: $('#addressManager_shippingModeControl_OPSlotContainer1_ctl01_MessageText').val(),
sendAddress: $('#sendAddress li').map(function(i,r){ return $(r).html(); }).get(),
shippingAddress: $('#shippingAddress li').map(function(i,r){ return $(r).html(); }).get(),
giftCardId: $('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_Radio1_0').length ? $('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_Radio1_0').val() : '',
giftReduceAmount: $('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl06_ExistingCodesRepeater_Amount_0').val(),
hasDorrerelCard: $('input[name=""OPControl1$ctl00$MainPaymentSlot""][value=DorrerelCardCetelem]').length > 0,
etanto: $('#etantoText p').map(function(i,r){ return $(r).text(); }).get(),
payWithEtanto: $('#OPControl1_ctl00_PersonnalAdvantagesSlot_ctl04_ccvaccount_CheckCCV').is(':checked'),
cardMethods: $('input[id^=""OPControl1_ctl00_MainPaymentSlot_ctl04_creditList_Repeater1_GlobalRadioButton1_""]').map(function(i,r){ return $('label[for=""'+r.id+'""]').text(); }).get(),
loginError: $('#OPControl1_ctl00_LoginControlSlot_ctl00_lblError').text(),
order: {number: $('#orderNumber').text(), entity: $('#orderEntity').text(), reference: $('#orderReference').text(), price: $('#orderAmount').text()}
})";

		/// <summary>
		/// Reads the loaded page into MyApp: the basket (in the page's line order), totals,
		/// discount, delivery addresses and modes or the pick-up shop, payment options and the
		/// order's data, as far as the page has them.
		/// </summary>
		public static async Task SelectDataFromPage()
		{
			string json = await EvaluateJavascript(PageScript).ConfigureAwait(false);
			if (string.IsNullOrEmpty(json))
				return;
			JObject page = JObject.Parse(json);

			if (MyApp.BasketStep == BasketSteps.Step1 || ((JArray)page["lines"]).Count > 0)
			{
				var products = new Dictionary<string, Product>();
				var prices = new List<string>();
				foreach (JToken line in page["lines"])
				{
					string id = (string)line["id"];
					// A new line object: the product added from its screen may be shared with the
					// loaders' cache, so it is not changed.
					Product known;
					MyApp.basketProducts.TryGetValue(id, out known);
					var product = new Product { Id = id, EAN = known == null ? null : known.EAN, Medias = known == null ? null : known.Medias };
					product.Title = (string)line["title"];
					int qty;
					product.QuantityToBuy = int.TryParse((string)line["qty"], out qty) ? qty : 1;
					product.ProductPrice = Price((string)line["price"], (string)line["availability"]);
					products[id] = product;
					prices.Add((string)line["price"]);
				}
				MyApp.basketProducts = products;
				MyApp.basketPromo = page["offers"].Select(o =>
				{
					prices.Add((string)o["price"]);
					return new Product { IsOffer = true, Title = (string)o["title"], ProductPrice = Price((string)o["price"], (string)o["availability"]) };
				}).ToList();
				MyApp.newPrices = prices;
			}

			MyApp.simpleOrderPrice = (string)page["simpleOrderPrice"];
			MyApp.ExpeditionPrice = (string)page["expedition"];
			MyApp.OrderPrice = (string)page["orderPrice"];
			MyApp.DiscountCode = (string)page["discountCode"];
			MyApp.PriceInfo = page["priceInfo"].Select(p => new Model.ShoppingBasket.PriceInfo((string)p["name"], (string)p["price"])).ToList();

			var addresses = page["addresses"].Select(a => new BasketAddress { Id = (string)a["id"], Name = (string)a["name"], Address = (string)a["address"], IsChecked = (bool)a["checked"] }).ToList();
			bool shopMode = (bool)page["shopMode"];
			MyApp.Addresses = shopMode ? null : addresses;
			MyApp.Modes = page["modes"].Select(m => new BasketSendMode((string)m["id"], (bool)m["checked"], (string)m["name"], (string)m["price"])).ToList();
			MyApp.ShopInfo = page["shopInfo"].Select(s => (string)s).ToList();
			MyApp.ShopName = (string)page["shopName"];
			MyApp.WrapOrder = (bool)page["wrap"];
			MyApp.AppendMessage = (string)page["message"];

			MyApp.SendAddress = page["sendAddress"].Select(s => (string)s).ToList();
			List<string> shipping = page["shippingAddress"].Select(s => (string)s).ToList();
			MyApp.ShippingAddress = shipping.Count > 0 ? shipping : null;
			MyApp.GiftCardId = (string)page["giftCardId"];
			MyApp.GiftReduceAmount = (string)page["giftReduceAmount"];
			MyApp.HasDorrerelCard = (bool)page["hasDorrerelCard"];
			string[] etanto = page["etanto"].Select(s => (string)s).ToArray();
			MyApp.EtantoText = etanto.Length > 0 ? etanto : null;
			MyApp.PayWithEtanto = (bool)page["payWithEtanto"];
			MyApp.DorrerelCardMethods = page["cardMethods"].Select(s => (string)s).ToList();

			string loginError = (string)page["loginError"];
			if (!string.IsNullOrEmpty(loginError))
				MyApp.browser.Post(() => CreateToast(MyApp.browser.Context, loginError, Android.Widget.ToastLength.Long).Show());

			JToken order = page["order"];
			MyApp.OrderInfo = new OrderInfo((string)order["number"], (string)order["entity"], (string)order["reference"], (string)order["price"]);
			MyApp.OrderReference = (string)order["number"];
		}

		/// <summary>
		/// A basket line's price: the page shows it as "12,50 €".
		/// </summary>
		private static ProductPrice Price(string text, string availability)
		{
			double price;
			double.TryParse(new string((text ?? string.Empty).Where(c => char.IsDigit(c) || c == ',').ToArray()).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out price);
			return new ProductPrice(new InfosPrice { StandardPrice = price, DorrerelOffer = new Offer { Price = price, Availability = availability ?? string.Empty, Type = "dorrerel" } });
		}

		private const string AddressFormPrefix = "#addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_";

		private const string AddressScript = @"JSON.stringify({
female: $('" + AddressFormPrefix + @"gender_rbGender_0').is(':checked'),
address: $('" + AddressFormPrefix + @"address_txtAdress').val(),
zip1: $('" + AddressFormPrefix + @"zipcode_txtZipCodePt1').val(), zip2: $('" + AddressFormPrefix + @"zipcode_txtZipCodePt2').val(),
city: $('" + AddressFormPrefix + @"city_txtVille').val(), mobile: $('" + AddressFormPrefix + @"phone_txtNumMobile').val(),
phone: $('" + AddressFormPrefix + @"phone_txtNumFixe').val(), nif: $('" + AddressFormPrefix + @"fiscalnumber_txtTaxIdNumber').val(),
alias: $('" + AddressFormPrefix + @"addressname_txtAdressName').val(), country: $('" + AddressFormPrefix + @"country_CountryId option:selected').text()
})";

		/// <summary>
		/// Reads the address form of the loaded page into MyApp.UserAddress.
		/// </summary>
		public static async Task SelectShippingAddressData()
		{
			string json = await EvaluateJavascript(AddressScript).ConfigureAwait(false);
			if (string.IsNullOrEmpty(json))
				return;
			JObject form = JObject.Parse(json);
			MyApp.UserAddress = new DorrerelAddress
			{
				Gender = (bool)form["female"] ? "femenino" : "masculino",
				Address = (string)form["address"],
				PostalCodePart1 = (string)form["zip1"],
				PostalCodePart2 = (string)form["zip2"],
				Locale = (string)form["city"],
				CellPhone = (string)form["mobile"],
				Phone = (string)form["phone"],
				ContributorNumber = (string)form["nif"],
				AddressName = (string)form["alias"],
				CountryName = (string)form["country"]
			};
		}

		/// <summary>
		/// Empties the app's copy of the basket once an order has ended, so the basket shows 0.
		/// With keepOrder (a refused payment) the order's reference stays for the screen that
		/// offers to remake it; otherwise the order's data go too.
		/// </summary>
		public static void ClearBasketData(Context ctx, bool keepOrder)
		{
			MyApp.basketProducts.Clear();
			MyApp.basketPromo.Clear();
			MyApp.newPrices = null;
			MyApp.PriceInfo = null;
			MyApp.simpleOrderPrice = string.Empty;
			MyApp.ExpeditionPrice = string.Empty;
			MyApp.OrderPrice = string.Empty;
			MyApp.DiscountCode = string.Empty;
			if (!keepOrder)
			{
				MyApp.OrderInfo = null;
				MyApp.OrderReference = null;
			}
		}
	}
}
