// Replacement of the shop's REST service: the shop's data (read from data/*.json) and the rules
// that answer from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace Server
{
    public class Shop
    {
        public readonly List<JsonObject> Categories, Products, Highlights, Screens, Campaigns, Infos, Alerts, Dictionaries;
        readonly List<JsonObject> feeds;
        readonly Dictionary<string, string> preferences = new Dictionary<string, string>();

        public Shop(string folder)
        {
            Func<string, List<JsonObject>> load = name =>
                JsonNode.Parse(File.ReadAllText(Path.Combine(folder, name + ".json"))).AsArray().Select(n => n.AsObject()).ToList();
            Categories = load("categories");
            Products = load("products");
            Highlights = load("highlights");
            Screens = load("screens");
            Campaigns = load("campaigns");
            Infos = load("infos");
            Alerts = load("alerts");
            Dictionaries = load("dictionaries");
            feeds = load("feeds");
        }

        // ---- categories ----

        public static int Id(JsonObject category) { return (int)category["id"]; }

        public JsonObject Category(int id) { return Categories.FirstOrDefault(c => Id(c) == id); }

        public IEnumerable<JsonObject> Children(int id)
        {
            return Categories.Where(c => (int)c["parentID"] == id).OrderBy(c => (int)c["order"]);
        }

        public bool IsLeaf(int id) { return !Children(id).Any(); }

        public int Level(int id)
        {
            int level = 0;
            for (var c = Category(id); c != null; c = Category((int)c["parentID"]))
                level++;
            return level;
        }

        /// <summary>The category and every category below it.</summary>
        public IEnumerable<int> Subtree(int id)
        {
            yield return id;
            foreach (var child in Children(id))
                foreach (var below in Subtree(Id(child)))
                    yield return below;
        }

        public IEnumerable<JsonObject> InCategory(int id)
        {
            var ids = new HashSet<int>(Subtree(id));
            return Products.Where(p => ids.Contains((int)p["category"]));
        }

        public int RootOf(int id)
        {
            var c = Category(id);
            while ((int)c["parentID"] != 0)
                c = Category((int)c["parentID"]);
            return Id(c);
        }

        /// <summary>A category's best sellers: its products with the most sales first.</summary>
        public IEnumerable<JsonObject> Bestsellers(int id, int count)
        {
            return InCategory(id).OrderByDescending(p => (int)p["sales"]).ThenBy(p => (string)p["id"]).Take(count);
        }

        // ---- products ----

        public JsonObject Product(string id) { return Products.FirstOrDefault(p => (string)p["id"] == id); }

        public JsonObject ProductByEan(string ean) { return Products.FirstOrDefault(p => (string)p["ean"] == ean); }

        public static double Price(JsonObject p) { return (double)p["price"]; }

        // ---- search ----

        public static string Normalize(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(char.ToLowerInvariant(c));
            return sb.ToString();
        }

        /// <summary>Products whose EAN is the query, or whose title has a word starting with each word of it.</summary>
        public List<JsonObject> Find(string query)
        {
            var words = Normalize(query ?? "").Split(new[] { ' ', ',', '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return new List<JsonObject>();
            return Products.Where(p => (string)p["ean"] == query.Trim() || words.All(w =>
                Normalize((string)p["title"]).Split(' ', '-').Any(t => t.StartsWith(w)))).ToList();
        }

        public static readonly string[] PriceRanges = { "0-20", "20-100", "100-" };

        public static string PriceRange(JsonObject p)
        {
            double price = Price(p);
            return PriceRanges.First(r =>
            {
                var b = r.Split('-');
                return price >= double.Parse(b[0], CultureInfo.InvariantCulture) && (b[1] == "" || price < double.Parse(b[1], CultureInfo.InvariantCulture));
            });
        }

        /// <summary>Whether the product has the value ("value!filter") of one filter.</summary>
        public static bool Matches(JsonObject p, string valueAndFilter)
        {
            var parts = valueAndFilter.Split('!');
            if (parts.Length != 2)
                return true;
            switch (parts[1])
            {
                case "brand": return ((int)p["brand"]["id"]).ToString() == parts[0];
                case "price": return PriceRange(p) == parts[0];
            }
            return true;
        }

        /// <summary>Orders by the first sort the query names: price, title or release date; else by sales.</summary>
        public static IEnumerable<JsonObject> Sort(IEnumerable<JsonObject> products, string sorts)
        {
            switch ((sorts ?? "").Split(',')[0])
            {
                case "price-asc": return products.OrderBy(Price);
                case "price-desc": return products.OrderByDescending(Price);
                case "title-asc": return products.OrderBy(p => Normalize((string)p["title"]), StringComparer.Ordinal);
                case "title-desc": return products.OrderByDescending(p => Normalize((string)p["title"]), StringComparer.Ordinal);
                case "date-desc": return products.OrderByDescending(p => (string)p["released"], StringComparer.Ordinal);
            }
            return products.OrderByDescending(p => (int)p["sales"]);
        }

        // ---- feeds and preferences ----

        public List<JsonObject> Feeds(int actionId)
        {
            lock (feeds)
                return feeds.Where(f => actionId <= 0 || (int)f["action_id"] == actionId).OrderByDescending(f => (long)f["id"]).ToList();
        }

        /// <summary>Records an action of the app (what was seen, searched, ...), newest first in the feeds.</summary>
        public void AddFeed(int action, string facebookId, string facebookName, string twitterId, string twitterName, string productId, string search)
        {
            lock (feeds)
                feeds.Add(new JsonObject
                {
                    ["id"] = feeds.Count == 0 ? 1 : feeds.Max(f => (long)f["id"]) + 1,
                    ["action_id"] = action,
                    ["facebookId"] = facebookId,
                    ["facebook_name"] = facebookName,
                    ["twitterId"] = twitterId,
                    ["twitter_name"] = twitterName,
                    ["productId"] = productId,
                    ["searchString"] = search
                });
        }

        public string Preferences(string token)
        {
            lock (preferences)
            {
                string prefs;
                return preferences.TryGetValue(token, out prefs) ? prefs : null;
            }
        }

        public void SavePreferences(string token, string prefs)
        {
            lock (preferences)
                preferences[token] = prefs;
        }
    }
}
