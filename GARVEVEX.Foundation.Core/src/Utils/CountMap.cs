/*
 * Provides counting dictionaries. CountMap keeps a count per key, adding a key when its count
 * rises from zero and removing it when the count falls back to zero. StringCountMap adds a
 * comma-separated text form of alternating keys and counts, so the counts can be stored and loaded
 * again.
 */
using GARVEVEX.Foundation.Core.Extensions;
using System;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class CountMap<T> : Dictionary<T, int>
    {
        public void Increment(T key)
        {
            if (ContainsKey(key))
            {
                this[key]++;
                return;
            }
            this[key] = 1;
        }

        public void Decrement(T key)
        {
            if (ContainsKey(key))
            {
                this[key]--;
                // A key whose count reaches zero is removed, so Keys lists only keys with a
                // nonzero count; decrementing an absent key does nothing.
                if (this[key] == 0)
                    Remove(key);
            }
        }

        public int GetCount(T key)
        {
            int retVal = 0;
            return TryGetValue(key, out retVal) ? retVal : 0;
        }

        /// <summary>
        /// Adds one count per list element under the key that getKey returns; a null list or a null
        /// getKey leaves the map unchanged.
        /// </summary>
        public void AddListCounts<TObj>(List<TObj> list, GetKey<TObj> getKey)
        {
            if (list != null && getKey != null)
            {
                list.ForEach((obj) =>
                {
                    T key = getKey(obj);
                    Increment(key);
                });
            }
        }

        public delegate T GetKey<TObj>(TObj obj);
    }

    public class StringCountMap : CountMap<string>
    {
        public StringCountMap()
        {
        }

        public StringCountMap(string csl)
        {
            LoadCsl(csl);
        }

        public void LoadCsl(string csl)
        {
            if (!string.IsNullOrEmpty(csl))
            {
                var items = csl.Split(',');
                // Items are read as key,count pairs, and a trailing key without a count is
                // ignored.
                for (int index = 0; index < items.Length - 1; index += 2)
                {
                    var key = items[index];
                    var count = 0;
                    // The first count that is not an integer stops loading and keeps the earlier
                    // pairs, so a,2,b,x,c,1 yields only a=2.
                    if (!int.TryParse(items[index + 1], out count))
                        break;
                    // Add throws for a key that is already present, whether it came from this
                    // string or from earlier contents, and it stores counts as given, including
                    // zero.
                    Add(key, count);
                }
            }
        }

        public string ToCsl()
        {
            if (Count > 0)
            {
                var pairs = new List<string>();
                // Output order follows dictionary enumeration, so a=2 and b=1 give a,2,b,1. Keys
                // that contain commas would not read back as the same pairs.
                Keys.ForEach((key) =>
                {
                    pairs.Add(key);
                    pairs.Add(this[key].ToString());
                });
                return string.Join(",", pairs);
            }
            return "";
        }
    }
}
