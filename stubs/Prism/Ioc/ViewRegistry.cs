// Part of the Prism stand-in: the names pages and dialogs are registered under (PageNavigationRegistry in Prism.Forms).
using System;
using System.Collections.Generic;

namespace Prism.Ioc
{
    /// <summary>Maps the registered names of pages and dialogs to their types.</summary>
    internal static class ViewRegistry
    {
        private static readonly Dictionary<string, Type> views = new Dictionary<string, Type>();

        public static void Register(string name, Type viewType)
        {
            lock (views)
            {
                views[name] = viewType;
            }
        }

        /// <summary>The type registered under <paramref name="name"/>; throws when nothing is.</summary>
        public static Type GetViewType(string name)
        {
            lock (views)
            {
                if (views.TryGetValue(name, out Type viewType))
                {
                    return viewType;
                }
            }
            throw new InvalidOperationException("No view is registered under the name '" + name + "'.");
        }
    }
}
