// Stand-in for Mono.Android's Android.Runtime binding attributes and handle types.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; private set; }
        public string Signature { get; private set; }
        public string Connector { get; private set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One argument of a Java call: a handle or a primitive, with its kind.</summary>
    public struct JValue
    {
        internal readonly char Kind;
        internal readonly IntPtr Ref;
        internal readonly long Integer;
        internal readonly double Real;

        public JValue(IntPtr handle) { Kind = 'L'; Ref = handle; Integer = 0; Real = 0; }
        public JValue(IJavaObject value) : this(value == null ? IntPtr.Zero : value.Handle) { }
        public JValue(bool value) { Kind = 'Z'; Ref = IntPtr.Zero; Integer = value ? 1 : 0; Real = 0; }
        public JValue(int value) { Kind = 'I'; Ref = IntPtr.Zero; Integer = value; Real = 0; }
        public JValue(long value) { Kind = 'J'; Ref = IntPtr.Zero; Integer = value; Real = 0; }
        public JValue(double value) { Kind = 'D'; Ref = IntPtr.Zero; Integer = 0; Real = value; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>No Java calls back into managed code here, so the delegate is used as it is.</summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            // Mono.Android wraps the delegate so that a managed exception is passed on to Java,
            // but here an exception thrown by the delegate reaches its caller unchanged.
            return dlg;
        }
    }
}
