// Stand-in for the Android platform: android.os.Bundle, a map of typed values.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>A value that an intent or a bundle can carry (android.os.Parcelable).</summary>
    public interface IParcelable
    {
    }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ICollection<string> KeySet()
        {
            return values.Keys;
        }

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

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
                values[pair.Key] = pair.Value;
        }

        public string GetString(string key) { return Get<string>(key, null); }
        public int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public bool GetBoolean(string key, bool defaultValue) { return Get(key, defaultValue); }
        public IParcelable GetParcelable(string key) { return Get<IParcelable>(key, null); }
    }
}
