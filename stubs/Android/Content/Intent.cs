// Stand-in for Android.Content.Intent: action, categories and extras held in a dictionary.
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// An explicit intent for the given class (a service run in-process by ServiceHost).
        /// </summary>
        public Intent(Context packageContext, System.Type type)
        {
            // packageContext is ignored in this stub; Android takes the component's package name
            // from it.
            ServiceHost.SetComponent(this, type);
        }

        public string Action { get; set; }

        public ICollection<string> Categories { get; } = new List<string>();

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent AddCategory(string category)
        {
            // A category added twice is listed twice in this stub, whereas Android keeps an
            // intent's categories in a set and holds it once.
            Categories.Add(category);
            return this;
        }

        public bool HasExtra(string name) => extras.ContainsKey(name);

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, sbyte value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, byte[] value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, Bundle value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out object v) ? v as string : null;

        public bool GetBooleanExtra(string name, bool defaultValue) => extras.TryGetValue(name, out object v) && v is bool b ? b : defaultValue;

        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out object v) && v is int i ? i : defaultValue;

        public sbyte GetByteExtra(string name, sbyte defaultValue) => extras.TryGetValue(name, out object v) && v is sbyte b ? b : defaultValue;

        public byte[] GetByteArrayExtra(string name) => extras.TryGetValue(name, out object v) ? v as byte[] : null;

        public Bundle GetBundleExtra(string name) => extras.TryGetValue(name, out object v) ? v as Bundle : null;
    }
}
