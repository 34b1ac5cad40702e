using System;
using System.Linq;
using System.Reflection;
using pt.dorrerel.mobile;
using StandIn;
using Xunit;

namespace Tests.Shop
{
    /// <summary>Starts the shop app on a new device, as a new process of the app would.</summary>
    static class ShopApp
    {
        public static Device Start(bool network = true, bool keepData = false)
        {
            // A new process starts with the app's static state unset.
            CustomTabHost.canChangeCurrentTab = false;
            typeof(FavoriteData).GetField("sharedInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            MyApp.basketProducts.Clear();
            MyApp.basketPromo.Clear();
            var device = Device.Start(typeof(MainActivity).Assembly, clearData: !keepData, networkOn: network);
            if (network)
                Assert.True(device.WaitFor(() => device.Screen().Contains("Morte no Chiado")), device.Screen());
            DeviceLog.TakeNew();
            return device;
        }

        public static bool Shows(this Device device, string text)
        {
            return device.WaitFor(() => device.Screen().Contains(text), 15000);
        }

        public static void NoCrash(this Device device)
        {
            Assert.Empty(device.Crashes);
        }
    }
}
