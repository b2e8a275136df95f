/*
 * An observable, titled group of bin lookup rows; the two flags say whether the group holds item
 * rows or license plate rows.
 */
using System.Collections.ObjectModel;

namespace MisaVio.Models
{
    public class BinLookupGroupListViewModel : ObservableCollection<BinLookupListViewModel>
    {
        public string HeaderText { get; set; }

        public bool IsItemGroup { get; set; }

        public bool IsLicensePlateGroup { get; set; }
    }
}
