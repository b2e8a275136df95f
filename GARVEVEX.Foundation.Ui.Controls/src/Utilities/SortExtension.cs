/*
 * Sorts an ObservableCollection in place by moving each item into key order one position at a
 * time, raising Move notifications instead of replacing the contents.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public static class SortExtension
    {
        public static void Sort<TSource, TKey>(this ObservableCollection<TSource> collection, Func<TSource, TKey> keySelector)
        {
            var sorted = collection.OrderBy(keySelector).ToList();
            for (int i = 0; i < sorted.Count(); i++)
            {
                collection.Move(collection.IndexOf(sorted[i]), i);
            }
        }
    }
}
