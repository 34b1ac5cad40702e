// Replacement of the shop's REST service: its routes, each answering JSON in the shape the app's
// model classes read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server
{
    public static class Routes
    {
        static IResult Json(JsonNode node)
        {
            return Results.Text(node.ToJsonString(), "application/json; charset=utf-8");
        }

        static JsonArray Array(IEnumerable<JsonNode> items) { return new JsonArray(items.ToArray()); }

        static string Base(HttpRequest r) { return r.Scheme + "://" + r.Host + "/"; }

        static int Int(HttpRequest r, string name, int otherwise)
        {
            int v;
            return int.TryParse(r.Query[name], out v) ? v : otherwise;
        }

        public static void Map(WebApplication app, Shop shop)
        {
            // ---- categories ----
            app.MapGet("/category", () => Json(new JsonObject { ["categories"] = Array(shop.Categories.Select(c => Category(shop, c))) }));
            app.MapGet("/category/{id:int}", (int id) => Json(new JsonObject { ["categories"] = Array(shop.Children(id).Select(c => Category(shop, c))) }));
            app.MapGet("/category/listByCatalog/{catalog:int}/{parent:int}", (int catalog, int parent) =>
                Json(new JsonObject { ["categories"] = Array(shop.Children(parent).Where(c => (int)c["catalog"] == catalog).Select(c => Category(shop, c))) }));
            app.MapGet("/category/bestsellers", (HttpRequest r) => Json(new JsonObject
            {
                ["categories"] = Array(shop.Children(0).Select(c =>
                {
                    var json = Category(shop, c);
                    json["bestsellerPath"] = Shop.Id(c).ToString();
                    json["bestsellers"] = Array(shop.Bestsellers(Shop.Id(c), 5).Select(p => Product(shop, p, Base(r))));
                    return json;
                }))
            }));

            // ---- products ----
            app.MapGet("/product2014/listByNode/{id:int}", (int id, HttpRequest r) =>
            {
                var page = shop.InCategory(id).OrderBy(p => (string)p["id"]).Skip(Int(r, "skip", 0)).Take(Int(r, "take", 15));
                return Products(shop, page, r);
            });
            app.MapGet("/product2014/byEAN/{ean}", (string ean, HttpRequest r) => Products(shop, new[] { shop.ProductByEan(ean) }, r));
            app.MapGet("/product2014/byPath/{id:int}", (int id, HttpRequest r) => Products(shop, shop.Bestsellers(id, 5), r));
            app.MapGet("/product2014/{id}", (string id, HttpRequest r) => Products(shop, new[] { shop.Product(id) }, r));
            app.MapGet("/images/{name}", () => Results.Bytes(Placeholder, "image/png"));

            // ---- home, help, promotions ----
            app.MapGet("/onlinehighlights", (HttpRequest r) => Json(new JsonObject { ["highlights"] = Array(shop.Highlights.Select(h => SiteHighlight(shop, h, Base(r)))) }));
            app.MapGet("/info", () => Json(new JsonObject { ["infos"] = Array(shop.Infos.Select(i => i.DeepClone())) }));
            app.MapGet("/alerts", () => Json(new JsonObject { ["alerts"] = Array(shop.Alerts.Select(a => a.DeepClone())) }));
            app.MapGet("/screen/{device}", (string device, HttpRequest r) => Json(new JsonObject
            {
                ["screens"] = Array(shop.Screens
                    .Where(s => s["devices"].AsArray().Count == 0 || s["devices"].AsArray().Any(d => (string)d == device))
                    .OrderBy(s => (int)s["order"])
                    .Select(s => new JsonObject
                    {
                        ["type"] = (int)s["type"],
                        ["order"] = (int)s["order"],
                        ["highlights"] = Array(s["highlights"].AsArray().Select(h => ScreenHighlight(shop, h.AsObject(), Base(r))))
                    }))
            }));
            app.MapGet("/usercampaign/get/{token}", (string token) =>
            {
                string today = DateTime.UtcNow.ToString("yyyy-MM-dd");
                return Json(new JsonObject
                {
                    ["campaigns"] = Array(shop.Campaigns
                        .Where(c => ((string)c["token"] == null || (string)c["token"] == token)
                            && string.CompareOrdinal((string)c["datainicio"], today) <= 0 && string.CompareOrdinal((string)c["datafim"], today) >= 0)
                        .Select(c => { var j = c.DeepClone().AsObject(); j.Remove("token"); return j; }))
                });
            });

            // ---- live feed ----
            app.MapGet("/userfeedsV2/getFeeds", (HttpRequest r) => Json(new JsonObject
            {
                ["feeds"] = Array(shop.Feeds(Int(r, "actionID", 0)).Skip(Int(r, "skip", 0)).Take(Int(r, "take", 15)).Select(f => Feed(shop, f))),
                ["newFeeds"] = 0
            }));
            app.MapGet("/userfeedsV2/countNewFeeds/{lastId:long}", (long lastId, HttpRequest r) => Json(new JsonObject
            {
                ["feeds"] = new JsonArray(),
                ["newFeeds"] = shop.Feeds(Int(r, "actionID", 0)).Count(f => (long)f["id"] > lastId)
            }));
            app.MapGet("/userfeedsV2/setFeed/{action}/{social}/{category}/{product}", (string action, string social, string category, string product) =>
            {
                // action: kind;time;locale;ip;lat;lon;view;step[;search]; social: fbId;fbName;twId;twName
                var a = action.Split(';');
                var s = social.Split(';');
                int kind;
                if (!int.TryParse(a[0], out kind) || s.Length < 4)
                    return Results.BadRequest();
                shop.AddFeed(kind, s[0], s[1], s[2], s[3], product, a.Length > 8 ? a[8] : null);
                return Json(new JsonObject { ["result"] = new JsonObject { ["status"] = 0 } });
            });

            // ---- preferences and dictionaries ----
            app.MapGet("/userpref/get/{token}", (string token) => Json(new JsonObject { ["prefs"] = shop.Preferences(token) }));
            app.MapGet("/userpref/save/{token}/{**prefs}", (string token, string prefs) =>
            {
                shop.SavePreferences(token, prefs.TrimEnd('/'));
                return Json(new JsonObject { ["result"] = new JsonObject { ["status"] = 0 } });
            });
            app.MapGet("/regionLocalization/{region}/{part}", (string region, string part) =>
            {
                var d = shop.Dictionaries.FirstOrDefault(x => string.Equals((string)x["Locale"], region, StringComparison.OrdinalIgnoreCase));
                if (d == null || (part != "timestamp" && part != "dictionary"))
                    return Results.NotFound();
                var answer = d.DeepClone().AsObject();
                if (part == "timestamp")
                    answer.Remove("Dictionary");
                return Json(answer);
            });

            app.MapGet("/search", (HttpRequest r) => Json(Search(shop, r)));
        }

        static IResult Products(Shop shop, IEnumerable<JsonObject> products, HttpRequest r)
        {
            var found = products.Where(p => p != null).ToList();
            if (found.Count == 0 && !r.Path.Value.Contains("listByNode"))
                return Results.NotFound();
            return Json(new JsonObject { ["products"] = Array(found.Select(p => Product(shop, p, Base(r)))) });
        }

        static JsonObject Category(Shop shop, JsonObject c)
        {
            int id = Shop.Id(c);
            return new JsonObject
            {
                ["id"] = id,
                ["parentID"] = (int)c["parentID"],
                ["name"] = (string)c["name"],
                ["icon"] = (string)c["icon"],
                ["order"] = (int)c["order"],
                ["leaf"] = shop.IsLeaf(id)
            };
        }

        static string Image(JsonObject p, string baseUrl) { return baseUrl + "images/p" + (string)p["id"] + ".png"; }

        static JsonObject Price(JsonObject p)
        {
            var offer = new JsonObject
            {
                ["Price"] = Shop.Price(p),
                ["OfferAvailibility"] = (string)p["availability"],
                ["OfferType"] = "dorrerel",
                ["Currency"] = "EUR",
                ["CarriageCost"] = 0
            };
            if (p["oldPrice"] != null)
                offer["PublicPrice"] = (double)p["oldPrice"];
            return new JsonObject { ["StandardPrice"] = p["oldPrice"] != null ? (double)p["oldPrice"] : Shop.Price(p), ["DorrerelOffer"] = offer };
        }

        /// <summary>Each of the product's pictures (one, or its "pictures" count) as a Zoom and a Small media.</summary>
        static JsonArray Medias(JsonObject p, string baseUrl)
        {
            int pictures = p["pictures"] == null ? 1 : (int)p["pictures"];
            return Array(Enumerable.Range(1, pictures).Select(i => i == 1 ? Image(p, baseUrl) : baseUrl + "images/p" + (string)p["id"] + "-" + i + ".png")
                .SelectMany(url => new[] { new JsonObject { ["Id"] = "Zoom", ["Url"] = url }, new JsonObject { ["Id"] = "Small", ["Url"] = url } }));
        }

        static JsonObject Brand(JsonObject p)
        {
            return new JsonObject { ["BrandId"] = (int)p["brand"]["id"], ["BrandName"] = (string)p["brand"]["name"] };
        }

        static JsonObject Product(Shop shop, JsonObject p, string baseUrl)
        {
            var reviews = p["reviews"].AsArray();
            return new JsonObject
            {
                ["id"] = (string)p["id"],
                ["ean"] = (string)p["ean"],
                ["Title"] = (string)p["title"],
                ["Subtitle"] = (string)p["subtitle"],
                ["ItemType"] = (string)p["itemType"],
                ["Brand"] = Brand(p),
                ["Medias"] = Medias(p, baseUrl),
                ["Zoom"] = Image(p, baseUrl),
                ["InfosPrice"] = Price(p),
                ["UserReviewAverage"] = (string)p["rating"],
                ["UserReviewCount"] = reviews.Count,
                ["ReleaseDate"] = (string)p["released"],
                ["LongDescription"] = (string)p["description"],
                ["ItemProperties"] = new JsonObject
                {
                    ["Summary"] = (string)p["description"],
                    ["ItemCaracteristics"] = Array(p["specs"].AsArray().Select(g => new JsonObject
                    {
                        ["GroupName"] = (string)g["group"],
                        ["Properties"] = Array(g["properties"].AsArray().Select(x => new JsonObject { ["PropertyName"] = (string)x["name"], ["PropertyText"] = x["text"].DeepClone() }))
                    }))
                },
                ["InternalReviews"] = Array(reviews.Select(x => new JsonObject { ["IntReviewTypeLabel"] = (string)x["label"], ["IntReviewText"] = (string)x["text"] })),
                ["LinkURL"] = baseUrl + "product2014/" + (string)p["id"] + "/"
            };
        }

        static JsonObject PageOfResult(JsonObject p, string baseUrl)
        {
            return new JsonObject
            {
                ["Prid"] = new JsonObject { ["Catalog"] = (int)p["catalog"], ["Id"] = int.Parse((string)p["id"]) },
                ["Ean"] = (string)p["ean"],
                ["Title"] = (string)p["title"],
                ["Subtitle"] = (string)p["subtitle"],
                ["ItemType"] = (string)p["itemType"],
                ["Brand"] = Brand(p),
                ["Medias"] = Medias(p, baseUrl),
                ["InfosPrice"] = Price(p),
                ["LinkURL"] = baseUrl + "product2014/" + (string)p["id"] + "/"
            };
        }

        static string Euros(double value) { return value.ToString("0.00", CultureInfo.GetCultureInfo("pt-PT")) + " €"; }

        /// <summary>A home highlight: a product's (title, prices, image) or a category's.</summary>
        static JsonObject SiteHighlight(Shop shop, JsonObject h, string baseUrl)
        {
            var p = h["product"] == null ? null : shop.Product((string)h["product"]);
            var c = h["category"] == null ? null : shop.Category((int)h["category"]);
            return new JsonObject
            {
                ["Type"] = (string)h["type"],
                ["Title"] = p != null ? (string)p["title"] : WebUtility.HtmlDecode((string)c["name"]),
                ["Image"] = p != null ? Image(p, baseUrl) : baseUrl + "images/c" + Shop.Id(c) + ".png",
                ["Link"] = p != null ? baseUrl + "product2014/" + (string)p["id"] + "/" : baseUrl + "category/" + Shop.Id(c) + "/",
                ["ID"] = p != null ? (string)p["id"] : "",
                ["description"] = p != null ? (string)p["subtitle"] : "",
                ["description2"] = p != null ? Euros(Shop.Price(p)) : "",
                ["description3"] = p != null && p["oldPrice"] != null ? Euros((double)p["oldPrice"]) : "",
                ["subdescription"] = (string)h["subdescription"],
                ["subcategory"] = (string)h["subcategory"],
                ["mobilecategory"] = c != null ? Shop.Id(c) : 0,
                ["isLeaf"] = c != null && shop.IsLeaf(Shop.Id(c))
            };
        }

        /// <summary>A promotion screen's cell: a product (type 1) or a category (type 2).</summary>
        static JsonObject ScreenHighlight(Shop shop, JsonObject h, string baseUrl)
        {
            var p = h["product"] == null ? null : shop.Product((string)h["product"]);
            var c = h["category"] == null ? null : shop.Category((int)h["category"]);
            return new JsonObject
            {
                ["id"] = (int)h["id"],
                ["linkID"] = p != null ? int.Parse((string)p["id"]) : Shop.Id(c),
                ["isLeaf"] = c != null && shop.IsLeaf(Shop.Id(c)),
                ["type"] = p != null ? 1 : 2,
                ["title"] = p != null ? (string)p["title"] : WebUtility.HtmlDecode((string)c["name"]),
                ["text1"] = p != null ? (string)p["title"] : WebUtility.HtmlDecode((string)c["name"]),
                ["text2"] = p != null ? Euros(Shop.Price(p)) : "",
                ["striked1"] = false,
                ["striked2"] = false,
                ["bold1"] = true,
                ["bold2"] = false,
                ["image"] = p != null ? Image(p, baseUrl) : baseUrl + "images/c" + Shop.Id(c) + ".png",
                ["isStatic"] = false
            };
        }

        static JsonObject Feed(Shop shop, JsonObject f)
        {
            var json = f.DeepClone().AsObject();
            var p = (string)f["productId"] == null ? null : shop.Product((string)f["productId"]);
            json["productName"] = p == null ? null : (string)p["title"];
            return json;
        }

        /// <summary>
        /// A search: the products matching the text (or EAN), narrowed by a category (CT=id!level)
        /// and by filters (filters=value!filter,...), sorted (s) and paged (pi from 1, ps), with
        /// the categories and filters of what was found.
        /// </summary>
        static JsonObject Search(Shop shop, HttpRequest r)
        {
            var found = shop.Find(r.Query["q"]);
            string ct = r.Query["CT"];
            int category;
            if (!string.IsNullOrEmpty(ct) && int.TryParse(ct.Split('!')[0], out category))
            {
                var inCategory = new HashSet<int>(shop.Subtree(category));
                found = found.Where(p => inCategory.Contains((int)p["category"])).ToList();
            }
            var filters = new JsonArray(
                Filter("brand", "Marca", found.GroupBy(p => (int)p["brand"]["id"]).Select(g => Value(g.Key.ToString(), (string)g.First()["brand"]["name"], g.Count()))),
                Filter("price", "Preço", Shop.PriceRanges.Select(range => Value(range, range.EndsWith("-") ? "Mais de " + range.TrimEnd('-') + " €" : range.Replace("-", " a ") + " €", found.Count(p => Shop.PriceRange(p) == range))).Where(v => (int)v["Count"] > 0)));
            foreach (var f in (r.Query["filters"].ToString() ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
                found = found.Where(p => Shop.Matches(p, f)).ToList();
            var categories = found.GroupBy(p => shop.RootOf((int)p["category"])).OrderByDescending(g => g.Count()).Select(g => new JsonObject
            {
                ["Id"] = g.Key,
                ["Label"] = WebUtility.HtmlDecode((string)shop.Category(g.Key)["name"]),
                ["Count"] = g.Count(),
                ["Level"] = 1,
                ["Children"] = Array(g.GroupBy(p => (int)p["category"]).OrderByDescending(x => x.Count()).Select(x => new JsonObject
                {
                    ["Id"] = x.Key,
                    ["Label"] = WebUtility.HtmlDecode((string)shop.Category(x.Key)["name"]),
                    ["Count"] = x.Count(),
                    ["Level"] = shop.Level(x.Key),
                    ["Children"] = new JsonArray()
                }))
            });
            int size = Math.Max(1, Int(r, "ps", 15)), page = Math.Max(1, Int(r, "pi", 1));
            var sorted = Shop.Sort(found, r.Query["s"]).ToList();
            return new JsonObject
            {
                ["Categories"] = Array(categories),
                ["Filters"] = filters,
                ["PageOfResults"] = Array(sorted.Skip((page - 1) * size).Take(size).Select(p => PageOfResult(p, Base(r)))),
                ["Selector"] = new JsonObject
                {
                    ["PageCount"] = (sorted.Count + size - 1) / size,
                    ["PageNumber"] = page,
                    ["PageSize"] = size,
                    ["TotalItems"] = sorted.Count
                },
                ["SubFamilies"] = new JsonArray()
            };
        }

        static JsonObject Filter(string id, string label, IEnumerable<JsonObject> values)
        {
            return new JsonObject { ["Id"] = id, ["Label"] = label, ["Values"] = Array(values) };
        }

        static JsonObject Value(string id, string label, int count)
        {
            return new JsonObject { ["Id"] = id, ["Label"] = label, ["Count"] = count };
        }

        /// <summary>A small grey PNG served for every image.</summary>
        static readonly byte[] Placeholder = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAIAAABLbSncAAAAD0lEQVR4nGM4gQMwDC0JAJwulgGh6TLjAAAAAElFTkSuQmCC");
    }
}
