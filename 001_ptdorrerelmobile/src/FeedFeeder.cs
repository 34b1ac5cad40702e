using System;
using Android.Content;
using Android.Locations;
using Android.Net.Wifi;
using Logic.Business;
using Model;

namespace Utilities
{
	/// <summary>
	/// Records an action of the user in the live feed, with the device's last known location and
	/// its address on the network.
	/// </summary>
	public static class FeedFeeder
	{
		public static void SetFeedActionV2(Context context, FeedActionEnum action, FeedActionEventArgs args)
		{
			var locationManager = (LocationManager)context.GetSystemService(Context.LocationService);
			Android.Locations.Location location = locationManager.GetLastKnownLocation(locationManager.GetBestProvider(new Criteria(), true));
			int ip = ((WifiManager)context.GetSystemService(Context.WifiService)).ConnectionInfo.IpAddress;
			string address = string.Format("{0}.{1}.{2}.{3}", ip & 0xff, (ip >> 8) & 0xff, (ip >> 16) & 0xff, (ip >> 24) & 0xff);
			Logic.Business.FeedFeeder.SetFeedActionV2(action, args, location == null ? 0 : location.Latitude, location == null ? 0 : location.Longitude, address);
		}
	}
}
