// Replacement of the shop's checkout site: its pages (the OrderPipe steps, password recovery and
// the card gateway) with the element ids the app's scripts use, and forms that
// post back as those scripts expect. Each page includes jQuery 1.12 with jQuery Migrate 1.x (the
// jQuery those scripts were written for, where attr('checked', ...) checks an input), served from npm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public static class CheckoutPages
    {
        const string Basket = "OPControl1_ctl00_SlotBasket_ctl00_";
        const string Line = Basket + "BasketLineRepeater_DisplayBasketLine1_";
        const string Code = Basket + "OPSlotContainer3_ctl01_";
        const string Login = "OPControl1_ctl00_LoginControlSlot_ctl00_";
        const string Register = "OPControl1_ctl00_RegistrationSteamRollPlaceHolder_ctl00_";
        const string NewAccount = "OPControl1_ctl00_NewAccountSlot_ctl00_";
        const string Store = "addressManager_magasinSearchAddressManager_shippingStoreAddressControl_";
        const string Mode = "addressManager_shippingModeControl_OPSlotContainer1_";
        const string Form = "addressManager_shippingAdressControlManager_adressForm_CurrentAddressContainer_";
        const string Advantages = "OPControl1_ctl00_PersonnalAdvantagesSlot_";
        const string Payment = "OPControl1_ctl00_MainPaymentSlot_";
        const string Continue = "OPControl1_ctl00_BtnContinueCommand";

        static string E(object text) { return WebUtility.HtmlEncode(Convert.ToString(text, CultureInfo.InvariantCulture)); }

        static string Step(string step) { return "/OrderPipe/genstep.aspx?step=" + step + "&pipe=default"; }

        static IResult Page(string title, string body)
        {
            return Results.Content("<!DOCTYPE html><html><head><meta charset='utf-8'><title>" + E(title) + "</title><script src='/scripts/jquery.js'></script><script src='/scripts/jquery-migrate.js'></script></head><body>"
                + "<div class='bc'><a href='" + Step("DisplayBasket") + "'>Cesto</a> <a href='" + Step("DisplayLogin") + "'>Identificação</a> <a href='" + Step("DisplayShipping") + "'>Entrega</a></div>"
                + "<h1>" + E(title) + "</h1>" + body + "</body></html>", "text/html; charset=utf-8");
        }

        static string Post(string step, string body)
        {
            return "<form method='post' action='" + Step(step) + "'>" + body + "</form>";
        }

        static string Submit(string id, string text) { return "<input type='submit' id='" + id + "' name='" + id + "' value='" + E(text) + "'/>"; }

        static string Input(string id, string value = "", string extra = "") { return "<input type='text' id='" + id + "' name='" + id + "' value='" + E(value) + "' " + extra + "/>"; }

        static string Radio(string id, string name, string value, bool on, string extra = "")
        {
            return "<input type='radio' id='" + id + "' name='" + name + "' value='" + E(value) + "'" + (on ? " checked='checked'" : "") + " " + extra + "/>";
        }

        static string Check(string id, bool on, string extra = "")
        {
            return "<input type='checkbox' id='" + id + "' name='" + id + "'" + (on ? " checked='checked'" : "") + " " + extra + "/>";
        }

        // As an auto-postback input of the shop's site, the form posts back after the click's
        // default action, so it carries the input's new state however the click was raised.
        const string Resubmit = "onclick='setTimeout(() => this.form.submit(), 0)'";

        static Visitor VisitorOf(HttpContext c, Checkout checkout)
        {
            string id = c.Request.Cookies["ASP.NET_SessionId"];
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString("N");
                c.Response.Cookies.Append("ASP.NET_SessionId", id);
            }
            return checkout.Visitor(id);
        }

        static string Take(Visitor v)
        {
            string error = v.Error;
            v.Error = "";
            return error;
        }

        static string Totals(Checkout checkout, Visitor v)
        {
            decimal goods = checkout.Subtotal(v) - checkout.DiscountValue(v);
            return "<p>Artigos <span id='simpleOrderPrice'>" + E(Checkout.Euros(goods, true)) + "</span></p>"
                + "<p>Portes <span id='expeditionPrice'>" + E(Checkout.Euros(checkout.Shipping(v) + checkout.WrapPrice(v))) + "</span></p>"
                + "<p>Total <span id='orderPrice'>" + E(Checkout.Euros(checkout.Total(v))) + "</span></p>";
        }

        static string Lines(Checkout checkout, Visitor v, bool editable)
        {
            var sb = new StringBuilder("<table id='firstTable'>");
            for (int i = 0; i < v.Basket.Count; i++)
            {
                var p = checkout.Product(v.Basket[i].Key);
                sb.Append("<tr class='basketLine' data-product='" + E(p["id"]) + "'><td class='title'>" + E(p["title"]) + "</td><td class='availability'>" + E(p["availability"]) + "</td><td>"
                    + (editable ? Input(Line + i + "_TxtQuantity_" + i, v.Basket[i].Value.ToString(), "onblur='this.form.submit()'") : "<span class='qty'>" + v.Basket[i].Value + "</span>")
                    + "</td><td class='price'>" + E(Checkout.Euros(Checkout.Price(p) * v.Basket[i].Value)) + "</td><td>"
                    + (editable ? "<a id='" + Line + i + "_BtnDelete_" + i + "' href='" + Step("DisplayBasket") + "&remove=" + i + "'>Remover</a>" : "") + "</td></tr>");
            }
            foreach (var o in checkout.Offers(v))
                sb.Append("<tr class='offerLine'><td class='title'>" + E(o["title"]) + "</td><td class='availability'>Disponível</td><td class='price'>" + E(Checkout.Euros((decimal)(double)o["price"])) + "</td></tr>");
            if (checkout.DiscountValue(v) > 0)
                sb.Append("<tr class='priceInfo'><td class='name'>Vale " + E(v.Discount) + "</td><td class='price'>-" + E(Checkout.Euros(checkout.DiscountValue(v))) + "</td></tr>");
            sb.Append("<tr><td class='lastColpdg'><span>" + E(editable ? Take(v) : "") + "</span></td></tr></table>");
            sb.Append("<span id='appliedDiscountCode'>" + E(checkout.DiscountValue(v) > 0 ? v.Discount : "") + "</span>");
            return sb.ToString();
        }

        public static void Map(WebApplication app, Checkout checkout)
        {
            foreach (var name in new[] { "jquery", "jquery-migrate" })
                app.MapGet("/scripts/" + name + ".js", () => Results.File(Path.Combine(AppContext.BaseDirectory, "node_modules", name, "dist", name + ".min.js"), "application/javascript"));
            app.MapPost("/test/gateway", (HttpRequest r) => { checkout.GatewayAccepts = r.Query["accept"] == "true"; return Results.Ok(); });

            app.MapGet("/OrderPipe/genstep.aspx", (HttpContext c) => Show(c, checkout));
            app.MapPost("/OrderPipe/genstep.aspx", async (HttpContext c, HttpRequest r) => Handle(c, checkout, await r.ReadFormAsync()));

            app.MapGet("/Account/Logon/GetPassword.aspx", (HttpContext c) => PasswordPage(""));
            app.MapPost("/Account/Logon/GetPassword.aspx", async (HttpRequest r) =>
            {
                var form = await r.ReadFormAsync();
                var account = checkout.Account(form["Password_tbEmail"]);
                if (account == null)
                    return PasswordPage("<span id='Password_valCheckUser'>Não existe nenhuma conta com esse email.</span>");
                return Page("Palavra-passe", "<p id='passwordSent'>Enviámos para " + E(account["email"]) + " as instruções para criar uma nova palavra-passe.</p>");
            });

            app.MapGet("/Gateway/Pay.aspx", (HttpContext c) => Page("Pagamento com cartão",
                "<form id='ccvPaymentForm' method='post' action='/Gateway/Pay.aspx'><p>Encomenda " + E(VisitorOf(c, checkout).Order?["number"]) + " - "
                + E(VisitorOf(c, checkout).Order?["total"]) + "</p>" + Input("cardNumber") + Input("cardExpiry") + Input("cardCvv") + Submit("ccvSubmit", "Pagar") + "</form>"));
            app.MapPost("/Gateway/Pay.aspx", (HttpContext c) =>
            {
                var v = VisitorOf(c, checkout);
                checkout.Close(v, checkout.GatewayAccepts);
                return Results.Redirect(Step("OrderResult"));
            });
        }

        static IResult PasswordPage(string error)
        {
            return Page("Recuperar palavra-passe", "<form method='post' action='/Account/Logon/GetPassword.aspx'>" + error
                + Input("Password_tbEmail") + Submit("Password_btnPoursuivre", "Continuar") + "</form>");
        }

        static IResult Show(HttpContext c, Checkout checkout)
        {
            var v = VisitorOf(c, checkout);
            string step = c.Request.Query["step"];
            switch (step)
            {
                case "DisplayBasket":
                    if (!string.IsNullOrEmpty(c.Request.Query["add"]))
                    {
                        checkout.Add(v, c.Request.Query["add"]);
                        return Results.Redirect(Step("DisplayBasket"));
                    }
                    int remove;
                    if (int.TryParse(c.Request.Query["remove"], out remove))
                    {
                        checkout.SetQuantity(v, remove, 0);
                        return Results.Redirect(Step("DisplayBasket"));
                    }
                    return Page("Cesto", Post("DisplayBasket", Lines(checkout, v, true)
                        + "<div>" + Input(Code + "txtAdvCode") + Submit(Code + "btnSubmit", "Aplicar") + Submit(Code + "Remove", "Remover vale") + "</div>"
                        + Totals(checkout, v) + Submit(Continue, "Continuar")));
                case "DisplayLogin":
                    string error = Take(v);
                    return Page("Identificação", Post("DisplayLogin",
                        "<h2>Já sou cliente</h2><span id='" + Login + "lblError'>" + E(error == "exists" || error == "ping" ? "" : error) + "</span>" + Input(Login + "txtEmail") + "<input type='password' id='" + Login + "txtPassword' name='" + Login + "txtPassword'/>" + Submit(Login + "btnPoursuivre", "Entrar")
                        + "<h2>Novo cliente</h2>" + Input(Register + "txtEmail") + "<input type='password' id='" + Register + "txtPassword1' name='" + Register + "txtPassword1'/><input type='password' id='" + Register + "txtPassword2' name='" + Register + "txtPassword2'/>"
                        + Check(Register + "chkacceptCGV", false) + "<span id='" + Register + "valEmailExists' style='display:" + (error == "exists" ? "inline" : "none") + "'>Este email já está registado.</span>"
                        + "<span id='" + Register + "valEmailPing' style='display:" + (error == "ping" ? "inline" : "none") + "'>O servidor de email não responde.</span>" + Check(Register + "ckMailIsValid", false)
                        + Submit(Register + "lnkBtnValidate", "Criar conta")));
                case "NewAccount":
                    return Page("Os seus dados", Post("NewAccount", Input(NewAccount + "txtFirstName") + Input(NewAccount + "txtLastName") + Input(NewAccount + "txtPhone") + Submit(NewAccount + "btnValidate", "Continuar")));
                case "DisplayShipping":
                    if (v.Account == null)
                        return Results.Redirect(Step("DisplayLogin"));
                    if (!v.ShopMode && !checkout.Addresses(v).Any())
                        return Results.Redirect(Step("DisplayNewAddress"));
                    if (checkout.Address(v, v.AddressId) == null)
                        v.AddressId = (string)checkout.Addresses(v).FirstOrDefault()?["id"];
                    return Page("Entrega", Post("DisplayShipping", Delivery(checkout, v)));
                case "DisplayNewAddress":
                    return Page("Nova morada", Post("DisplayNewAddress", AddressForm(checkout, v)));
                case "DisplayBilling":
                    return Page("Morada de faturação", Post("DisplayBilling",
                        string.Concat(checkout.Addresses(v).Select(a => AddressRadio(checkout, a, "billing", a["id"].ToString() == (v.BillingAddressId ?? v.AddressId), ""))) + Submit("billingAdressManager_btnChoixAddressPostal", "Continuar")));
                case "DisplayPayment":
                    return Page("Pagamento", Post("DisplayPayment", PaymentPage(checkout, v)));
                case "OrderResult":
                    return OrderResult(v);
            }
            return Results.Redirect(Step("DisplayBasket"));
        }

        /// <summary>An address's postal code (one line, or the two parts of a Portuguese one), city, and country when it isn't Portugal.</summary>
        static string Place(Checkout checkout, JsonObject a)
        {
            string place = ((string)a["zip2"] == "" ? a["zip1"] : a["zip1"] + "-" + a["zip2"]) + " " + a["city"];
            int country = (int)a["country"];
            return country == 1 ? place : place + ", " + checkout.Data["countries"].AsArray().First(c => (int)c["id"] == country)["name"];
        }

        static string AddressRadio(Checkout checkout, JsonObject a, string group, bool on, string extra)
        {
            string text = a["address"] + ", " + Place(checkout, a);
            return "<p>" + Radio((string)a["id"], group, (string)a["id"], on, "class='addressRadio' data-name='" + E(a["alias"]) + "' data-address='" + E(text) + "' " + extra) + E(a["alias"]) + "</p>";
        }

        static string Delivery(Checkout checkout, Visitor v)
        {
            var sb = new StringBuilder();
            sb.Append(Radio("addressManager_rbAdressSelector_0", "addressManager$rbAdressSelector", "shop", v.ShopMode, Resubmit) + "Levantar na loja ");
            sb.Append(Radio("addressManager_rbAdressSelector_1", "addressManager$rbAdressSelector", "home", !v.ShopMode, Resubmit) + "Entrega em casa");
            if (v.ShopMode)
            {
                var shop = checkout.PickupShop(v.ShopCity);
                sb.Append("<select id='" + Store + "ddlCities' name='" + Store + "ddlCities' onchange='this.form.submit()'>");
                foreach (var s in checkout.Data["pickup"].AsArray())
                    sb.Append("<option value='" + s["id"] + "'" + ((int)s["id"] == v.ShopCity ? " selected='selected'" : "") + ">" + E(s["city"]) + "</option>");
                sb.Append("</select><ul id='shopInfo'><li>" + E(shop["shop"]) + "</li><li>" + E(shop["address"]) + "</li></ul>");
                sb.Append(Check(Store + "ckAnotherPersonPickUp", v.AnotherPerson) + "Outra pessoa levanta");
                sb.Append(Radio("genderF", "addressManager$magasinSearchAddressManager$shippingStoreAddressControl$rbGenderAnotherPerson", "F", false));
                sb.Append(Radio("genderM", "addressManager$magasinSearchAddressManager$shippingStoreAddressControl$rbGenderAnotherPerson", "M", false));
                sb.Append(Input(Store + "txtLastname") + Input(Store + "txtFirstname"));
            }
            else
            {
                foreach (var a in checkout.Addresses(v))
                    sb.Append(AddressRadio(checkout, a, "address", (string)a["id"] == v.AddressId, Resubmit));
                foreach (var m in checkout.Data["modes"].AsArray())
                    sb.Append("<p>" + Radio("mode_" + m["id"], "mode", (string)m["id"], (string)m["id"] == v.ModeId, "class='modeRadio' data-name='" + E(m["name"]) + "' data-price='" + E(Checkout.Euros((decimal)(double)m["price"])) + "' " + Resubmit) + E(m["name"]) + "</p>");
            }
            sb.Append(Check(Mode + "ctl00_Wrap_WrapCheckBox", v.Wrap, Resubmit) + "Embrulho para oferta");
            sb.Append("<textarea id='" + Mode + "ctl01_MessageText' name='" + Mode + "ctl01_MessageText'>" + E(v.Message) + "</textarea>");
            sb.Append(Lines(checkout, v, false) + Totals(checkout, v) + Submit("addressManager_btnChoixAddressPostal", "Continuar"));
            return sb.ToString();
        }

        /// <summary>
        /// The new address form: continental Portugal with its two-part postal code, or another
        /// country, chosen from the list, with a one-line code; the radios and the list post back.
        /// </summary>
        static string AddressForm(Checkout checkout, Visitor v)
        {
            return Radio(Form + "gender_rbGender_0", "addressManager$shippingAdressControlManager$adressForm$CurrentAddressContainer$gender$rbGender", "F", false)
                + Radio(Form + "gender_rbGender_1", "addressManager$shippingAdressControlManager$adressForm$CurrentAddressContainer$gender$rbGender", "M", false)
                + Input(Form + "name_txtFirstName", (string)v.Account?["firstName"] ?? "") + Input(Form + "name_txtLastname", (string)v.Account?["lastName"] ?? "")
                + Input(Form + "addressname_txtAdressName") + Input(Form + "address_txtAdress")
                + Radio(Form + "country_rbCountries_0", "country", "pt", !v.OtherCountry, Resubmit) + Radio(Form + "country_rbCountries_1", "country", "other", v.OtherCountry, Resubmit)
                + "<select id='" + Form + "country_CountryId' name='" + Form + "country_CountryId' onchange='this.form.submit()'>"
                + (v.OtherCountry ? string.Concat(checkout.Data["countries"].AsArray().Select(c => "<option value='" + c["id"] + "'" + ((int)c["id"] == v.CountryId ? " selected='selected'" : "") + ">" + E(c["name"]) + "</option>")) : "<option value='1'>Portugal</option>")
                + "</select>" + (v.OtherCountry ? Input(Form + "zipcode_txtPostalCode") : Input(Form + "zipcode_txtZipCodePt1") + Input(Form + "zipcode_txtZipCodePt2"))
                + "<span id='" + Form + "zipcode_regexZipCodePT1' style='display:" + (Take(v) == "zip" ? "inline" : "none") + "'>Código postal inválido</span>"
                + Input(Form + "city_txtVille") + Input(Form + "phone_txtNumMobile") + Input(Form + "phone_txtNumFixe") + Input(Form + "fiscalnumber_txtTaxIdNumber")
                + Submit("addressManager_shippingAdressControlManager_adressForm_btnNextButton", "Continuar");
        }

        static string PaymentPage(Checkout checkout, Visitor v)
        {
            var address = checkout.Address(v, v.AddressId);
            var billing = checkout.Address(v, v.BillingAddressId ?? v.AddressId);
            var sb = new StringBuilder(Lines(checkout, v, false));
            sb.Append("<div class='block block_gris'><div class='header'>Entrega <a id='OPControl1_ctl00_OPSlotContainer2_ctl00_OPLink4' href='" + Step("DisplayShipping") + "'>Alterar</a></div><ul id='sendAddress'>");
            if (v.ShopMode)
                sb.Append(string.Concat(checkout.PickupShop(v.ShopCity).Where(p => p.Key != "id" && p.Key != "city").Select(p => "<li>" + E(p.Value) + "</li>")));
            else if (address != null)
                sb.Append("<li><b>" + E(address["alias"]) + "</b></li><li>" + E(address["address"]) + "</li><li>" + E(Place(checkout, address)) + "</li>");
            sb.Append("</ul></div><div class='block block_gris'><div class='header'>Faturação <a href='" + Step("DisplayBilling") + "'>Alterar</a></div><ul id='shippingAddress'>");
            if (billing != null)
                sb.Append("<li>" + E(billing["firstName"] + " " + billing["lastName"]) + "</li><li>" + E(billing["address"]) + "</li><li>NIF " + E(billing["nif"]) + "</li>");
            sb.Append("</ul></div><div id='divPOAJ'>");
            sb.Append("<fieldset>" + Input(Advantages + "ctl02_txtAdvCode") + Submit(Advantages + "ctl02_btnSubmit", "Aplicar") + Submit(Advantages + "ctl02_btnRemove", "Remover") + "<span class='erreur'>" + E(v.Error.StartsWith("code:") ? v.Error.Substring(5) : "") + "</span></fieldset>");
            var card = v.StoreCard == null ? null : checkout.StoreCard(v.StoreCard);
            sb.Append("<fieldset><div id='etantoText'>" + (card != null ? "<p>Saldo do cartão " + E(card["number"]) + ": " + E(Checkout.Euros((decimal)(double)card["balance"])) + "</p>" : "") + "</div>"
                + Check(Advantages + "ctl04_ccvaccount_CheckCCV", v.PayWithStoreCard, Resubmit) + Input(Advantages + "ctl04_Code") + Submit(Advantages + "ctl04_Submit", "Adicionar")
                + "<span class='erreur'>" + E(v.Error.StartsWith("card:") ? v.Error.Substring(5) : "") + "</span></fieldset>");
            sb.Append("<fieldset>" + string.Concat(Enumerable.Range(0, 4).Select(i => Input(Advantages + "ctl06_Txt" + i))) + Input(Advantages + "ctl06_Pin") + Submit(Advantages + "ctl06_Submit", "Usar"));
            if (v.GiftCard != null)
                sb.Append(Radio(Advantages + "ctl06_ExistingCodesRepeater_Radio1_0", "gift", v.GiftCard, true) + Input(Advantages + "ctl06_ExistingCodesRepeater_Amount_0", v.GiftAmount.ToString("0.00", CultureInfo.InvariantCulture))
                    + Submit(Advantages + "ctl06_ExistingCodesRepeater_btnEditGiftCardAmount_0", "Alterar") + Submit(Advantages + "ctl06_ExistingCodesRepeater_ImageButton1_0", "Remover"));
            sb.Append("<span class='erreur'>" + E(v.Error.StartsWith("gift:") ? v.Error.Substring(5) : "") + "</span></fieldset></div>");
            v.Error = "";
            sb.Append(Radio("payCC", "OPControl1$ctl00$MainPaymentSlot", "CC", v.Payment == "CC") + "Cartão de crédito");
            sb.Append(Radio("payRef", "OPControl1$ctl00$MainPaymentSlot", "PayByRef", v.Payment == "PayByRef") + "Referência Multibanco");
            sb.Append(Radio("payStore", "OPControl1$ctl00$MainPaymentSlot", "DorrerelCardCetelem", v.Payment == "DorrerelCardCetelem") + "Cartão Dorrerel");
            var installments = checkout.Data["installments"].AsArray();
            for (int i = 0; i < installments.Count; i++)
                sb.Append(Radio(Payment + "ctl04_creditList_Repeater1_GlobalRadioButton1_" + i, "installment", i.ToString(), false) + "<label for='" + Payment + "ctl04_creditList_Repeater1_GlobalRadioButton1_" + i + "'>" + E(installments[i]) + "</label>");
            sb.Append(Input(Payment + "ctl08_BankAccountNumberControl_TextBoxAccount2"));
            sb.Append(Totals(checkout, v) + Submit(Continue, "Confirmar encomenda"));
            return sb.ToString();
        }

        static IResult OrderResult(Visitor v)
        {
            var o = v.Order;
            if (o == null)
                return Results.Redirect(Step("DisplayBasket"));
            if ((string)o["payment"] == "PayByRef")
                return Page("Encomenda registada", "<p>Encomenda <span id='orderNumber'>" + E(o["number"]) + "</span></p><p>Entidade <span id='orderEntity'>" + E(o["entity"]) + "</span></p>"
                    + "<p>Referência <span id='orderReference'>" + E(o["reference"]) + "</span></p><p>Valor <span id='orderAmount'>" + E(o["total"]) + "</span></p>");
            if ((bool)o["paid"])
                return Page("Pagamento aceite", "<p id='payAccepted'>O pagamento da encomenda <span id='orderNumber'>" + E(o["number"]) + "</span> foi aceite.</p>");
            return Page("Pagamento recusado", "<p id='payRefused'>O pagamento da encomenda <span id='orderNumber'>" + E(o["number"]) + "</span> foi recusado.</p><a class='pictocompte' href='" + Step("DisplayBasket") + "'>Refazer a encomenda</a>");
        }

        static IResult Handle(HttpContext c, Checkout checkout, IFormCollection f)
        {
            var v = VisitorOf(c, checkout);
            string step = c.Request.Query["step"];
            Func<string, bool> pressed = id => f.ContainsKey(id);
            switch (step)
            {
                case "DisplayBasket":
                    for (int i = v.Basket.Count - 1; i >= 0; i--)
                    {
                        int qty;
                        if (int.TryParse(f[Line + i + "_TxtQuantity_" + i], out qty))
                            checkout.SetQuantity(v, i, qty);
                    }
                    if (pressed(Code + "btnSubmit"))
                        v.Error = checkout.ApplyDiscount(v, f[Code + "txtAdvCode"]);
                    if (pressed(Code + "Remove"))
                        v.Discount = "";
                    if (pressed(Continue) && v.Basket.Count > 0)
                        return Results.Redirect(Step(v.Account == null ? "DisplayLogin" : "DisplayShipping"));
                    return Results.Redirect(Step("DisplayBasket"));
                case "DisplayLogin":
                    if (pressed(Login + "btnPoursuivre"))
                    {
                        var account = checkout.Account(f[Login + "txtEmail"]);
                        if (account == null || (string)account["password"] != f[Login + "txtPassword"])
                        {
                            v.Error = "O email ou a palavra-passe não estão corretos.";
                            return Results.Redirect(Step("DisplayLogin"));
                        }
                        v.Account = account;
                        return Results.Redirect(Step("DisplayShipping"));
                    }
                    if (pressed(Register + "lnkBtnValidate"))
                    {
                        string email = f[Register + "txtEmail"];
                        if (checkout.Account(email) != null)
                            v.Error = "exists";
                        else if (checkout.DomainUnreachable(email) && f[Register + "ckMailIsValid"].Count == 0)
                            v.Error = "ping";
                        else if (f[Register + "chkacceptCGV"].Count > 0 && f[Register + "txtPassword1"] == f[Register + "txtPassword2"])
                        {
                            v.Account = checkout.Register(email, f[Register + "txtPassword1"]);
                            return Results.Redirect(Step("NewAccount"));
                        }
                    }
                    return Results.Redirect(Step("DisplayLogin"));
                case "NewAccount":
                    if (v.Account != null)
                    {
                        v.Account["firstName"] = (string)f[NewAccount + "txtFirstName"];
                        v.Account["lastName"] = (string)f[NewAccount + "txtLastName"];
                        v.Account["phone"] = (string)f[NewAccount + "txtPhone"];
                    }
                    return Results.Redirect(Step("DisplayShipping"));
                case "DisplayShipping":
                    v.ShopMode = f["addressManager$rbAdressSelector"] == "shop";
                    if (!string.IsNullOrEmpty(f["address"]))
                        v.AddressId = f["address"];
                    if (!string.IsNullOrEmpty(f["mode"]))
                        v.ModeId = f["mode"];
                    int city;
                    if (int.TryParse(f[Store + "ddlCities"], out city))
                        v.ShopCity = city;
                    v.AnotherPerson = f[Store + "ckAnotherPersonPickUp"].Count > 0;
                    v.Wrap = f[Mode + "ctl00_Wrap_WrapCheckBox"].Count > 0;
                    v.Message = f[Mode + "ctl01_MessageText"];
                    if (pressed("addressManager_btnChoixAddressPostal"))
                    {
                        if (!v.ShopMode && checkout.Address(v, v.AddressId) == null)
                            return Results.Redirect(Step(checkout.Addresses(v).Any() ? "DisplayShipping" : "DisplayNewAddress"));
                        return Results.Redirect(Step("DisplayPayment"));
                    }
                    return Results.Redirect(Step("DisplayShipping"));
                case "DisplayNewAddress":
                    v.OtherCountry = f["country"] == "other";
                    int country;
                    v.CountryId = v.OtherCountry && int.TryParse(f[Form + "country_CountryId"], out country) ? country : 1;
                    if (!pressed("addressManager_shippingAdressControlManager_adressForm_btnNextButton"))
                        return Results.Redirect(Step("DisplayNewAddress"));
                    // Continental Portugal's code is 4 + 3 digits; another country's is one line of letters, digits, spaces or hyphens.
                    string zip1 = v.OtherCountry ? ((string)f[Form + "zipcode_txtPostalCode"] ?? "").Trim() : f[Form + "zipcode_txtZipCodePt1"], zip2 = v.OtherCountry ? "" : f[Form + "zipcode_txtZipCodePt2"];
                    if (v.OtherCountry ? zip1.Length < 3 || zip1.Length > 10 || !zip1.All(ch => char.IsLetterOrDigit(ch) || ch == ' ' || ch == '-')
                        : zip1 == null || zip1.Length != 4 || !zip1.All(char.IsDigit) || zip2 == null || zip2.Length != 3 || !zip2.All(char.IsDigit))
                    {
                        v.Error = "zip";
                        return Results.Redirect(Step("DisplayNewAddress"));
                    }
                    var address = new JsonObject
                    {
                        ["id"] = "a" + Guid.NewGuid().ToString("N").Substring(0, 6),
                        ["alias"] = (string)f[Form + "addressname_txtAdressName"],
                        ["gender"] = (string)f["addressManager$shippingAdressControlManager$adressForm$CurrentAddressContainer$gender$rbGender"],
                        ["firstName"] = (string)f[Form + "name_txtFirstName"],
                        ["lastName"] = (string)f[Form + "name_txtLastname"],
                        ["address"] = (string)f[Form + "address_txtAdress"],
                        ["zip1"] = zip1, ["zip2"] = zip2,
                        ["city"] = (string)f[Form + "city_txtVille"],
                        ["mobile"] = (string)f[Form + "phone_txtNumMobile"],
                        ["phone"] = (string)f[Form + "phone_txtNumFixe"],
                        ["nif"] = (string)f[Form + "fiscalnumber_txtTaxIdNumber"],
                        ["country"] = v.CountryId
                    };
                    v.Account["addresses"].AsArray().Add(address);
                    v.AddressId = (string)address["id"];
                    v.ShopMode = false;
                    v.OtherCountry = false;
                    return Results.Redirect(Step("DisplayShipping"));
                case "DisplayBilling":
                    if (!string.IsNullOrEmpty(f["billing"]))
                        v.BillingAddressId = f["billing"];
                    return Results.Redirect(Step("DisplayPayment"));
                case "DisplayPayment":
                    return Pay(c, checkout, v, f, pressed);
            }
            return Results.Redirect(Step("DisplayBasket"));
        }

        static IResult Pay(HttpContext c, Checkout checkout, Visitor v, IFormCollection f, Func<string, bool> pressed)
        {
            if (!string.IsNullOrEmpty(f["OPControl1$ctl00$MainPaymentSlot"]))
                v.Payment = f["OPControl1$ctl00$MainPaymentSlot"];
            v.PayWithStoreCard = f[Advantages + "ctl04_ccvaccount_CheckCCV"].Count > 0;
            if (pressed(Advantages + "ctl02_btnSubmit"))
            {
                string error = checkout.ApplyDiscount(v, f[Advantages + "ctl02_txtAdvCode"]);
                if (error.Length > 0)
                    v.Error = "code:" + error;
            }
            if (pressed(Advantages + "ctl02_btnRemove"))
                v.Discount = "";
            if (pressed(Advantages + "ctl04_Submit"))
            {
                if (checkout.StoreCard(f[Advantages + "ctl04_Code"]) == null)
                    v.Error = "card:O cartão Dorrerel indicado não existe.";
                else
                    v.StoreCard = f[Advantages + "ctl04_Code"];
            }
            if (pressed(Advantages + "ctl06_Submit"))
            {
                string number = string.Concat(Enumerable.Range(0, 4).Select(i => (string)f[Advantages + "ctl06_Txt" + i]));
                var gift = checkout.GiftCard(number, f[Advantages + "ctl06_Pin"]);
                if (gift == null)
                    v.Error = "gift:O cartão presente ou o PIN não estão corretos.";
                else
                {
                    v.GiftCard = number;
                    v.GiftAmount = Math.Min((decimal)(double)gift["balance"], checkout.Total(v, false));
                }
            }
            if (pressed(Advantages + "ctl06_ExistingCodesRepeater_btnEditGiftCardAmount_0") && v.GiftCard != null)
            {
                decimal amount;
                if (decimal.TryParse(((string)f[Advantages + "ctl06_ExistingCodesRepeater_Amount_0"]).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    v.GiftAmount = Math.Max(0, Math.Min(amount, (decimal)(double)checkout.GiftCard(v.GiftCard, null)["balance"]));
            }
            if (pressed(Advantages + "ctl06_ExistingCodesRepeater_ImageButton1_0"))
            {
                v.GiftCard = null;
                v.GiftAmount = 0;
            }
            if (pressed(Continue))
            {
                checkout.PlaceOrder(v);
                if (v.Payment == "CC")
                    return Results.Redirect("/Gateway/Pay.aspx");
                checkout.Close(v, v.Payment == "DorrerelCardCetelem" ? checkout.GatewayAccepts : false);
                return Results.Redirect(Step("OrderResult"));
            }
            return Results.Redirect(Step("DisplayPayment"));
        }
    }
}
