// Stand-in for Android.Content.IntentFilter: matches a broadcast by action and categories.
using System.Collections.Generic;
using System.Linq;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> actions = new List<string>();
        private readonly List<string> categories = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public void AddAction(string action) => actions.Add(action);

        public void AddCategory(string category) => categories.Add(category);

        /// <summary>
        /// As on Android: the intent's action must be one of the filter's, and each category of the
        /// intent must be one of the filter's.
        /// </summary>
        public bool Match(Intent intent)
        {
            return actions.Contains(intent.Action) && intent.Categories.All(c => categories.Contains(c));
        }
    }
}
