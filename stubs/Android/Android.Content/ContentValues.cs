// Stand-in for the Android platform: android.content.ContentValues, a row's values by column.
using System.Collections.Generic;

namespace Android.Content
{
    public sealed class ContentValues : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void Put(string key, string value)
        {
            Values[key] = value;
        }

        public void Put(string key, int value)
        {
            Values[key] = value;
        }

        public void Put(string key, long value)
        {
            Values[key] = value;
        }
    }
}
