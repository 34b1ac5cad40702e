// Stand-in for Android's package manager and asset manager, read from the app's manifest and
// Assets folder.
using System.IO;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    [System.Flags]
    public enum ConfigChanges { KeyboardHidden = 0x20, Orientation = 0x80, ScreenSize = 0x400 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        readonly PackageInfo info;

        internal PackageManager(PackageInfo info) { this.info = info; }

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            // The flags are ignored here, while Android uses them to choose which extra details
            // the returned info carries.
            if (packageName != info.PackageName)
                throw new NameNotFoundException(packageName);
            return info;
        }

        public class NameNotFoundException : Java.Lang.Throwable
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources, read from its Resources folder: values (strings, arrays, plurals, dimensions) and raw files.</summary>
    public class Resources : Java.Lang.Object
    {
        readonly StandIn.Device device;

        internal Resources(StandIn.Device device) { this.device = device; }

        public Android.Util.DisplayMetrics DisplayMetrics { get { return Android.Util.DisplayMetrics.Screen; } }

        public string GetString(int id) { return device.Value("string", id).Value; }

        public string[] GetStringArray(int id)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(device.Value("string-array", id).Elements("item"), e => e.Value));
        }

        /// <summary>A dimension in pixels: dp and sp are scaled by the screen's density.</summary>
        public float GetDimension(int id)
        {
            string v = device.Value("dimen", id).Value.Trim();
            float n = float.Parse(System.Text.RegularExpressions.Regex.Match(v, "^-?[0-9.]+").Value, System.Globalization.CultureInfo.InvariantCulture);
            // Every unit but px is multiplied by Density here. Android scales sp by the
            // font-scaled density and converts in, mm and pt from the screen's dpi.
            return v.EndsWith("px") ? n : n * DisplayMetrics.Density;
        }

        /// <summary>The plural's "one" text for 1, else its "other" text.</summary>
        public string GetQuantityString(int id, int quantity)
        {
            var items = device.Value("plurals", id).Elements("item");
            var one = System.Linq.Enumerable.FirstOrDefault(items, e => (string)e.Attribute("quantity") == "one");
            var other = System.Linq.Enumerable.First(items, e => (string)e.Attribute("quantity") == "other");
            return (quantity == 1 && one != null ? one : other).Value;
        }

        public Stream OpenRawResource(int id) { return File.OpenRead(device.RawFile(id)); }
    }

    public class AssetManager : Java.Lang.Object
    {
        readonly string folder;

        internal AssetManager(string folder) { this.folder = folder; }

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(folder, fileName));
        }
    }
}
