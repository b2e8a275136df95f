/*
 * Adapts an enum property, read and written through the supplied delegates, to localized strings.
 * At construction, each enum value is mapped from its localized text, so the string setter can
 * turn a chosen text back into the value. GetOptions lists the same texts, optionally filtered.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Ui.Core.Utils
{
    public class EnumBinder<T> where T: struct
    {
        Func<T> GetT;
        Action<T> SetT;
        Dictionary<string, T> Map;

        ILocalizationService Localization;

        public EnumBinder(Func<T> getT, Action<T> setT, ILocalizationService localization)
        {
            this.GetT = getT;
            this.SetT = setT;
            this.Localization = localization;

            BuildMap();
        }

        private void BuildMap()
        {
            Map = new Dictionary<string, T>();

            var values = EnumUtil.ToEnumerable<T>();
            foreach (var v in values)
            {
                // Add throws if two values localize to the same text, so the texts must be
                // distinct for each value.
                Map.Add(this.Localization.GetEnumString(v), v);
            }
        }

        public T EnumValue
        {
            get
            {
                return GetT();
            }
            set
            {
                SetT(value);
            }
        }

        public string Value
        {
            get
            {
                // Reads through the getter each time, so it reflects changes made outside the
                // binder.
                return Localization.GetEnumString(EnumValue);
            }
            set
            {
                T enumVal;

                // Text not in the map is ignored and the enum keeps its current value; a null
                // string makes the lookup throw.
                if(Map.TryGetValue(value, out enumVal))
                {
                    this.EnumValue = enumVal;
                }
            }
        }

        public List<string> GetOptions(Func<T, bool> filter = null)
        {
            var values = EnumUtil.ToEnumerable<T>();
            var options = new List<string>();

            foreach (var v in values)
            {
                if(filter == null || filter(v))
                {
                    options.Add(Localization.GetEnumString(v));
                }
            }

            return options;
        }
    }
}
