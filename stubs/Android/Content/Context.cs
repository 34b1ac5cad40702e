// Stand-in for Android's Context: what an app reaches through its activities (starting
// activities, preferences, assets, its package), served by the stand-in device.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768 }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        internal string Action { get; private set; }
    }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string WifiService = "wifi";
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";

        public Resources Resources { get { return StandIn.Device.Current.Resources; } }

        public Java.Lang.Object GetSystemService(string name) { return StandIn.Device.Current.SystemService(name); }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            StandIn.Device.Current.RegisterReceiver(this, receiver, filter);
            // Always null here, unlike Android, which returns the latest sticky broadcast that
            // matches the filter.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver) { StandIn.Device.Current.UnregisterReceiver(receiver); }

        /// <summary>Files of the app's own files folder.</summary>
        public System.IO.Stream OpenFileInput(string name)
        {
            return System.IO.File.OpenRead(System.IO.Path.Combine(StandIn.Device.Current.DataDir, "files", name));
        }

        public System.IO.Stream OpenFileOutput(string name, FileCreationMode mode)
        {
            var path = System.IO.Path.Combine(StandIn.Device.Current.DataDir, "files", name);
            return new System.IO.FileStream(path, mode == FileCreationMode.Append ? System.IO.FileMode.Append : System.IO.FileMode.Create);
        }

        public string GetString(int resId) { return Resources.GetString(resId); }

        public virtual void StartActivity(Intent intent)
        {
            StandIn.Device.Current.StartActivity(this, intent);
        }

        public void StartActivity(Type activityType)
        {
            StartActivity(new Intent(this, activityType));
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode is ignored here, while Android uses it for the access of the preferences
            // file.
            return StandIn.Device.Current.Preferences(name);
        }

        public AssetManager Assets { get { return StandIn.Device.Current.Assets; } }

        public PackageManager PackageManager { get { return StandIn.Device.Current.PackageManager; } }

        public string PackageName { get { return StandIn.Device.Current.PackageName; } }
    }
}
