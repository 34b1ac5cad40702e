/*
 * Drives the shop app through a Device across its five tabs. The tests cover closing, the splash
 * without a network, the home highlights and live feed, moving from catalogue to product lists,
 * favourites, paging and view style of the product list, and the product screen. Shows waits until
 * the text appears on screen. Most tests end with NoCrash. The "shop" collection keeps these tests
 * from running alongside the loader and checkout tests that use the same data.
 */
using System.Linq;
using Android.Support.V4.App;
using pt.dorrerel.mobile;
using StandIn;
using Xunit;

namespace Tests.Shop
{
    [Collection("shop")]
    public class BrowsingTests
    {
        [Fact]
        public void StartShowsFiveTabsWithHomeAndBackAsksBeforeClosing()
        {
            var device = ShopApp.Start();
            Assert.IsType<MainActivity>(device.Top);
            // Home is the selected tab, at index 2, and the catalogue is index 0.
            Assert.Contains("tabs: icn_catalog | icn_promotions | *icn_home | icn_search | icn_help", device.Screen());
            // Back on the main screen asks before closing. Cancelar keeps the app open, while
            // Fechar closes it and leaves no top activity and no leaked receiver in the log.
            device.Back();
            Assert.Contains("Quer fechar a aplicação Dorrerel?", device.Screen());
            device.Dialog("Cancelar");
            Assert.IsType<MainActivity>(device.Top);
            device.Back();
            device.Dialog("Fechar");
            Assert.Null(device.Top);
            Assert.DoesNotContain(DeviceLog.All, l => l.StartsWith("leaked receiver"));
            device.NoCrash();
        }

        [Fact]
        public void WithoutNetworkTheSplashOffersOnlyToClose()
        {
            // Without a network the splash stays on top and only offers to close.
            var device = ShopApp.Start(network: false);
            Assert.IsType<SplashScreen>(device.Top);
            Assert.Contains("Não há ligação à internet. A aplicação vai fechar.", device.Screen());
            device.Dialog("Fechar");
            Assert.Null(device.Top);
        }

        [Fact]
        public void HomeShowsOffersBestSellersAndTheLiveFeed()
        {
            var device = ShopApp.Start();
            Assert.Contains("title \"Auscultadores Silêncio\"", device.Screen());
            // The top-sales view pages through root categories: page 0 shows "Livros" and item 2
            // shows "Tecnologia".
            device.Tap("Home_btnTop");
            Assert.True(device.Shows("TopSales_Title \"Livros\""));
            device.Item("TopSales_Pager", 2);
            Assert.True(device.Shows("TopSales_Title \"Tecnologia\""));
            device.Tap("Home_btnFeed");
            Assert.True(device.Shows("Um utilizador viu"));
            // Scrolls at most three times, stopping as soon as the wanted feed entry is on screen.
            for (int i = 0; i < 3 && !device.Screen().Contains("Um utilizador viu Noites de Verão"); i++)
                device.Scroll("Feed_List");
            device.Tap("\"Um utilizador viu Noites de Verão\"");
            Assert.True(device.Shows("product_title \"Noites de Verão\""));
            device.NoCrash();
        }

        [Fact]
        public void TappingTheBigHighlightOpensItsProductAndNewHighlightsReachThePager()
        {
            var device = ShopApp.Start();
            device.Tap("viewpager");
            Assert.True(device.Shows("product_title \"Noites de Verão\""));
            device.Back();

            // Reads the highlights adapter through the view tree inside device.Run. It then sets
            // Children through reflection and calls NotifyDataSetChanged, and the pager must
            // follow the change.
            var adapter = device.Run(() => device.Top.Window.DecorView.FindViewById<Android.Widget.ListView>(Resource.Id.Highlights_List).Adapter);
            device.Run(() =>
            {
                adapter.GetType().GetProperty("Children").SetValue(adapter, new System.Collections.Generic.List<Model.SiteHomeHighlight>
                {
                    new Model.SiteHomeHighlight { Type = "0", ID = "101", Title = "O Segredo do Rio" }
                });
                ((Android.Widget.BaseAdapter)adapter).NotifyDataSetChanged();
            });
            // The single new highlight, of type "0" with ID "101", becomes the pager's only page,
            // and tapping it opens product 101.
            Assert.True(device.Shows("ViewPager viewpager (page 0 of 1)"));
            device.Tap("viewpager");
            Assert.True(device.Shows("product_title \"O Segredo do Rio\""));
            device.NoCrash();
        }

        [Fact]
        public void FeedItemOfASearchReachesTheProductScreensError()
        {
            var device = ShopApp.Start();
            device.Tap("Home_btnFeed");
            Assert.True(device.Shows("Um utilizador viu"));
            for (int i = 0; i < 3 && !device.Screen().Contains("Um utilizador viu fado"); i++)
                device.Scroll("Feed_List");
            // A feed entry for a search still opens the product screen, which shows the not-found
            // error.
            device.Tap("\"Um utilizador viu fado\"");
            Assert.True(device.Shows("product_error_text \"Não foi possível encontrar o produto.\""));
            device.NoCrash();
        }

        [Fact]
        public void FavouriteProductListOpensItsProducts()
        {
            var device = ShopApp.Start();
            device.Tab(0);
            // Two catalogue levels down, item 2 opens the "Jazz no Cais" list. After it is made a
            // favourite, the favourites entry "Jazz" reopens it.
            device.Item("category_listview", 1);
            device.Item("category_listview", 2);
            Assert.True(device.Shows("LblTitle \"Jazz no Cais\""));
            device.Tap("btnFavorite");
            device.Back();
            device.Back();
            device.Tap("buttonFavorites");
            device.Tap("\"Jazz\"");
            Assert.True(device.Shows("LblTitle \"Jazz no Cais\""));
            device.NoCrash();
        }

        [Fact]
        public void CatalogueLeadsFromRootsToAProductListAndKeepsFavourites()
        {
            var device = ShopApp.Start();
            device.Tab(0);
            Assert.True(device.Shows("LblTitle \"Tecnologia\""));
            device.Item("category_listview", 2);
            Assert.True(device.Shows("LblTitle \"Computadores\""));
            // This favourite later appears as "Tecnologia" in the favourites list.
            device.Tap("btnFavoriteCategoryProduct");
            device.Item("category_listview", 1);
            Assert.True(device.Shows("LblTitle \"Portátil Aero 14\""));
            device.Back();
            device.Back();
            device.Tap("buttonFavorites");
            Assert.True(device.Shows("text1 \"Tecnologia\""));
            device.NoCrash();
        }

        [Fact]
        public void ProductListPagesAsTheUserScrollsAndRemembersItsStyle()
        {
            var device = ShopApp.Start();
            device.Tab(0);
            // Item 0 at two levels opens a product list whose first page holds 15 rows, the
            // loader's page size, and the loading view is no longer visible.
            device.Item("category_listview", 0);
            device.Item("category_listview", 0);
            Assert.True(device.Shows("shopList (rows 0-3 of 15, 1 columns)"));
            Assert.NotEqual(Android.Views.ViewStates.Visible, device.Run(() => device.Top.Window.DecorView.FindViewById(Resource.Id.viewProductLoading).Visibility));
            // Scrolling towards the end loads the next page, raising the total to 18, the same
            // count the loader test finds.
            device.Scroll("shopList");
            device.Scroll("shopList");
            Assert.True(device.Shows("of 18, 1 columns"));
            device.Scroll("shopList");
            device.Scroll("shopList");
            Assert.Contains("rows 14-17 of 18", device.Screen());
            // Two taps on btnGrid reach the two-column grid. Leaving the screen stores 2 as
            // "view_type" in the "data" preferences, and reopening a list uses two columns again.
            device.Tap("btnGrid");
            device.Tap("btnGrid");
            Assert.Contains("2 columns", device.Screen());
            Assert.Contains("btnGrid (grid2)", device.Screen());
            device.Back();
            Assert.Equal(2, device.Preferences("data").GetInt("view_type", 0));
            device.Item("category_listview", 0);
            Assert.True(device.Shows("2 columns"));
            device.NoCrash();
        }

        [Fact]
        public void ProductScreenShowsTheProductItsSpecificationsReviewsAndFavourite()
        {
            var device = ShopApp.Start();
            // Opens the product screen directly by calling ShowData on the tab group's current
            // activity inside device.Run.
            device.Run(() => ((BaseFragmentActivity)((Android.App.ActivityGroup)device.Top).CurrentActivity)
                .ShowData(new NavigationArgs { ProductId = "104", Title = "Noites de Verão" }));
            // Prices show with a decimal comma and the euro sign. An old price and three images
            // are shown alongside.
            Assert.True(device.Shows("product_price \"22,06 €\""));
            string screen = device.Screen();
            Assert.Contains("product_old_price \"27,57 €\"", screen);
            Assert.Contains("product_availability \"Disponível\"", screen);
            Assert.Contains("ViewPager product_images (page 0 of 3)", screen);
            device.Tap("btnFavorite");
            // The favourite is stored in the shared FavoriteData under id "104" with type Product.
            Assert.NotNull(FavoriteData.SharedInstance["104", Model.FavoriteType.Product]);
            device.Tap("btn_reviews");
            device.Back();
            device.Tap("btn_factsheet");
            Assert.True(device.Shows("value \"Português\""));
            device.NoCrash();
        }

        [Fact]
        public void UnknownProductShowsTheError()
        {
            var device = ShopApp.Start();
            device.Run(() => ((BaseFragmentActivity)((Android.App.ActivityGroup)device.Top).CurrentActivity)
                .ShowData(new NavigationArgs { ProductId = "0", Title = "" }));
            // Id "0" is unknown, so the product screen shows its not-found text.
            Assert.True(device.Shows("product_error_text \"Não foi possível encontrar o produto.\""));
        }
    }
}
