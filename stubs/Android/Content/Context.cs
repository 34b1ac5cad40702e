// Stand-in for Android's Context: what an app's code reaches through its activities.
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
    }
}
