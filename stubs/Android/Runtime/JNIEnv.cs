// Stand-in for the Java VM behind Mono.Android's JNIEnv. No Java code runs: handles name classes,
// objects and strings; each Java method called is written to the device log with its arguments,
// and a call that returns an object answers a new object of the signature's return class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        class Record
        {
            public string ClassName;   // the object's Java class, e.g. java/lang/String
            public object Value;       // a string's text, a list's or map's items
            public bool IsClass;       // a class handle: ClassName is the class it stands for
        }

        class Method
        {
            public string ClassName, Name, Signature;
        }

        static readonly object sync = new object();
        static readonly Dictionary<IntPtr, Record> records = new Dictionary<IntPtr, Record>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, Method> methods = new Dictionary<IntPtr, Method>();
        static long next = 0x1000;

        static IntPtr Add(Record record)
        {
            lock (sync)
            {
                var handle = new IntPtr(++next);
                records[handle] = record;
                return handle;
            }
        }

        static Record Get(IntPtr handle)
        {
            lock (sync)
            {
                Record r;
                records.TryGetValue(handle, out r);
                return r;
            }
        }

        internal static IntPtr NewObjectOfClass(string className, object value = null)
        {
            return Add(new Record { ClassName = className, Value = value });
        }

        internal static object ValueOf(IntPtr handle)
        {
            var r = Get(handle);
            return r == null ? null : r.Value;
        }

        public static IntPtr FindClass(string name)
        {
            lock (sync)
            {
                IntPtr h;
                if (!classes.TryGetValue(name, out h))
                    classes[name] = h = Add(new Record { ClassName = name, IsClass = true });
                return h;
            }
        }

        public static IntPtr FindClass(string name, ref IntPtr cache)
        {
            if (cache == IntPtr.Zero)
                cache = FindClass(name);
            return cache;
        }

        public static IntPtr GetObjectClass(IntPtr obj)
        {
            var r = Get(obj);
            return r == null ? IntPtr.Zero : FindClass(r.ClassName);
        }

        public static string GetClassNameFromInstance(IntPtr obj)
        {
            var r = Get(obj);
            return r == null ? null : r.ClassName.Replace('/', '.');
        }

        /// <summary>
        /// Decided by whether the managed types mapped from the two names are assignable, not by
        /// Java's class hierarchy; unless the names match exactly, a name with no mapped type gives
        /// false.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr cls)
        {
            var r = Get(obj);
            var c = Get(cls);
            if (r == null || c == null)
                return false;
            if (r.ClassName == c.ClassName)
                return true;
            Type own = TypeManager.Lookup(r.ClassName, true), wanted = TypeManager.Lookup(c.ClassName, true);
            return own != null && wanted != null && wanted.IsAssignableFrom(own);
        }

        /// <summary>
        /// Answers the same handle, where JNI makes a new global reference.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) { return handle; }

        /// <summary>
        /// Does nothing, so the handle's record stays in the table.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) { }

        /// <summary>Only strings are dropped: classes are shared and objects may have wrappers.</summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (sync)
            {
                Record r;
                if (records.TryGetValue(handle, out r) && !r.IsClass && r.ClassName == "java/lang/String")
                    records.Remove(handle);
            }
        }

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : NewObjectOfClass("java/lang/String", text);
        }

        /// <summary>
        /// transfer is ignored, so even with TransferLocalRef the string's record is kept, where
        /// Mono.Android would delete the reference.
        /// </summary>
        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            return ValueOf(handle) as string;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : value.Handle;
        }

        /// <summary>
        /// Any name and signature get an id, even for a method the class lacks, where JNI would
        /// throw NoSuchMethodError.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr cls, string name, string signature)
        {
            var c = Get(cls);
            var m = new Method { ClassName = c == null ? null : c.ClassName, Name = name, Signature = signature };
            lock (sync)
            {
                var h = new IntPtr(++next);
                methods[h] = m;
                return h;
            }
        }

        public static IntPtr GetStaticMethodID(IntPtr cls, string name, string signature)
        {
            return GetMethodID(cls, name, signature);
        }

        /// <summary>
        /// The signature is ignored: no constructor runs, only a log line is written and a fresh
        /// handle of the class is made.
        /// </summary>
        public static IntPtr CreateInstance(Type type, string signature, params JValue[] args)
        {
            string name = TypeManager.JavaName(type);
            Call(null, name.Substring(name.LastIndexOf('/') + 1), args, true);
            return NewObjectOfClass(name);
        }

        public static IntPtr NewObject(IntPtr cls, IntPtr ctor, params JValue[] args)
        {
            var c = Get(cls);
            Call(null, c.ClassName.Substring(c.ClassName.LastIndexOf('/') + 1), args, true);
            return NewObjectOfClass(c.ClassName);
        }

        static Method Find(IntPtr id)
        {
            lock (sync)
                return methods[id];
        }

        /// <summary>Writes the call to the device log and answers its return value's handle.</summary>
        static IntPtr Call(IntPtr? obj, IntPtr id, JValue[] args)
        {
            var m = Find(id);
            Call(obj, m.Name, args, false);
            string ret = m.Signature.Substring(m.Signature.IndexOf(')') + 1);
            // Java would hand back its real result, possibly null; here each object-returning call
            // yields a new, empty object of the declared return class, so a returned String reads
            // as null through GetString.
            if (ret.StartsWith("L"))
                return NewObjectOfClass(ret.Substring(1, ret.Length - 2));
            if (ret.StartsWith("["))
                return NewObjectOfClass(ret);
            return IntPtr.Zero;
        }

        static void Call(IntPtr? obj, string name, JValue[] args, bool constructor)
        {
            string text = string.Join(", ", (args ?? new JValue[0]).Select(Describe));
            StandIn.DeviceLog.Write((constructor ? "new " : "") + name + "(" + text + ")");
        }

        static string Describe(JValue v)
        {
            switch (v.Kind)
            {
                case 'Z': return v.Integer != 0 ? "true" : "false";
                case 'I':
                case 'J': return v.Integer.ToString(CultureInfo.InvariantCulture);
                case 'D': return v.Real.ToString(CultureInfo.InvariantCulture);
            }
            if (v.Ref == IntPtr.Zero)
                return "null";
            var r = Get(v.Ref);
            if (r == null)
                return "null";
            if (r.Value is string)
                return (string)r.Value;
            if (r.Value is IDictionary)
                return "{" + string.Join(", ", ((IDictionary)r.Value).Cast<DictionaryEntry>().Select(e => e.Key + "=" + e.Value)) + "}";
            if (r.Value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)r.Value).Cast<object>()) + "]";
            if (r.Value != null)
                return r.Value.ToString();
            return r.ClassName.Substring(r.ClassName.LastIndexOfAny(new[] { '/', '$' }) + 1);
        }

        public static void CallVoidMethod(IntPtr obj, IntPtr id) { Call(obj, id, null); }
        public static void CallVoidMethod(IntPtr obj, IntPtr id, params JValue[] args) { Call(obj, id, args); }
        public static unsafe void CallVoidMethod(IntPtr obj, IntPtr id, JValue* args)
        {
            Call(obj, id, Arguments(Find(id).Signature, args));
        }

        static unsafe JValue[] Arguments(string signature, JValue* args)
        {
            int n = 0;
            string p = signature.Substring(1, signature.IndexOf(')') - 1);
            for (int i = 0; i < p.Length; i++, n++)
            {
                while (p[i] == '[') i++;
                if (p[i] == 'L') i = p.IndexOf(';', i);
            }
            var list = new JValue[n];
            for (int i = 0; i < n; i++)
                list[i] = args[i];
            return list;
        }

        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr id) { return Call(obj, id, null); }
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr id, params JValue[] args) { return Call(obj, id, args); }
        /// <summary>
        /// These answer false or 0 whatever Java would return; the call only reaches the log.
        /// </summary>
        public static bool CallBooleanMethod(IntPtr obj, IntPtr id) { Call(obj, id, null); return false; }
        public static long CallLongMethod(IntPtr obj, IntPtr id) { Call(obj, id, null); return 0; }
        public static double CallDoubleMethod(IntPtr obj, IntPtr id) { Call(obj, id, null); return 0; }

        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr cls, IntPtr id) { Call(obj, id, null); }
        public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr cls, IntPtr id, params JValue[] args) { Call(obj, id, args); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr cls, IntPtr id) { return Call(obj, id, null); }
        public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr cls, IntPtr id, params JValue[] args) { return Call(obj, id, args); }
        /// <summary>
        /// Like the virtual calls, these ignore cls and answer false or 0.
        /// </summary>
        public static bool CallNonvirtualBooleanMethod(IntPtr obj, IntPtr cls, IntPtr id) { Call(obj, id, null); return false; }
        public static long CallNonvirtualLongMethod(IntPtr obj, IntPtr cls, IntPtr id) { Call(obj, id, null); return 0; }
        public static double CallNonvirtualDoubleMethod(IntPtr obj, IntPtr cls, IntPtr id) { Call(obj, id, null); return 0; }

        public static IntPtr CallStaticObjectMethod(IntPtr cls, IntPtr id) { return Call(null, id, null); }
        public static IntPtr CallStaticObjectMethod(IntPtr cls, IntPtr id, params JValue[] args) { return Call(null, id, args); }
    }
}
