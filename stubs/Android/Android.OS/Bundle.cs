// Stand-in for the Android platform: android.os.Bundle, a map of typed values.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public void PutString(string key, string value) { values[key] = value; }
        public void PutInt(string key, int value) { values[key] = value; }
        public void PutBoolean(string key, bool value) { values[key] = value; }
        public void PutParcelable(string key, IParcelable value) { values[key] = value; }

        public string GetString(string key) { return Get<string>(key, null); }
        public int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public bool GetBoolean(string key, bool defaultValue) { return Get(key, defaultValue); }
        public IParcelable GetParcelable(string key) { return Get<IParcelable>(key, null); }
    }

    /// <summary>What can travel in a bundle besides plain values.</summary>
    public interface IParcelable
    {
    }
}
