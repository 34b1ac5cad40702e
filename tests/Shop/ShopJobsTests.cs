/*
 * Exercises the shop's other screens on a simulated device: promotions and notifications, search
 * with inline results, sorting, filters, history and feed, barcode scanning, the shop locator, and
 * help with notification preferences. One test points the app at a services address with no server
 * and clears the loaders' cache timestamps, then checks that every loading indicator goes away
 * without a crash. It restores the shared server's address in a finally block so that later tests
 * in the collection reach it again.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Widget;
using Logic.DataLoaders;
using Model;
using pt.dorrerel.mobile;
using StandIn;
using Utilities;
using Xunit;

namespace Tests.Shop
{
    [Collection("shop")]
    public class ShopJobsTests
    {
        readonly ShopServer server;

        public ShopJobsTests(ShopServer server) { this.server = server; }

        static bool LoaderGone(Device device)
        {
            // True once the loading text is gone, waiting up to 15000 ms like ShopApp.Shows; a
            // failed load is judged to have ended by this alone.
            return device.WaitFor(() => !device.Screen().Contains("A carregar..."), 15000);
        }
        [Fact]
        public void PromotionsOpenTheirProductOrCategory()
        {
            var device = ShopApp.Start();
            device.Tab(1);
            // The promotions tab lists five campaigns: entry 0 links to a product and entry 2 to a
            // category.
            Assert.True(device.Shows("campaignList (rows 0-4 of 5)"));
            device.Item("campaignList", 0);
            Assert.True(device.Shows("product_title \"O Segredo do Rio\""));
            device.Back();
            device.Item("campaignList", 2);
            Assert.True(device.Shows("LblTitle \"Jazz no Cais\""));
            device.Back();
            device.Tap("btnNotifications");
            Assert.True(device.Shows("LblNotificationTitle \"Telemóvel Lumen 8\""));
            // No notification may be flagged as an ended campaign, and the second entry opens a
            // product.
            Assert.DoesNotContain("Campanha terminada", device.Screen());
            device.Item("notificationList", 1);
            Assert.True(device.Shows("product_title \"Telemóvel Lumen 8\""));
            device.NoCrash();
        }

        [Fact]
        public void SearchFindsSortsFiltersAndRemembersSearches()
        {
            var device = ShopApp.Start();
            device.Tab(3);
            device.Tap("search_tab_search_button");
            // The too-short message is searched for in the whole log joined into one string, so it
            // only needs to appear inside some line.
            Assert.Contains("Insira pelo menos 2 carateres", string.Join("\n", DeviceLog.All));
            device.Type("search_tab_search_text", "radio");
            Assert.True(device.Shows("title \"Rádio Digital Clássico\""));
            // Typing alone shows inline results without a sort button. Done runs the full search,
            // whose results have btnSort.
            Assert.DoesNotContain("btnSort", device.Screen());
            device.Done("search_tab_search_text");
            device.Tap("btnSort");
            // Sorting opens a separate activity. Its option at index 1 is applied, after which the
            // first result title must be the product checked below.
            Assert.Equal("FragmentSearchAction", device.Top.LocalClassName);
            device.Item("List", 1);
            device.Tap("btnApply");
            // Waiting for a second product image makes sure the re-sorted list is bound before the
            // titles are read.
            Assert.True(device.Shows("#2 ImageView product_image"));
            var titles = device.Screen().Split('\n').Where(l => l.Contains("TextView title")).ToList();
            Assert.Contains("Rádio Lisboa", titles[0]);
            device.Tap("btnFilter");
            // The price filter's label carries its result count. Applying it must remove a product
            // that falls outside that range.
            device.Tap("\"0 a 20 € (1)\"");
            device.Tap("btnApply");
            Assert.True(device.WaitFor(() => !device.Screen().Contains("Rádio Despertador Sol")));
            Assert.Contains("Rádio Lisboa", device.Screen());
            // The results adapter is taken from the fragment in mainFrameLayout so that ReloadData
            // can be called directly.
            var results = device.Run(() => ((BaseFragmentActivity)((ActivityGroup)device.Top).CurrentActivity).SupportFragmentManager.FindFragmentById(Resource.Id.mainFrameLayout).View);
            var adapter = (SearchResultListAdapter)device.Run(() => results.FindViewById<ExpandableListView>(Android.Resource.Id.List).ExpandableListAdapter);
            int shown = adapter.Data.PageOfResults.Count;
            // Two reloads started back to back, followed by device.WaitIdle, must leave the same
            // number of results as before, so the second load replaces the first rather than
            // adding to it.
            device.Run(() => { adapter.ReloadData("price-asc", null); adapter.ReloadData("price-desc", null); });
            device.WaitIdle();
            Assert.Equal(shown, adapter.Data.PageOfResults.Count);

            // Back from the results, the history tab must list the query and the feed tab must
            // show an entry for it.
            device.Back();
            device.Tap("search_tab_history");
            Assert.True(device.Shows("\"radio\""));
            device.Tap("search_tab_feed");
            Assert.True(device.Shows("searched for radio"));
            device.NoCrash();
        }

        [Fact]
        public void InlineResultsGoWithTheSearchAndAnEmptiedTextOffersCancel()
        {
            var device = ShopApp.Start();
            device.Tab(3);
            device.Type("search_tab_search_text", "rad");
            Assert.True(device.Shows("title \"Rádio Lisboa\""));
            // Emptying the text must offer a cancel button. After a full search and Back, a new
            // query must still show its own inline results.
            device.Type("search_tab_search_text", "");
            Assert.Contains("search_tab_search_cancel", device.Screen());
            device.Type("search_tab_search_text", "radio");
            device.Done("search_tab_search_text");
            Assert.True(device.Shows("btnSort"));
            device.Back();
            device.Type("search_tab_search_text", "lisboa");
            Assert.True(device.Shows("title \"Cartas de Lisboa\""));
            device.NoCrash();
        }

        [Fact]
        public void InlineResultsFollowANewText()
        {
            var device = ShopApp.Start();
            device.Tab(3);
            device.Type("search_tab_search_text", "fado");
            Assert.True(device.Shows("title \"Fado da Madragoa\""));
            device.Type("search_tab_search_text", "rádio");
            Assert.True(device.Shows("title \"Rádio Lisboa\""));
            // Inline results must be replaced, not merged, when the text changes: no line
            // containing Fado may remain.
            Assert.DoesNotContain("Fado", device.Screen());
            device.NoCrash();
        }

        /// <summary>Points the app at a service that isn't there, with nothing left in its caches.</summary>
        static void ServicesDown()
        {
            Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, "http://127.0.0.1:1/");
            // Reflection picks each type of the loaders' assembly whose immediate base is a closed
            // CachedDataLoader<T> and sets that base's static lastCacheRefresh to
            // DateTime.MinValue. A static field of a generic type exists once per T, so each
            // closed base is reset separately, and types deriving further down are not matched.
            foreach (var cached in typeof(CachedDataLoader<>).Assembly.GetTypes().Where(t => t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(CachedDataLoader<>)))
                cached.BaseType.GetField("lastCacheRefresh", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.MinValue);
        }

        [Fact]
        public void LoadsThatFailStopTheLoaderAndCrashNothing()
        {
            var device = ShopApp.Start();
            device.Tab(4);
            Assert.True(device.Shows("LblTitle \"Pagamentos\""));
            // The services go down only after the help tab has loaded. Each screen opened after
            // that must end its loader.
            ServicesDown();
            try
            {
                device.Item("List", 0);
                Assert.True(LoaderGone(device));
                device.Tab(2);
                device.Tap("Home_btnTop");
                Assert.True(LoaderGone(device));
                device.Tap("Home_btnOfertas");
                Assert.True(LoaderGone(device));
                device.Tab(0);
                Assert.True(LoaderGone(device));
                device.Tab(1);
                Assert.True(LoaderGone(device));
                device.Tab(3);
                device.Tap("search_tab_feed");
                Assert.True(LoaderGone(device));
                device.Tap("search_tab_search");
                device.Type("search_tab_search_text", "radio");
                device.Done("search_tab_search_text");
                Assert.True(LoaderGone(device));
                device.Tab(2);
                // A leaf category is opened through ShowData directly, the same call the routing
                // tests use.
                device.Run(() => ((BaseFragmentActivity)((ActivityGroup)device.Top).CurrentActivity).ShowData(new NavigationArgs { CategoryId = 11, IsLeaf = true }));
                Assert.True(LoaderGone(device));
                device.NoCrash();

                // The real address is restored before the next Start, because Start waits for the
                // home screen's content. The services then go down again to check that the help
                // tab ends its loader with nothing loaded.
                Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, server.Url);
                device = ShopApp.Start();
                ServicesDown();
                device.Tab(4);
                Assert.True(LoaderGone(device));
            }
            finally { Environment.SetEnvironmentVariable(Constants.ServicesUrlSetting, server.Url); }
            device.NoCrash();
        }

        [Fact]
        public void FiltersThatLeaveNoResultsHideFilterAndSort()
        {
            var device = ShopApp.Start();
            device.Tab(3);
            device.Type("search_tab_search_text", "radio");
            device.Done("search_tab_search_text");
            Assert.True(device.Shows("title \"Rádio Lisboa\""));
            device.Tap("btnFilter");
            // Two filters, each with a single match, together leave no results; the empty page
            // must then hide both the filter and the sort buttons.
            device.Tap("\"Vento (1)\"");
            device.Tap("\"0 a 20 € (1)\"");
            device.Tap("btnApply");
            Assert.True(device.Shows("Sem resultados"));
            Assert.DoesNotContain("btnFilter", device.Screen());
            Assert.DoesNotContain("btnSort", device.Screen());
            device.NoCrash();
        }

        [Fact]
        public void ScannedBarcodeOpensItsProductOrTheError()
        {
            var device = ShopApp.Start();
            device.Tab(3);
            // NextScan sets the code the next scan returns. The first code opens its product, and
            // the second shows the not-found message.
            device.NextScan = "5600000799819";
            device.Tap("search_tab_search_scan");
            Assert.True(device.Shows("product_title \"O Segredo do Rio\""));
            device.Back();
            device.NextScan = "5609999999999";
            device.Tap("search_tab_search_scan");
            Assert.True(device.Shows("Não foi possível encontrar o produto."));
            device.NoCrash();
        }

        [Fact]
        public void ShopsShowTheNearestOnesTheListTheMapAndDetails()
        {
            var device = ShopApp.Start();
            // With the location set, list entry 2 must show exactly two markers, with the shop
            // asserted below first.
            device.SetLocation(41.15, -8.61);
            device.Tab(4);
            device.Item("List", 2);
            Assert.True(device.Shows("marker \"Dorrerel Gaia\""));
            var near = device.Screen().Split('\n').Where(l => l.Contains("marker \"")).ToList();
            Assert.Equal(2, near.Count);
            Assert.Contains("Dorrerel Santa Catarina", near[0]);
            device.Tap("btnShops");
            // The full list shows rows 0-7 of 12, while the map draws a marker for every one of
            // the 12 shops.
            Assert.True(device.Shows("List (rows 0-7 of 12)"));
            device.Tap("btnMap");
            Assert.Equal(12, device.Screen().Split('\n').Count(l => l.Contains("marker \"")));
            device.Tap("\"Dorrerel Faro\"");
            Assert.True(device.Shows("adress \"Rua de Santo António 50"));
            device.Tap("online_shop_email");
            // The email tap is checked only through the device log containing the shop's address.
            Assert.Contains(DeviceLog.All, l => l.Contains("faro@dorrerel.example"));
            device.NoCrash();
        }

        [Fact]
        public void HelpShowsTopicsTheirPagesAndNotificationPreferences()
        {
            var device = ShopApp.Start();
            // A registration id is stored in the GCM preferences first, and the server record
            // checked at the end must contain it.
            device.Preferences(pt.dorrerel.mobile.notifMA.GcmClient.PREFERENCES).Edit().PutString(pt.dorrerel.mobile.notifMA.GcmClient.REGISTRATION_ID_KEY, "reg-1").Commit();
            device.Tab(4);
            Assert.True(device.Shows("LblTitle \"Pagamentos\""));
            device.Item("List", 6);
            Assert.True(device.Shows("Aceitamos pagamento por referência Multibanco"));
            device.Back();
            device.Item("List", 0);
            Assert.True(device.Shows("LblTitle \"Tecnologia\""));
            // Ticking notifications on this help topic and then opening list entry 1 must show
            // notifications enabled. The stored preferences must then hold the flag and the
            // category list "2;".
            device.Check("checkBoxReceiveNotif");
            device.Item("List", 1);
            Assert.Contains("[x] CheckBox checkBoxNotificationEnabled", device.Screen());
            device.Back();
            var prefs = device.Preferences("data");
            Assert.True(prefs.GetBoolean("ReceiveNotifications", false));
            Assert.Equal("2;", prefs.GetString("NotificationCategories", ""));
            // WaitFor keeps repeating the GET until the server's stored preference string holds
            // the registration id, the flag and the categories.
            using (var http = new System.Net.Http.HttpClient())
                Assert.True(device.WaitFor(() => http.GetStringAsync(Utilities.Constants.UrlServices + "userpref/get/0200004d4143/").Result.Contains("PDEVTK=reg-1;NOT=True;DEV=android;CATS={2;};")));
            device.NoCrash();
        }
    }
}
