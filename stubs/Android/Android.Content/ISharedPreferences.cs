// Stand-in for the Android platform: SharedPreferences, kept as Android keeps them, in an XML file
// shared_prefs/<name>.xml in the app's data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        bool Contains(string key);
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    class SharedPreferences : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var value = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "boolean": values[key] = bool.Parse(value); break;
                    case "float": values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
                    case "int": values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "long": values[key] = long.Parse(value, CultureInfo.InvariantCulture); break;
                    case "string": values[key] = e.Value; break;
                }
            }
        }

        /// <summary>One instance a file, as on Android, so every reader sees the last commit.</summary>
        internal static SharedPreferences Open(string file)
        {
            lock (open)
            {
                SharedPreferences prefs;
                if (!open.TryGetValue(file, out prefs))
                    open[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }

        T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                object value;
                return values.TryGetValue(key, out value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defValue;
            }
        }

        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public float GetFloat(string key, float defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }
        public long GetLong(string key, long defValue) { return Get(key, defValue); }
        public string GetString(string key, string defValue) { return Get(key, defValue); }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        void Write()
        {
            var map = new XElement("map");
            foreach (var pair in values)
            {
                var v = pair.Value;
                var kind = v is bool ? "boolean" : v is float ? "float" : v is int ? "int" : v is long ? "long" : "string";
                var e = new XElement(kind, new XAttribute("name", pair.Key));
                if (v is string)
                    e.Value = (string)v;
                else
                    e.SetAttributeValue("value", Convert.ToString(v, CultureInfo.InvariantCulture).ToLowerInvariant());
                map.Add(e);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(file);
        }

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
            public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, value); }
            public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, value); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }

            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var pair in changes)
                    {
                        if (pair.Value == null)
                            prefs.values.Remove(pair.Key);
                        else
                            prefs.values[pair.Key] = pair.Value;
                    }
                    prefs.Write();
                }
                return true;
            }
        }
    }
}
