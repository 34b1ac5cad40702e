// Stand-in for Android's Context: what an app reaches through its activities (starting
// activities, preferences, assets, its package), served by the stand-in device.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768 }

    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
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
            return StandIn.Device.Current.Preferences(name);
        }

        public AssetManager Assets { get { return StandIn.Device.Current.Assets; } }

        public PackageManager PackageManager { get { return StandIn.Device.Current.PackageManager; } }

        public string PackageName { get { return StandIn.Device.Current.PackageName; } }
    }
}
