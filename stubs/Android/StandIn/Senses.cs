// Stand-in: the device's senses and services (network, Wi-Fi address, location, the camera's next
// barcode), which the shell and the tests set, and the app's values and raw resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Locations;

namespace StandIn
{
    public partial class Device
    {
        readonly List<Tuple<Context, BroadcastReceiver, IntentFilter>> receivers = new List<Tuple<Context, BroadcastReceiver, IntentFilter>>();
        readonly List<ILocationListener> locationListeners = new List<ILocationListener>();
        Android.Content.Res.Resources resources;
        double[] location;

        public bool NetworkOn { get; internal set; } = true;
        public string MacAddress { get { return "02:00:00:4d:41:43"; } }

        /// <summary>The code the camera sees at the next scan; null: the scan is cancelled.</summary>
        public string NextScan { get; set; }

        class ApplicationContext : Context { }

        Context appContext;

        public Context AppContext { get { return appContext ?? (appContext = new ApplicationContext()); } }

        public Android.Content.Res.Resources Resources { get { return resources ?? (resources = new Android.Content.Res.Resources(this)); } }

        public Java.Lang.Object SystemService(string name)
        {
            // Only these four names give a manager here, and any other name gives null; on Android
            // other system services, such as the alarm or notification service, give their
            // managers too.
            switch (name)
            {
                case Context.ConnectivityService: return new Android.Net.ConnectivityManager();
                case Context.WifiService: return new Android.Net.Wifi.WifiManager();
                case Context.LocationService: return new LocationManager();
                case Context.InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
            }
            return null;
        }

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add(Tuple.Create(context, receiver, filter));
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers) receivers.RemoveAll(r => r.Item2 == receiver);
        }

        /// <summary>As on Android, a destroyed activity's receivers are unregistered, each told in the log as leaked.</summary>
        internal void ReleaseReceivers(Context context)
        {
            lock (receivers)
                foreach (var r in receivers.Where(r => r.Item1 == context).ToList())
                {
                    receivers.Remove(r);
                    DeviceLog.Write("leaked receiver: " + r.Item2.GetType().Name + " of " + context.GetType().Name);
                }
        }

        /// <summary>Turns the network on or off; registered receivers hear of the change.</summary>
        public void SetNetwork(bool on)
        {
            NetworkOn = on;
            List<Tuple<Context, BroadcastReceiver, IntentFilter>> listening;
            lock (receivers) listening = receivers.Where(r => r.Item3.Action == Android.Net.ConnectivityManager.ConnectivityAction).ToList();
            foreach (var r in listening)
                Post(() => r.Item2.OnReceive(r.Item1, new Intent(Android.Net.ConnectivityManager.ConnectivityAction)));
            WaitIdle();
        }

        public Location CurrentLocation()
        {
            var l = location;
            return l == null ? null : new Location(LocationManager.NetworkProvider) { Latitude = l[0], Longitude = l[1] };
        }

        /// <summary>Sets where the device is; location listeners hear of it.</summary>
        public void SetLocation(double latitude, double longitude)
        {
            location = new[] { latitude, longitude };
            foreach (var listener in locationListeners.ToList())
                Post(() => listener.OnLocationChanged(CurrentLocation()));
            WaitIdle();
        }

        internal void AddLocationListener(ILocationListener listener)
        {
            locationListeners.Add(listener);
            if (location != null)
                Post(() => listener.OnLocationChanged(CurrentLocation()));
        }

        internal void RemoveLocationListener(ILocationListener listener) { locationListeners.Remove(listener); }

        /// <summary>The element of a value resource (string, string-array, plurals, dimen, color) in Resources/values.</summary>
        internal XElement Value(string element, int id)
        {
            string name = ResourceName(element == "string-array" ? "Array" : element == "dimen" ? "Dimension" : char.ToUpper(element[0]) + element.Substring(1), id);
            foreach (var file in Directory.GetFiles(Path.Combine(appDir, "Resources", "values"), "*.xml"))
            {
                var e = XDocument.Load(file).Root.Elements(element).FirstOrDefault(x => (string)x.Attribute("name") == name);
                if (e != null)
                    return e;
            }
            throw new KeyNotFoundException("no " + element + " resource " + name);
        }

        internal string RawFile(int id)
        {
            string name = ResourceName("Raw", id);
            return Directory.GetFiles(Path.Combine(appDir, "Resources", "raw"), name + ".*").First();
        }
    }
}
