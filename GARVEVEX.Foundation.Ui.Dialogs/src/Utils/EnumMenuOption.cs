/*
 * Pairs an enum value with its localized label for menus. Both static builders resolve the
 * localization service, walk every value of T from EnumUtil.ToEnumerable, keep the values the
 * optional filter accepts, and label each with GetEnumString. GetOptions does the same for a
 * subclass X, so that subclass can carry extra members.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Ui.Dialogs.Utils
{
    public class EnumMenuOption<T> where T : struct
    {
        public T Value { get; set; }
        public String Label { get; set; }
        /// <summary>
        /// Returns the label, so lists that display ToString show the localized text.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
        public static List<EnumMenuOption<T>> GetEnumOptions(Func<T, bool> filter = null)
        {
            var localizationService = Resolver.Resolve<ILocalizationService>();
            IEnumerable<T> enumerables = EnumUtil.ToEnumerable<T>();
            List<EnumMenuOption<T>> menuOptions = new List<EnumMenuOption<T>>();
            foreach(var enumval in enumerables)
            {
                if(filter == null || filter(enumval))
                {
                    menuOptions.Add(new EnumMenuOption<T>() { Value = enumval, Label = localizationService.GetEnumString(enumval) });
                }
            }
            return menuOptions;
        }

        // Extend EnumMenuOption class and call this once for each new option class type...
        public static List<X> GetOptions<X>(Func<T, bool> filter = null) where X : EnumMenuOption<T>, new()
        {
            // X needs a parameterless constructor because each option is created with new X() and
            // then given its Value and Label.
            var localizationService = Resolver.Resolve<ILocalizationService>();
            IEnumerable<T> enumerables = EnumUtil.ToEnumerable<T>();
            List<X> menuOptions = new List<X>();
            foreach (var enumval in enumerables)
            {
                if (filter == null || filter(enumval))
                {
                    menuOptions.Add(new X() { Value = enumval, Label = localizationService.GetEnumString(enumval) });
                }
            }
            return menuOptions;
        }
    }
}
