// Stand-in for Android's Intent and Bundle: an action or an activity class, a type, data and
// extras. The device starts an intent for a class of the app and logs any other.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Bundle extras = new Bundle();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        /// <summary>
        /// Setting Data leaves Type as it is here, unlike Android's setData, which clears the type.
        /// </summary>
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        /// <summary>The activity class this intent names, if any.</summary>
        public Type Component { get; private set; }
        /// <summary>
        /// Returns the live bundle even when it is empty, unlike Android's getExtras, which returns
        /// a copy, or null when no extras were put.
        /// </summary>
        public Bundle Extras { get { return extras; } }

        public Intent SetClass(Context packageContext, Type type) { Component = type; return this; }
        /// <summary>
        /// Data is kept here, unlike Android's setType, which clears any data set before.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }

        public Intent PutExtra(string name, int value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, double value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, string value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { extras.Put(name, value); return this; }
        public Intent PutExtra(string name, Intent value) { extras.Put(name, value); return this; }

        public int GetIntExtra(string name, int defaultValue) { return extras.GetInt(name, defaultValue); }
        public string GetStringExtra(string name) { return extras.GetString(name); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras.GetBoolean(name, defaultValue); }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>One line for the device log: action, type, data and extras.</summary>
        public override string ToString()
        {
            var parts = new List<string> { Component != null ? Component.Name : Action };
            if (Type != null) parts.Add("type=" + Type);
            if (Data != null) parts.Add("data=" + Data);
            foreach (var key in extras.KeySet())
            {
                object v = extras.Get(key);
                parts.Add(key + "=" + (v is string[] ? string.Join(",", (string[])v) : Convert.ToString(v)));
            }
            return string.Join(" ", parts);
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal void Put(string key, object value) { values[key] = value; }
        public object Get(string key) { object v; values.TryGetValue(key, out v); return v; }
        public ICollection<string> KeySet() { return values.Keys.ToList(); }
        public bool ContainsKey(string key) { return values.ContainsKey(key); }

        public void PutString(string key, string value) { Put(key, value); }
        public void PutInt(string key, int value) { Put(key, value); }
        public void PutBoolean(string key, bool value) { Put(key, value); }
        public void PutLong(string key, long value) { Put(key, value); }

        public string GetString(string key) { return Get(key) as string; }
        public string GetString(string key, string defaultValue) { return Get(key) as string ?? defaultValue; }
        public int GetInt(string key, int defaultValue = 0) { object v = Get(key); return v is int ? (int)v : defaultValue; }
        public long GetLong(string key, long defaultValue = 0) { object v = Get(key); return v is long ? (long)v : defaultValue; }
        public bool GetBoolean(string key, bool defaultValue = false) { object v = Get(key); return v is bool ? (bool)v : defaultValue; }
    }
}
