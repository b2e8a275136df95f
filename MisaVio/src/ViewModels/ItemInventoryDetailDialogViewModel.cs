/*
 * Fills a Prism dialog that shows one item's serial or lot inventory. The dialog service calls
 * OnDialogOpened with parameters, which sets the title and header text and adds one row view model
 * per inventory entry. The header and rows depend on the item's serial and lot flags. CloseCommand
 * closes the dialog through RequestClose.
 */
using MisaVio.DataObjects;
using MisaVio.Models;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    public class ItemInventoryDetailDialogViewModel : BindableBase, IDialogAware
    {
        #region Constructor
        public ItemInventoryDetailDialogViewModel()
        {
            InventoryData = new System.Collections.ObjectModel.ObservableCollection<InventoryDataListViewModel>();
            // RequestClose is raised with null parameters, so the caller gets no result values;
            // the null-conditional skips the call when no handler is attached.
            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(null));
        }
        #endregion
        #region Properties

        public string ItemName { get; private set; }
        #endregion
        #region Events

        public event System.Action<IDialogParameters> RequestClose;
        #endregion
        #region Commands

        public DelegateCommand CloseCommand { get; private set; }
        #endregion
        #region Members

        public System.Collections.ObjectModel.ObservableCollection<InventoryDataListViewModel> InventoryData { get; private set; }
        public string InventoryDataHeaderText { get; private set; }
        #endregion
        public bool CanCloseDialog()
        {
            return true;
        }

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            // If the key is absent or doesn't hold an ItemDetails, nothing is set and the dialog
            // stays empty.
            if (parameters.TryGetValue("ItemInventoryDetail", out ItemDetails itemDetails))
            {
                ItemName = "Item: " + itemDetails.ItemName;
                // Serial is checked first, so an item flagged as both gets the serial header; an
                // item with neither flag leaves the header null.
                if(itemDetails.IsSerialItem)
                {
                    InventoryDataHeaderText = "Serial Numbers";
                }
                else if(itemDetails.IsLotItem)
                {
                    InventoryDataHeaderText = "Lot Numbers & Quantity";
                }

                // Each Add on the ObservableCollection notifies the bound list by itself, and each
                // row shows its quantity only for lot items.
                itemDetails.InventoryData.ForEach(data => {
                    InventoryData.Add(new InventoryDataListViewModel
                    {
                        InventoryNumber = data.InventoryNumber,
                        QuantityText = data.Quantity.ToString(),
                        ShowQuantity = itemDetails.IsLotItem,
                    });
                });
                // ItemName and the header text have plain private setters that raise no
                // notification, so these calls are what refresh the bound labels.
                RaisePropertyChanged(nameof(ItemName));
                RaisePropertyChanged(nameof(InventoryDataHeaderText));
            }
        }
    }
}
