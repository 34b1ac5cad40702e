// Stand-in for Android's package manager and asset manager, read from the app's manifest and
// Assets folder.
using System.IO;

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4 }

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
