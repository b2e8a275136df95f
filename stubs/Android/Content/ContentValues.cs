// Stand-in for Android.Content.ContentValues: column values held in a dictionary.
using System.Collections.Generic;

namespace Android.Content
{
    /// <summary>
    /// Only five Put overloads and no getters, unlike Android.
    /// </summary>
    public class ContentValues : Java.Lang.Object
    {
        internal Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public void Put(string key, string value) => Values[key] = value;

        public void Put(string key, int value) => Values[key] = value;

        public void Put(string key, long value) => Values[key] = value;

        public void Put(string key, double value) => Values[key] = value;

        public void Put(string key, bool value) => Values[key] = value;
    }
}
