// Stand-in for Mono.Android's Java.Lang.Object: a managed peer of a handle of the Java VM
// stand-in (Runtime/JNIEnv.cs).
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject>();
        IntPtr handle;

        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        /// <summary>A managed object gets a handle of its bound Java class when Java first needs one.</summary>
        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                    SetHandle(JNIEnv.NewObjectOfClass(TypeManager.JavaName(GetType())), JniHandleOwnership.TransferLocalRef);
                return handle;
            }
        }

        /// <summary>
        /// The ownership argument is ignored here, whereas Mono.Android uses it to decide how to
        /// take over and release the JNI reference.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                lock (peers) peers[value] = this;
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Object"); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        internal static void Register(IntPtr handle, IJavaObject peer)
        {
            lock (peers) peers[handle] = peer;
        }

        /// <summary>
        /// The peer of a handle: null for none, the managed object already bound to it, else a new
        /// wrapper of the class bound to its Java class or, for an interface, of its invoker.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (peers)
            {
                IJavaObject known;
                if (peers.TryGetValue(handle, out known) && known is T)
                    return (T)known;
            }
            Type type = TypeManager.Lookup(JNIEnv.GetClassNameFromInstance(handle).Replace('.', '/'));
            if (type == null || !typeof(T).IsAssignableFrom(type) || type.IsAbstract)
            {
                type = typeof(T);
                if (type.IsInterface || type.IsAbstract)
                    type = type.Assembly.GetType(type.FullName + "Invoker");
            }
            if (type == null)
                return null;
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        /// <summary>A boxed Java value (java.lang.String, Integer, ...) shows its value.</summary>
        public override string ToString()
        {
            // An object that is not a boxed value gives its .NET type's default text here, whereas
            // Mono.Android calls Java's toString.
            var v = handle == IntPtr.Zero ? null : JNIEnv.ValueOf(handle);
            return v != null ? System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : base.ToString();
        }

        static Object Box(string javaClass, object value)
        {
            return new Value(JNIEnv.NewObjectOfClass(javaClass, value));
        }

        /// <summary>A boxed Java number, boolean or string: convertible like the value it holds.</summary>
        sealed class Value : Object, IConvertible
        {
            public Value(IntPtr handle) : base(handle, JniHandleOwnership.TransferLocalRef) { }

            IConvertible Held { get { return (IConvertible)JNIEnv.ValueOf(Handle); } }

            public TypeCode GetTypeCode() { return Held.GetTypeCode(); }
            public bool ToBoolean(IFormatProvider p) { return Held.ToBoolean(p); }
            public byte ToByte(IFormatProvider p) { return Held.ToByte(p); }
            public char ToChar(IFormatProvider p) { return Held.ToChar(p); }
            public DateTime ToDateTime(IFormatProvider p) { return Held.ToDateTime(p); }
            public decimal ToDecimal(IFormatProvider p) { return Held.ToDecimal(p); }
            public double ToDouble(IFormatProvider p) { return Held.ToDouble(p); }
            public short ToInt16(IFormatProvider p) { return Held.ToInt16(p); }
            public int ToInt32(IFormatProvider p) { return Held.ToInt32(p); }
            public long ToInt64(IFormatProvider p) { return Held.ToInt64(p); }
            public sbyte ToSByte(IFormatProvider p) { return Held.ToSByte(p); }
            public float ToSingle(IFormatProvider p) { return Held.ToSingle(p); }
            public string ToString(IFormatProvider p) { return Held.ToString(p); }
            public object ToType(Type t, IFormatProvider p) { return Held.ToType(t, p); }
            public ushort ToUInt16(IFormatProvider p) { return Held.ToUInt16(p); }
            public uint ToUInt32(IFormatProvider p) { return Held.ToUInt32(p); }
            public ulong ToUInt64(IFormatProvider p) { return Held.ToUInt64(p); }
        }

        public static implicit operator Object(string value) { return value == null ? null : Box("java/lang/String", value); }
        public static implicit operator Object(int value) { return Box("java/lang/Integer", value); }
        public static implicit operator Object(long value) { return Box("java/lang/Long", value); }
        public static implicit operator Object(bool value) { return Box("java/lang/Boolean", value); }
        public static implicit operator Object(double value) { return Box("java/lang/Double", value); }
        public static explicit operator string(Object value) { return value == null ? null : value.ToString(); }
        public static explicit operator int(Object value) { return System.Convert.ToInt32(JNIEnv.ValueOf(value.Handle) ?? value.ToString(), System.Globalization.CultureInfo.InvariantCulture); }
        public static explicit operator long(Object value) { return System.Convert.ToInt64(JNIEnv.ValueOf(value.Handle) ?? value.ToString(), System.Globalization.CultureInfo.InvariantCulture); }
        public static explicit operator bool(Object value) { return System.Convert.ToBoolean(JNIEnv.ValueOf(value.Handle) ?? value.ToString(), System.Globalization.CultureInfo.InvariantCulture); }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// This does nothing, so a peer stays in the table, whereas Mono.Android's Dispose releases
        /// the Java reference.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }
}
