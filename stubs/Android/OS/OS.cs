// Stand-in for Android's Handler, Parcel, Build and the other Android.OS types the apps use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>Posts to the UI thread of the stand-in device (the apps create handlers on it).</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }

        public bool Post(Action action)
        {
            StandIn.Device.Current.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            var device = StandIn.Device.Current;
            var timer = new System.Threading.Timer(_ => device.Post(action), null, delayMillis, System.Threading.Timeout.Infinite);
            return true;
        }
    }

    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    public interface IParcelable : Android.Runtime.IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : Android.Runtime.IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }

    /// <summary>A parcel: values written in order and read back in the same order.</summary>
    public class Parcel : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();
        int read;

        public Parcel() { }

        public void WriteString(string value) { values.Add(value); }
        public void WriteInt(int value) { values.Add(value); }
        public string ReadString() { return (string)values[read++]; }
        public int ReadInt() { return (int)values[read++]; }

        public void WriteTypedList(IList list)
        {
            values.Add(list == null ? -1 : list.Count);
            if (list != null)
                foreach (IParcelable item in list)
                    item.WriteToParcel(this, ParcelableWriteFlags.None);
        }

        /// <summary>As in Mono.Android, a managed list goes to Java as a copy, so only a Java list is filled.</summary>
        public void ReadTypedList(IList list, IParcelableCreator creator)
        {
            if (!(list.GetType().IsGenericType && list.GetType().GetGenericTypeDefinition() == typeof(Android.Runtime.JavaList<>)))
                list = new ArrayList(list);
            list.Clear();
            int n = ReadInt();
            for (int i = 0; i < n; i++)
                list.Add(creator.CreateFromParcel(this));
        }
    }

    public enum BuildVersionCodes { IceCreamSandwich = 14, JellyBean = 16, Kitkat = 19 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in device runs Android 4.4.</summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Kitkat; } }
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The app's resource ids are final here; nothing to update.</summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.Provider { internal static class Namespace { } }
namespace Android.Telephony { internal static class Namespace { } }
namespace Android.Hardware.Cameras { internal static class Namespace { } }
namespace Android.Preferences { internal static class Namespace { } }
namespace Android.Support.V4.Widget { internal static class Namespace { } }
