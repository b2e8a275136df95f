/*
 * Picks the cell template for each bin lookup row: item rows get BinItem and license plate rows
 * get BinLicensePlate. Any other row throws.
 */
using System;

using Xamarin.Forms;

using MisaVio.Models;

namespace MisaVio.DataTemplates
{
    public class BinLookupDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BinLicensePlate { get; set; }
        public DataTemplate BinItem { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast throws InvalidCastException for any row that is not a
            // BinLookupListViewModel.
            var viewModelItem = (BinLookupListViewModel)item;

            // IsItem is checked first, so a row flagged as both uses the item template.
            if (viewModelItem.IsItem)
            {
                return BinItem;
            }
            else if (viewModelItem.IsLicensePlate)
            {
                return BinLicensePlate;
            }
            else
            {
                throw new Exception("Invalid model, it must either be an Item or a License Plate!");
            }
        }
    }
}
