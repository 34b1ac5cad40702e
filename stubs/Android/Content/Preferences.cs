// Stand-in for Android's SharedPreferences: named key/value sets kept in a file of the app's
// data folder, so they persist across starts.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        bool Contains(string key);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    internal class FilePreferences : ISharedPreferences
    {
        readonly string path;
        readonly object sync = new object();

        internal FilePreferences(string path) { this.path = path; }

        /// <summary>Each value is kept as its type letter and its text.</summary>
        Dictionary<string, string[]> Load()
        {
            return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path)) : new Dictionary<string, string[]>();
        }

        string Read(string key, string type)
        {
            lock (sync)
            {
                string[] v;
                // A key stored with another type gives null here, so the getter returns its
                // default. Android throws a ClassCastException in that case.
                return Load().TryGetValue(key, out v) && v[0] == type ? v[1] : null;
            }
        }

        public bool Contains(string key) { lock (sync) return Load().ContainsKey(key); }
        public string GetString(string key, string defValue) { return Read(key, "s") ?? defValue; }
        public bool GetBoolean(string key, bool defValue) { var v = Read(key, "b"); return v == null ? defValue : bool.Parse(v); }
        public int GetInt(string key, int defValue) { var v = Read(key, "i"); return v == null ? defValue : int.Parse(v); }
        public long GetLong(string key, long defValue) { var v = Read(key, "l"); return v == null ? defValue : long.Parse(v); }
        public float GetFloat(string key, float defValue) { var v = Read(key, "f"); return v == null ? defValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }

        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        class Editor : ISharedPreferencesEditor
        {
            readonly FilePreferences owner;
            readonly Dictionary<string, string[]> changes = new Dictionary<string, string[]>();
            bool clear;

            internal Editor(FilePreferences owner) { this.owner = owner; }

            ISharedPreferencesEditor Put(string key, string type, string value) { changes[key] = value == null ? null : new[] { type, value }; return this; }

            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, "s", value); }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, "b", value.ToString()); }
            public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, "i", value.ToString()); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, "l", value.ToString()); }
            public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, "f", value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
            public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }

            public bool Commit()
            {
                lock (owner.sync)
                {
                    var all = clear ? new Dictionary<string, string[]>() : owner.Load();
                    foreach (var c in changes)
                        if (c.Value == null) all.Remove(c.Key); else all[c.Key] = c.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(owner.path));
                    File.WriteAllText(owner.path, JsonSerializer.Serialize(all));
                }
                // A failed write throws from File.WriteAllText here, rather than making Commit
                // return false as it does on Android.
                return true;
            }

            /// <summary>
            /// Writes to disk before returning, unlike Android's apply, which updates memory at
            /// once and writes in the background.
            /// </summary>
            public void Apply() { Commit(); }
        }
    }
}
