// Stand-in for the Bundle and Intent members the Zebra DataWedge scanning service (GARVEVEX.Foundation.Scanning.Droid) calls
// beyond those of the host's Bundle and Intent: a bundle is a parcelable Java object, its keys and
// values can be listed, and an intent hands out its extras as a bundle. Also Java.Lang.StringBuilder.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object, IParcelable
    {
        public ICollection<string> KeySet() => new List<string>(values.Keys);

        public object Get(string key) => values.TryGetValue(key, out object v) ? v : null;

        public bool GetBoolean(string key) => values.TryGetValue(key, out object v) && v is bool b && b;

        public string GetString(string key, string defaultValue) => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        internal void Put(string key, object value) => values[key] = value;

        public void PutParcelableArray(string key, IParcelable[] value) => values[key] = value;

        public int DescribeContents() => 0;

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
        }
    }
}

namespace Android.Content
{
    public partial class Intent
    {
        /// <summary>
        /// A new bundle holding the intent's extras, or null when it has none (as on Android).
        /// </summary>
        public Android.OS.Bundle Extras
        {
            get
            {
                if (extras.Count == 0)
                    return null;
                var bundle = new Android.OS.Bundle();
                foreach (var extra in extras)
                    bundle.Put(extra.Key, extra.Value);
                return bundle;
            }
        }

        public string[] GetStringArrayExtra(string name) => extras.TryGetValue(name, out object v) ? v as string[] : null;
    }
}

namespace Java.Lang
{
    public sealed class StringBuilder : Object
    {
        private readonly System.Text.StringBuilder builder;

        public StringBuilder(string str)
        {
            builder = new System.Text.StringBuilder(str);
        }

        public StringBuilder Append(string str)
        {
            builder.Append(str);
            return this;
        }

        public override string ToString() => builder.ToString();
    }
}
