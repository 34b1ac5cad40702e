// Stand-in for Android's network and location services: they report the stand-in device's
// network state, Wi-Fi address and location, which the shell can change.
using System.Collections.Generic;
using Android.OS;

namespace Android.Net
{
    /// <summary>
    /// This NetworkInfo is always available and connected, whereas Android reports the actual
    /// network's state.
    /// </summary>
    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo() { }
        public bool IsAvailable { get { return true; } }
        public bool IsConnected { get { return true; } }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        /// <summary>Null while the device has no network, as on a phone.</summary>
        public NetworkInfo ActiveNetworkInfo { get { return StandIn.Device.Current.NetworkOn ? new NetworkInfo() : null; } }
    }
}

namespace Android.Net.Wifi
{
    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo() { }
        public string MacAddress { get { return StandIn.Device.Current.MacAddress; } }

        /// <summary>The device's own address on its network, as Android packs it (least significant byte first).</summary>
        public int IpAddress { get { return 0x0100007F; } }
    }

    public class WifiManager : Java.Lang.Object
    {
        public WifiInfo ConnectionInfo { get { return new WifiInfo(); } }
    }
}

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }

        public string Provider { get; private set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>The great-circle distance in metres.</summary>
        public float DistanceTo(Location dest)
        {
            // Distance is measured on a sphere of this radius in metres, whereas Android measures
            // on the WGS84 ellipsoid, so results differ slightly.
            const double R = 6371000;
            double dLat = (dest.Latitude - Latitude) * System.Math.PI / 180, dLon = (dest.Longitude - Longitude) * System.Math.PI / 180;
            double a = System.Math.Sin(dLat / 2) * System.Math.Sin(dLat / 2) + System.Math.Cos(Latitude * System.Math.PI / 180) * System.Math.Cos(dest.Latitude * System.Math.PI / 180) * System.Math.Sin(dLon / 2) * System.Math.Sin(dLon / 2);
            return (float)(R * 2 * System.Math.Atan2(System.Math.Sqrt(a), System.Math.Sqrt(1 - a)));
        }
    }

    public class Criteria : Java.Lang.Object
    {
        public Criteria() { }
    }

    public class LocationProvider : Java.Lang.Object
    {
        internal LocationProvider(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    /// <summary>The device's one provider reports the location set on the device, to each listener.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string NetworkProvider = "network";
        public const string GpsProvider = "gps";

        public LocationProvider GetProvider(string name) { return new LocationProvider(name); }

        /// <summary>
        /// This is always the network provider, whatever the criteria, whereas Android may pick
        /// another or return null.
        /// </summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly) { return NetworkProvider; }

        public Location GetLastKnownLocation(string provider) { return StandIn.Device.Current.CurrentLocation(); }

        /// <summary>
        /// The provider, minimum time and minimum distance are ignored here.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            StandIn.Device.Current.AddLocationListener(listener);
        }

        public void RemoveUpdates(ILocationListener listener) { StandIn.Device.Current.RemoveLocationListener(listener); }
    }
}
