// Replacement of the shop's checkout site: each visitor's session (basket, account, delivery,
// payment) and the rules that work out totals and orders, from data/accounts.json and
// data/checkout.json and the shop's products.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace Server
{
    public class Visitor
    {
        public readonly List<KeyValuePair<string, int>> Basket = new List<KeyValuePair<string, int>>();
        public JsonObject Account;
        public string Discount = "";
        public string Error = "";
        public bool ShopMode;
        public string AddressId, BillingAddressId;
        public string ModeId = "standard";
        public bool OtherCountry;
        public int CountryId = 1;
        public int ShopCity = 1;
        public bool AnotherPerson;
        public bool Wrap;
        public string Message = "";
        public string Payment = "CC";
        public string StoreCard;
        public bool PayWithStoreCard;
        public string GiftCard;
        public decimal GiftAmount;
        public JsonObject Order;
    }

    public class Checkout
    {
        readonly Shop shop;
        readonly List<JsonObject> accounts;
        public readonly JsonObject Data;
        readonly Dictionary<string, Visitor> visitors = new Dictionary<string, Visitor>();
        int orders = 1000;

        /// <summary>Whether the card gateway accepts payments; it refuses unless a test's own call says otherwise.</summary>
        public bool GatewayAccepts;

        public Checkout(Shop shop, string folder)
        {
            this.shop = shop;
            accounts = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "accounts.json"))).AsArray().Select(a => a.AsObject()).ToList();
            Data = JsonNode.Parse(File.ReadAllText(Path.Combine(folder, "checkout.json"))).AsObject();
        }

        public Visitor Visitor(string id)
        {
            lock (visitors)
            {
                Visitor v;
                if (!visitors.TryGetValue(id, out v))
                    visitors[id] = v = new Visitor();
                return v;
            }
        }

        public static string Euros(decimal value, bool noBreak = false)
        {
            return value.ToString("N2", CultureInfo.GetCultureInfo("pt-PT")) + (noBreak ? "\u00A0€" : " €");
        }

        // ---- basket ----

        public JsonObject Product(string id) { return shop.Product(id); }

        public static decimal Price(JsonObject product) { return (decimal)(double)product["price"]; }

        public void Add(Visitor v, string productId)
        {
            if (shop.Product(productId) == null)
                return;
            int i = v.Basket.FindIndex(l => l.Key == productId);
            if (i < 0)
                v.Basket.Add(new KeyValuePair<string, int>(productId, 1));
            else
                v.Basket[i] = new KeyValuePair<string, int>(productId, v.Basket[i].Value + 1);
        }

        public void SetQuantity(Visitor v, int line, int quantity)
        {
            if (line < 0 || line >= v.Basket.Count)
                return;
            if (quantity <= 0)
                v.Basket.RemoveAt(line);
            else
                v.Basket[line] = new KeyValuePair<string, int>(v.Basket[line].Key, quantity);
        }

        public decimal Subtotal(Visitor v)
        {
            return v.Basket.Sum(l => Price(shop.Product(l.Key)) * l.Value);
        }

        /// <summary>The offer lines the basket earns: each offer whose minimum the subtotal reaches.</summary>
        public IEnumerable<JsonObject> Offers(Visitor v)
        {
            decimal subtotal = Subtotal(v);
            return Data["offers"].AsArray().Select(o => o.AsObject()).Where(o => subtotal >= (decimal)(double)o["minimum"]);
        }

        public JsonObject DiscountCode(string code)
        {
            return Data["discounts"].AsArray().Select(d => d.AsObject()).FirstOrDefault(d => string.Equals((string)d["code"], code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A code applies a percentage or an amount off the subtotal, never more than it.</summary>
        public decimal DiscountValue(Visitor v)
        {
            var d = DiscountCode(v.Discount);
            if (d == null)
                return 0;
            decimal subtotal = Subtotal(v);
            decimal off = d["percent"] != null ? Math.Round(subtotal * (decimal)(int)d["percent"] / 100, 2) : (decimal)(double)d["amount"];
            return Math.Min(off, subtotal);
        }

        public string ApplyDiscount(Visitor v, string code)
        {
            var discount = DiscountCode(code);
            if (discount == null)
                return "O código " + code + " não é válido.";
            v.Discount = discount["code"].ToString();
            return "";
        }

        // ---- delivery ----

        public IEnumerable<JsonObject> Addresses(Visitor v)
        {
            return v.Account == null ? Enumerable.Empty<JsonObject>() : v.Account["addresses"].AsArray().Select(a => a.AsObject());
        }

        public JsonObject Address(Visitor v, string id) { return Addresses(v).FirstOrDefault(a => (string)a["id"] == id); }

        public JsonObject Mode(string id) { return Data["modes"].AsArray().Select(m => m.AsObject()).FirstOrDefault(m => (string)m["id"] == id); }

        public JsonObject PickupShop(int city) { return Data["pickup"].AsArray().Select(m => m.AsObject()).FirstOrDefault(m => (int)m["id"] == city); }

        /// <summary>Shipping: the mode's price for home delivery, nothing for a shop pick-up.</summary>
        public decimal Shipping(Visitor v)
        {
            var mode = v.ShopMode ? null : Mode(v.ModeId);
            return mode == null ? 0 : (decimal)(double)mode["price"];
        }

        public decimal WrapPrice(Visitor v) { return v.Wrap ? (decimal)(double)Data["wrapPrice"] : 0; }

        // ---- payment ----

        public JsonObject StoreCard(string number) { return Data["storeCards"].AsArray().Select(c => c.AsObject()).FirstOrDefault(c => (string)c["number"] == number); }

        public JsonObject GiftCard(string number, string pin)
        {
            return Data["giftCards"].AsArray().Select(c => c.AsObject()).FirstOrDefault(c => (string)c["number"] == number && (pin == null || (string)c["pin"] == pin));
        }

        public decimal StoreCardUse(Visitor v)
        {
            var card = v.PayWithStoreCard && v.StoreCard != null ? StoreCard(v.StoreCard) : null;
            return card == null ? 0 : Math.Min((decimal)(double)card["balance"], Total(v, false));
        }

        /// <summary>
        /// The order's total: subtotal, less the discount, plus shipping and gift wrap, less what
        /// the store card and the gift card pay.
        /// </summary>
        public decimal Total(Visitor v, bool withCards = true)
        {
            decimal total = Subtotal(v) - DiscountValue(v) + Shipping(v) + WrapPrice(v);
            if (withCards)
            {
                decimal storeCard = StoreCardUse(v);
                total -= storeCard + Math.Min(v.GiftAmount, total - storeCard);
            }
            return Math.Max(0, total);
        }

        // ---- accounts ----

        public JsonObject Account(string email)
        {
            lock (accounts)
                return accounts.FirstOrDefault(a => string.Equals((string)a["email"], email, StringComparison.OrdinalIgnoreCase));
        }

        public bool DomainUnreachable(string email)
        {
            string domain = (email ?? "").Split('@').Last();
            return Data["unreachableDomains"].AsArray().Any(d => (string)d == domain);
        }

        public JsonObject Register(string email, string password)
        {
            var account = new JsonObject { ["email"] = email, ["password"] = password, ["firstName"] = "", ["lastName"] = "", ["addresses"] = new JsonArray() };
            lock (accounts)
                accounts.Add(account);
            return account;
        }

        // ---- orders ----

        /// <summary>Places the order of the basket: it gets a number, and a reference to pay at an ATM.</summary>
        public JsonObject PlaceOrder(Visitor v)
        {
            int number = System.Threading.Interlocked.Increment(ref orders);
            decimal total = Total(v);
            var order = new JsonObject
            {
                ["number"] = number.ToString(CultureInfo.InvariantCulture),
                ["payment"] = v.Payment,
                ["total"] = Euros(total),
                ["entity"] = v.Payment == "PayByRef" ? (string)Data["entity"] : "",
                ["reference"] = v.Payment == "PayByRef" ? string.Format("{0:000} {1:000} {2:000}", number / 1000 % 1000, number % 1000, (int)(total * 100) % 1000) : "",
                ["paid"] = false
            };
            v.Order = order;
            return order;
        }

        /// <summary>An order paid (or put for payment by reference) empties the basket, and the next one starts afresh;
        /// every closed order puts the payment method back to card, which the app's step 4 shows at its start.</summary>
        public void Close(Visitor v, bool paid)
        {
            v.Order["paid"] = paid;
            if (paid || v.Payment == "PayByRef")
            {
                v.Basket.Clear();
                v.Discount = "";
                v.GiftCard = null;
                v.GiftAmount = 0;
                v.PayWithStoreCard = false;
                v.ModeId = "standard";
                v.Wrap = false;
                v.Message = "";
            }
            v.Payment = "CC";
        }
    }
}
