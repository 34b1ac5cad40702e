// Stand-in for Mono.Android's binder interfaces.
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// Declares none of Android's IBinder members, such as Transact.
    /// </summary>
    [Register("android/os/IBinder", "", "")]
    public interface IBinder : IJavaObject
    {
    }

    [Register("android/os/IInterface", "", "")]
    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }
}
