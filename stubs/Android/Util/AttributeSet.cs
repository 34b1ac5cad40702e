// Stand-in for Android's Android.Util.IAttributeSet: the attributes of a layout element.
using System.Collections.Generic;

namespace Android.Util
{
    /// <summary>
    /// GetAttributeValue here ignores the namespace and matches local names only, unlike Android's,
    /// and each Log method prints to the console and returns 0.
    /// </summary>
    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    internal class LayoutAttributes : IAttributeSet
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public int AttributeCount { get { return Values.Count; } }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            string v;
            return Values.TryGetValue(name, out v) ? v : null;
        }

        internal string this[string name] { get { return GetAttributeValue(null, name); } }
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) { System.Console.WriteLine(tag + ": " + msg); return 0; }
        public static int Info(string tag, string msg) { return Debug(tag, msg); }
        public static int Error(string tag, string msg) { return Debug(tag, msg); }
    }
}
