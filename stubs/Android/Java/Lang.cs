// Stand-in for Mono.Android's java.lang classes that the bindings pass to Java.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        IntPtr handle;

        public Throwable() { }

        public Throwable(string message) : base(message) { }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
            if (handle != IntPtr.Zero)
                Object.Register(handle, this);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                    Object.Register(handle = JNIEnv.NewObjectOfClass(TypeManager.JavaName(GetType()), Message), this);
                return handle;
            }
        }

        public void Dispose() { }
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public class Thread : Object
    {
        public Thread(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        [Register("java/lang/Thread$UncaughtExceptionHandler", "", "Java.Lang.Thread+IUncaughtExceptionHandlerInvoker")]
        public interface IUncaughtExceptionHandler : IJavaObject
        {
            void UncaughtException(Thread thread, Throwable ex);
        }
    }

    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        public Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Long(long value) : base(JNIEnv.NewObjectOfClass("java/lang/Long", value), JniHandleOwnership.TransferLocalRef) { }

        /// <summary>
        /// As in Java, this reads the system property of that name; the stand-in VM has no system
        /// properties, so the answer is null.
        /// </summary>
        public static Long GetLong(string propertyName)
        {
            return null;
        }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        public Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Boolean(bool value) : base(JNIEnv.NewObjectOfClass("java/lang/Boolean", value ? "true" : "false"), JniHandleOwnership.TransferLocalRef) { }
    }
}

namespace Java.Lang
{
    /// <summary>Java's CharSequence: a text whose ToString is its characters.</summary>
    public interface ICharSequence : Android.Runtime.IJavaObject
    {
    }
}

namespace Java.Util.Regex
{
    public class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;

        internal Pattern(string expression) { regex = new System.Text.RegularExpressions.Regex("^(?:" + expression + ")$"); }

        /// <summary>
        /// A null input counts as empty here, whereas Java's Pattern.matcher throws
        /// NullPointerException.
        /// </summary>
        public Matcher Matcher(string input) { return new Matcher(regex.IsMatch(input ?? "")); }
    }

    /// <summary>
    /// This Matcher holds only the whole-input result, unlike Java's Matcher, which also offers
    /// find and groups.
    /// </summary>
    public class Matcher : Java.Lang.Object
    {
        readonly bool matches;
        internal Matcher(bool matches) { this.matches = matches; }
        public bool Matches() { return matches; }
    }
}

namespace Java.Interop
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExportFieldAttribute : System.Attribute
    {
        public ExportFieldAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExportAttribute : System.Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }
}
