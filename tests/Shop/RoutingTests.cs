/*
 * Checks which fragment the home activity shows for different navigation arguments, and that
 * favourites survive a restart of the app.
 */
using System;
using Android.App;
using Android.Support.V4.App;
using pt.dorrerel.mobile;
using StandIn;
using Xunit;

namespace Tests.Shop
{
    [Collection("shop")]
    public class RoutingTests
    {
        static Type Shown(Device device, NavigationArgs args)
        {
            // Asks the current home activity to show args, then returns the type of the fragment
            // in Fragment_Container; both calls go through device.Run, one after the other.
            var home = (BaseFragmentActivity)((ActivityGroup)device.Top).CurrentActivity;
            device.Run(() => home.ShowData(args));
            return device.Run(() => home.SupportFragmentManager.FindFragmentById(Resource.Id.Fragment_Container).GetType());
        }

        [Fact]
        public void ShowDataRoutesByCampaignTypeLeafAndProduct()
        {
            var device = ShopApp.Start();
            // Campaign links (ScreenType 5) route by Type: 1 opens a product, and 2 opens a
            // product list if IsLeaf is set and a category otherwise. A bare CategoryId follows
            // the same leaf rule and wins over a ProductId given with it, while a ProductId alone
            // opens that product.
            Assert.Equal(typeof(FragmentProduct), Shown(device, new NavigationArgs { ScreenType = 5, Type = 1, LinkId = 104 }));
            Assert.Equal(typeof(FragmentProducts), Shown(device, new NavigationArgs { ScreenType = 5, Type = 2, LinkId = 11, IsLeaf = true }));
            Assert.Equal(typeof(FragmentCategory), Shown(device, new NavigationArgs { ScreenType = 5, Type = 2, LinkId = 1 }));
            Assert.Equal(typeof(FragmentProducts), Shown(device, new NavigationArgs { CategoryId = 22, IsLeaf = true }));
            Assert.Equal(typeof(FragmentCategory), Shown(device, new NavigationArgs { CategoryId = 2, ProductId = "134" }));
            Assert.Equal(typeof(FragmentProduct), Shown(device, new NavigationArgs { ProductId = "134" }));
            Assert.True(device.Shows("product_title \"Rádio Lisboa\""));
            device.NoCrash();
        }

        [Fact]
        public void FavouritesAreKeptAcrossARestart()
        {
            var device = ShopApp.Start();
            device.Tab(0);
            device.Item("category_listview", 1);
            Assert.True(device.Shows("LblTitle \"Fado\""));
            device.Tap("btnFavoriteCategoryProduct");
            device.Item("category_listview", 1);
            device.Item("shopList", 0);
            Assert.True(device.Shows("product_title \"Saudade Antiga\""));
            device.Tap("btnFavorite");

            // ShopApp.Start resets FavoriteData's shared instance. With keepData set, the
            // favourites must therefore come back from the device's stored data.
            device = ShopApp.Start(keepData: true);
            device.Tab(0);
            device.Tap("buttonFavorites");
            Assert.True(device.Shows("text1 \"Música\""));
            Assert.Contains("text1 \"Saudade Antiga\"", device.Screen());
            device.Item("favorite_listview", 1);
            Assert.True(device.Shows("product_title \"Saudade Antiga\""));
            device.NoCrash();
        }
    }
}
