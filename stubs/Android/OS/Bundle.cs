// Stand-in for Android.OS.Bundle: the values are held in a dictionary.
using System.Collections.Generic;

namespace Android.OS
{
    public partial class Bundle
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool ContainsKey(string key) => values.ContainsKey(key);

        public void PutString(string key, string value) => values[key] = value;

        public void PutInt(string key, int value) => values[key] = value;

        public void PutBundle(string key, Bundle value) => values[key] = value;

        public void PutStringArray(string key, string[] value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out object v) ? v as string : null;

        public string[] GetStringArray(string key) => values.TryGetValue(key, out object v) ? v as string[] : null;

        public int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public Bundle GetBundle(string key) => values.TryGetValue(key, out object v) ? v as Bundle : null;
    }
}
