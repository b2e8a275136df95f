// Stands in for Prism.Common.ParametersBase and ParametersExtensions (Prism.Core): not served.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Common
{
    /// <summary>The parameters handed to a page or dialog (what navigation and dialog parameters share).</summary>
    public interface IParameters
    {
        void Add(string key, object value);

        bool ContainsKey(string key);

        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);
    }

    /// <summary>
    /// Key/value parameters in the order added (a key may stand twice; the first one is read).
    /// Values are converted to the type asked for where they are not already of it.
    /// </summary>
    public abstract class ParametersBase : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();

        public void Add(string key, object value)
        {
            entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public bool ContainsKey(string key)
        {
            return entries.Exists(e => e.Key == key);
        }

        /// <summary>The first value under <paramref name="key"/>, or null when there is none.</summary>
        public object this[string key]
        {
            get
            {
                foreach (var entry in entries)
                {
                    if (entry.Key == key)
                    {
                        return entry.Value;
                    }
                }
                return null;
            }
        }

        /// <summary>The value under <paramref name="key"/>, or the type's default when there is none.</summary>
        public T GetValue<T>(string key)
        {
            TryGetValue(key, out T value);
            return value;
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var entry in entries)
            {
                if (entry.Key == key)
                {
                    if (TryConvert(entry.Value, typeof(T), out object converted))
                    {
                        value = (T)converted;
                        return true;
                    }
                    break;
                }
            }
            value = default(T);
            return false;
        }

        private static bool TryConvert(object value, Type type, out object converted)
        {
            converted = null;
            try
            {
                if (value == null)
                {
                    converted = type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
                }
                else if (type.IsInstanceOfType(value))
                {
                    converted = value;
                }
                else if (type.IsEnum)
                {
                    converted = value is string text ? Enum.Parse(type, text) : Enum.ToObject(type, value);
                }
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(Nullable.GetUnderlyingType(type) ?? type))
                {
                    converted = Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
