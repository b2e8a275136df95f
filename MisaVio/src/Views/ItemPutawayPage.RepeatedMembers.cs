using Prism.Navigation;
using Prism.Services;
using Prism.Logging;
using Prism.AppModel;
using System;
using MisaVio.Services;
using Xamarin.Forms.Xaml;
using MisaVio.ViewModels;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemPutawayPage : ContentPage, IInitialize
    {
        // Repeats of the constructor and Initialize, built in ItemPutawayPage.xaml.cs (these copies belong to
        // another design of the page, over an ItemPutawayViewModel; the page is built with its services there).
#if ITEM_PUTAWAY_PAGE_REPEATED_MEMBERS
        public ItemPutawayPage() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prism calls this with the navigation parameters. Without the type key nothing is read,
        /// so the page opens without an item.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey(Constants.ITEM_INVENTORY_TYPE_KEY))
            {
                var inventoryType = ((string)parameters[Constants.ITEM_INVENTORY_TYPE_KEY]);

                if (Enum.TryParse(inventoryType, true, out ItemsViewMode inventoryMode))
                {
                    // The item is read only when the type key holds a name that parses
                    // case-insensitively as ItemsViewMode; otherwise the view model keeps its
                    // current item.
                    if (parameters.ContainsKey(nameof(ItemsViewModes.Putaway)))
                    {
                        (BindingContext as ItemPutawayViewModel).InventoryItem = parameters[nameof(ItemsViewModes.Putaway)] as InventoryItem;
                    }

                }
            }
        }
#endif
    }
}
