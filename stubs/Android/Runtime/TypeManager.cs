// Stand-in for Mono.Android's Java-to-managed type map, read from [Register] on the loaded types.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class TypeManager
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>();
        static readonly Dictionary<string, Type> interfaces = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (sync)
                for (int i = 0; i < packageNames.Length; i++)
                    packages[packageNames[i]] = lookups[i];
        }

        /// <summary>Finds the managed type of a "java/Name:Managed.Type" entry, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var entry = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
            return entry == null ? null : entry.Substring(javaType.Length + 1);
        }

        static void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || !scanned.Add(assembly))
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    var reg = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (reg == null)
                        continue;
                    var map = type.IsInterface ? interfaces : classes;
                    // A bound class wins over an invoker of the same Java name.
                    Type known;
                    if (!map.TryGetValue(reg.Name, out known) || (known.IsNotPublic && type.IsPublic))
                        map[reg.Name] = type;
                }
            }
        }

        /// <summary>The managed class bound to a Java class name (or, when asked, an interface).</summary>
        public static Type Lookup(string javaName, bool orInterface = false)
        {
            lock (sync)
            {
                Type t;
                if (!classes.ContainsKey(javaName))
                    Scan();
                if (classes.TryGetValue(javaName, out t))
                    return t;
                int slash = javaName.LastIndexOf('/');
                Converter<string, Type> package;
                if (slash > 0 && packages.TryGetValue(javaName.Substring(0, slash), out package) && (t = package(javaName)) != null)
                    return t;
                if (orInterface && interfaces.TryGetValue(javaName, out t))
                    return t;
                return null;
            }
        }

        /// <summary>
        /// The Java name of a managed type: its own [Register], else (an app's own class) a name made
        /// from its full name, which then maps back to it.
        /// </summary>
        public static string JavaName(Type type)
        {
            var reg = type.GetCustomAttribute<RegisterAttribute>(false);
            if (reg != null)
                return reg.Name;
            string name = type.FullName.Replace('.', '/').Replace('+', '$');
            lock (sync)
                classes[name] = type;
            return name;
        }
    }
}
