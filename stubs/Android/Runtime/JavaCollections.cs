// Stand-in for Mono.Android's Java collection wrappers: a Java list or map handle holds a copy
// of the managed items.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JNIEnv.ValueOf(handle) as IDictionary ?? (handle == IntPtr.Zero ? null : new Hashtable());
        }

        public static IntPtr ToLocalJniHandle(IDictionary items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.NewObjectOfClass("java/util/HashMap", new Hashtable(items));
        }
    }

    public class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JNIEnv.ValueOf(handle) as IDictionary<K, V> ?? (handle == IntPtr.Zero ? null : new Dictionary<K, V>());
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.NewObjectOfClass("java/util/HashMap", new Dictionary<K, V>(items));
        }
    }

    /// <summary>A Java list: what a Java method puts in it stays in it.</summary>
    public class JavaList<T> : List<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JNIEnv.ValueOf(handle) as IList<T> ?? (handle == IntPtr.Zero ? null : new List<T>());
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.NewObjectOfClass("java/util/ArrayList", new List<T>(items));
        }
    }
}
