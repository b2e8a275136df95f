/*
 * Shows one inventory item on a detail page: its fields, its stock per location and bin, its
 * alternate barcodes and any license plates holding it, all as bindable properties and list rows.
 * Initialize takes the item, locations and plates from navigation parameters. LoadInventoryData
 * fetches them again from the server after a move or status change, or after BarcodeScanned loads
 * a different item. Both paths fill the private itemLocations list before
 * UpdateInventoryDetailListView builds the ItemLocations rows for one location name, so locations
 * must be loaded before one is selected. Row actions arrive as MoveItem and ChangeInventoryStatus
 * events, and Print and SetPreferredBin open other pages for the current item.
 */
using MisaVio.Common;
using MisaVio.Services;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.DataObjects;
using Prism.Events;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using DataCommon = BrisaRex.DataObjects;
using RequestMessages = BrisaRex.RequestMessageObjects;
using ResponseMessages = BrisaRex.ResponseMessageObjects;
using Prism.Services;
using BrisaRex.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex;
using MelnoVan.DataObjects;
using static MisaVio.Common.ApplicationCommon;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements Prism's IInitialize, so Initialize receives the navigation parameters when the
    /// page is created. OnNavigatedTo handles later arrivals, such as returning from the move or
    /// status pages.
    /// </summary>
    public class ItemDetailPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// These four names are both the entries of AvailableViews and the case labels in the
        /// SelectedView setter, so changing one changes the picker text and the switch together.
        /// </summary>
        private const string SummaryView = "Summary";
        private const string DetailView = "Details";
        private const string InventoryView = "Inventory";
        private const string LookupView = "Lookups";
        /// <summary>
        /// Starts as SummaryView in the constructor without going through the setter, so the
        /// matching Show flags are set by Initialize instead.
        /// </summary>
        private string selectedView;
        /// <summary>
        /// Zero means no location was passed. Any other value limits the page to the location with
        /// that InternalID and hides the location picker.
        /// </summary>
        private int locationID;
        /// <summary>
        /// Holds a location name, not an object. Some code writes this field directly to change the
        /// picker text without rebuilding the rows, while the SelectedLocation setter also rebuilds
        /// them.
        /// </summary>
        private string selectedLocation;
        /// <summary>
        /// Set only from the optional "CanLookupNewItem" parameter and false otherwise. It gates
        /// both scanning in a new item and the camera scanner button.
        /// </summary>
        private bool canLookupNewItem;
        /// <summary>
        /// Only the configuration half of ShowSummaryImage. The getter also requires ImageVisible.
        /// </summary>
        private bool showSummaryImage;

        /// <summary>
        /// Comes from the "AlternateLookupsList" parameter or from a successful lookup request in
        /// LoadInventoryData. It is the source for AlternateBarcodes.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        /// <summary>
        /// The item every action works on. Apart from the null-conditional display properties,
        /// members read it directly and so depend on Initialize having received "SelectedItem".
        /// </summary>
        private InventoryItem inventoryItem;
        /// <summary>
        /// Stays null until plates come from a parameter or a successful server request. Several
        /// branches treat null and an empty list differently.
        /// </summary>
        private List<LicensePlate> itemLicensePlates;
        /// <summary>
        /// Readonly, so it is cleared and refilled rather than replaced. A reference handed to
        /// another page in MoveItem's parameters therefore sees later reloads.
        /// </summary>
        private readonly List<Location> itemLocations = new List<Location>();

        /// <summary>
        /// Every observable collection is created once here and never reassigned afterwards; later
        /// code clears and refills them, so the view keeps the same instances.
        /// </summary>
        public ItemDetailPageViewModel(
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IDialogService dialogService,
            IPageDialogService pageDialogService,
            IDataCommunicationService dataCommunicationService,
            IConfigurationService configurationService,
            ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            AvailableLocations = new ObservableCollection<string>();
            AlternateBarcodes = new ObservableCollection<ItemAltBarcodeListViewModel>();
            ItemLocations = new ObservableCollection<ItemLocationListViewModel>();

            // The order here is the order the views appear in the picker, with Summary first to
            // match the starting selectedView.
            AvailableViews = new List<string> { SummaryView, DetailView, InventoryView, LookupView };
            selectedView = SummaryView;

            // Both commands take no parameter and act on the current inventoryItem.
            PrintCommand = new DelegateCommand(Print);
            SetPreferredBinCommand = new DelegateCommand(SetPreferredBin);
        }

        public DelegateCommand PrintCommand { get; private set; }

        public IEnumerable<string> AvailableViews { get; private set; }

        /// <summary>
        /// Stores any value, but only the four known names switch the visible section. A blank or
        /// unknown name changes nothing on screen. No change event is raised for SelectedView
        /// itself.
        /// </summary>
        public string SelectedView
        {
            get => selectedView;
            set
            {
                selectedView = value;
                if (!string.IsNullOrWhiteSpace(selectedView))
                {
                    switch (selectedView)
                    {
                        case SummaryView:
                            ItemSummary();
                            break;
                        case DetailView:
                            ItemDetails();
                            break;
                        case InventoryView:
                            InventoryDetails();
                            break;
                        case LookupView:
                            LookupsDetails();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// These pass-through properties return null until an item is set and raise no events of
        /// their own. Initialize and BarcodeScanned raise them by name after changing
        /// inventoryItem.
        /// </summary>
        public string ItemName => inventoryItem?.Name;

        public string ItemDescription => inventoryItem?.Description;

        public ImageSource ItemImageSource { get; private set; }

        public int ItemImageWidth { get; private set; }

        public int ItemImageHeight { get; private set; }

        public bool ImageVisible { get; private set; }

        public string ItemType => inventoryItem?.ItemType;

        public string UPCCode => inventoryItem?.UPC;

        public string UnitsType => inventoryItem?.UnitOfMeasureTypeText;

        public string StockUnits => inventoryItem?.StockUnitOfMeasure?.UnitName;

        public string PurchaseUnits => inventoryItem?.PurchaseUnitOfMeasure?.UnitName;

        public string SaleUnits => inventoryItem?.SaleUnitOfMeasure?.UnitName.Trim();

        public ObservableCollection<ItemAltBarcodeListViewModel> AlternateBarcodes { get; private set; }

        public ObservableCollection<ItemLocationListViewModel> ItemLocations { get; private set; }

        /// <summary>
        /// Bound to the tapped row. Code resets it to null and raises it so the list shows no
        /// selection after a redirect or on leaving the page.
        /// </summary>
        public ItemLocationListViewModel SelectedItemLocation { get; set; }

        /// <summary>
        /// True only when no LocationID was passed and the item has stock in more than one
        /// location.
        /// </summary>
        public bool ShowLocationSelection { get; private set; }

        /// <summary>
        /// Holds the location names for the picker. It is filled only in the multi-location case,
        /// so it stays empty when a single location is shown.
        /// </summary>
        public ObservableCollection<string> AvailableLocations { get; private set; }

        /// <summary>
        /// A null or blank name is stored without rebuilding rows. A name that matches no entry in
        /// itemLocations leaves the current rows as they are, because UpdateInventoryDetailListView
        /// does nothing in that case.
        /// </summary>
        public string SelectedLocation
        {
            get => selectedLocation;
            set
            {
                selectedLocation = value;
                if (!string.IsNullOrWhiteSpace(selectedLocation))
                {
                    UpdateInventoryDetailListView(selectedLocation);
                }
            }
        }

        /// <summary>
        /// The four section flags are kept mutually exclusive by ItemSummary, ItemDetails,
        /// InventoryDetails and LookupsDetails.
        /// </summary>
        public bool ShowItemDetails { get; private set; }

        public bool ShowItemInventory { get; private set; }

        public bool ShowItemLookups { get; private set; }

        public bool ShowItemSummary { get; private set; }

        /// <summary>
        /// Returns true only when both the configuration flag and ImageVisible are true. For
        /// example, with the flag on but no image for the item, it returns false.
        /// </summary>
        public bool ShowSummaryImage
        {
            get => showSummaryImage && ImageVisible;
            set => showSummaryImage = value;
        }

        /// <summary>
        /// Both flags are decided in Initialize from the configuration and from whether the item
        /// has the matching data.
        /// </summary>
        public bool ShowSummaryUPC { get; private set; }

        public bool ShowSummaryUOM { get; private set; }

        /// <summary>
        /// Computed on each read. Initialize raises it once after canLookupNewItem is known.
        /// </summary>
        public bool ShowCameraScanner => CameraScannerEnabled && canLookupNewItem;

        public DelegateCommand ViewDetailCommand { get; private set; }

        public DelegateCommand SetPreferredBinCommand { get; private set; }

        /// <summary>
        /// Passes only the current item and leaves the bin choice to the SetPreferredBin page.
        /// </summary>
        async void SetPreferredBin()
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { "SelectedItem", inventoryItem }
            };

            await NavigateToNewPage("SetPreferredBin", parameters);
        }

        /// <summary>
        /// Builds three print lists for the label page: item rows, one per distinct inventory
        /// status or a single row without status; bin rows with quantities; and lot or serial
        /// number rows. It walks zone bins first when zones are enabled, then the location's bins.
        /// Duplicates are merged by summing quantities, so the label page gets one row per key.
        /// </summary>
        async void Print()
        {
            Location selectedFilteredLocation = null;

            NavigationParameters parameters = new NavigationParameters();

            List<InventoryItemPrintData> inventoryItemPrintData = new List<InventoryItemPrintData>();
            List<InventoryNumberPrintData> inventoryNumberPrintData = new List<InventoryNumberPrintData>();
            List<BinPrintData> binPrintData = new List<BinPrintData>();

            // Adds a plain item row with no status only when no visible row carries a status. On
            // an empty ItemLocations, All returns true, so one plain row is still added.
            if (ItemLocations.All(x => !x.HasInventoryStatus))
            {
                inventoryItemPrintData.Add(new InventoryItemPrintData
                {
                    Name = inventoryItem.Name,
                    Description = inventoryItem.Description,
                    UPC = inventoryItem.UPC,
                    UnitOfMeasure = inventoryItem.StockUnitOfMeasure,
                    CustomFields = inventoryItem.CustomFields
                });
            }

            // With several locations, the picker's name is used, and no picker choice yields null
            // and skips all bin rows. With one location it is used directly. With none, only item
            // rows are produced.
            if (itemLocations.Count > 1)
            {
                selectedFilteredLocation = itemLocations.FirstOrDefault(x => x.LocationName.Equals(selectedLocation));
            }
            else if (itemLocations.Count == 1)
            {
                selectedFilteredLocation = itemLocations.First();
            }

            if (selectedFilteredLocation != null)
            {
                // Zone bins are handled before the location-level loop below. Both loops append to
                // the same lists, so a name or number already seen in one adds its quantity to the
                // existing row.
                if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                {
                    foreach (var zone in selectedFilteredLocation.GetZonesForItem(inventoryItem.InternalID))
                    {
                        foreach (var bin in zone.GetBinsForItem(inventoryItem.InternalID))
                        {
                            // Binned items merge bin rows by bin name. Non-binned items append a
                            // row for every bin without merging.
                            if (inventoryItem.IsBinnedItem)
                            {
                                // only add unique inventory status to inventory status print data
                                if (bin.InventoryStatus != null)
                                {
                                    if (!inventoryItem.IsLotItem || !inventoryItem.IsSerialItem)
                                    {
                                        // A status-specific item row is added only for a status
                                        // name not already in the list. Two bins in status "Good"
                                        // therefore yield one item row.
                                        if (inventoryItemPrintData.FirstOrDefault(x => object.Equals(x.InventoryStatus, bin.InventoryStatus.Name)) == null)
                                        {
                                            inventoryItemPrintData.Add(new InventoryItemPrintData
                                            {
                                                Name = inventoryItem.Name,
                                                Description = inventoryItem.Description,
                                                UPC = inventoryItem.UPC,
                                                UnitOfMeasure = inventoryItem.StockUnitOfMeasure,
                                                InventoryStatus = bin.InventoryStatus.Name,
                                                CustomFields = inventoryItem.CustomFields
                                            });
                                        }
                                    }
                                }

                                // Merging by name sums quantities. For example, bin A1 seen twice,
                                // under two statuses with 3 and 2 available, becomes one A1 row
                                // with ItemQuantity 5.
                                BinPrintData data = binPrintData.FirstOrDefault(x => x.Name.Equals(bin.BinName));
                                if (data == null)
                                {
                                    binPrintData.Add(new BinPrintData
                                    {
                                        Name = bin.BinName,
                                        Location = selectedFilteredLocation.LocationName,
                                        ItemQuantity = bin.BinData[inventoryItem.InternalID].QuantityAvailable,
                                        CustomFields = bin.CustomFields
                                    });
                                }
                                else
                                {
                                    data.ItemQuantity += bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                                }
                            }
                            else
                            {
                                binPrintData.Add(new BinPrintData
                                {
                                    Name = bin.BinName,
                                    Location = selectedFilteredLocation.LocationName,
                                    ItemQuantity = bin.BinData[inventoryItem.InternalID].QuantityAvailable,
                                    CustomFields = bin.CustomFields
                                });
                            }

                            // Lot and serial numbers are keyed by number plus status name when the
                            // bin has a status, and by number alone otherwise. Repeats add
                            // QuantityAvailable to the first row, which keeps the first bin's
                            // BinName.
                            if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem)
                            {
                                foreach (InventoryNumber inventoryNumber in bin.BinData[inventoryItem.InternalID].InventoryNumbers)
                                {
                                    if (bin.InventoryStatus != null)
                                    {
                                        // The lookup compares x.InventoryStatus, so this key works
                                        // only if every earlier row for this number was added with
                                        // a status.
                                        InventoryNumberPrintData printData = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(inventoryNumber.Name) && x.InventoryStatus.Equals(bin.InventoryStatus.Name));
                                        if (printData == null)
                                        {
                                            inventoryNumberPrintData.Add(new InventoryNumberPrintData
                                            {
                                                BinName = bin.BinName,
                                                ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString(),
                                                ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString(),
                                                ItemName = inventoryItem.Name,
                                                UnitOfMeasure = inventoryItem.StockUnitOfMeasure?.UnitName,
                                                InventoryStatus = bin.InventoryStatus.Name,
                                                Number = inventoryNumber.Name,
                                                Quantity = inventoryNumber.QuantityAvailable,
                                                CustomFields = inventoryNumber.CustomFields
                                            });
                                        }
                                        else
                                        {
                                            // For example, lot L7 with 4 in bin A1 and 6 in bin
                                            // B2, both in status "Good", ends as one row with
                                            // quantity 10 and bin name A1.
                                            printData.Quantity += inventoryNumber.QuantityAvailable;
                                        }
                                    }
                                    else
                                    {
                                        // Matches on number alone, so here a row added earlier
                                        // with a status can also absorb this quantity.
                                        InventoryNumberPrintData printData = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(inventoryNumber.Name));
                                        if (printData == null)
                                        {
                                            inventoryNumberPrintData.Add(new InventoryNumberPrintData
                                            {
                                                BinName = bin.BinName,
                                                ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString(),
                                                ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString(),
                                                ItemName = inventoryItem.Name,
                                                UnitOfMeasure = inventoryItem.StockUnitOfMeasure?.UnitName,
                                                Number = inventoryNumber.Name,
                                                Quantity = inventoryNumber.QuantityAvailable,
                                                CustomFields = inventoryNumber.CustomFields
                                            });
                                        }
                                        else
                                        {
                                            printData.Quantity += inventoryNumber.QuantityAvailable;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Applies the same binned, non-binned and number rules as the zone loop, this time
                // to bins fetched directly from the location.
                foreach (var bin in selectedFilteredLocation.GetBinsForItem(inventoryItem.InternalID))
                {
                    if (inventoryItem.IsBinnedItem)
                    {
                        // only add unique inventory status to inventory status print data
                        if (bin.InventoryStatus != null)
                        {
                            // The status item row is kept unique by status name, as in the zone
                            // loop.
                            if (!inventoryItem.IsLotItem || !inventoryItem.IsSerialItem)
                            {
                                if (inventoryItemPrintData.FirstOrDefault(x => object.Equals(x.InventoryStatus, bin.InventoryStatus.Name)) == null)
                                {
                                    inventoryItemPrintData.Add(new InventoryItemPrintData
                                    {
                                        Name = inventoryItem.Name,
                                        Description = inventoryItem.Description,
                                        UPC = inventoryItem.UPC,
                                        UnitOfMeasure = inventoryItem.StockUnitOfMeasure,
                                        InventoryStatus = bin.InventoryStatus.Name,
                                        CustomFields = inventoryItem.CustomFields
                                    });
                                }
                            }
                        }

                        // Bin rows are merged by name here as well, so a bin also seen in a zone
                        // has its quantity added to that row.
                        BinPrintData data = binPrintData.FirstOrDefault(x => x.Name.Equals(bin.BinName));
                        if (data == null)
                        {
                            binPrintData.Add(new BinPrintData
                            {
                                Name = bin.BinName,
                                Location = selectedFilteredLocation.LocationName,
                                ItemQuantity = bin.BinData[inventoryItem.InternalID].QuantityAvailable,
                                CustomFields = bin.CustomFields
                            });
                        }
                        else
                        {
                            data.ItemQuantity += bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                        }
                    }
                    else
                    {
                        // Non-binned items get one appended row per bin, with no merging.
                        binPrintData.Add(new BinPrintData
                        {
                            Name = bin.BinName,
                            Location = selectedFilteredLocation.LocationName,
                            ItemQuantity = bin.BinData[inventoryItem.InternalID].QuantityAvailable,
                            CustomFields = bin.CustomFields
                        });
                    }

                    // Number rows are built only for lot or serial items. The bin's status decides
                    // whether the status is part of the merge key.
                    if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem)
                    {
                        foreach (var inventoryNumber in bin.BinData[inventoryItem.InternalID].InventoryNumbers)
                        {
                            if (bin.InventoryStatus != null)
                            {
                                InventoryNumberPrintData printData = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(inventoryNumber.Name) && x.InventoryStatus.Equals(bin.InventoryStatus.Name));
                                if (printData == null)
                                {
                                    inventoryNumberPrintData.Add(new InventoryNumberPrintData
                                    {
                                        BinName = bin.BinName,
                                        ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString(),
                                        ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString(),
                                        ItemName = inventoryItem.Name,
                                        UnitOfMeasure = inventoryItem.StockUnitOfMeasure?.UnitName,
                                        InventoryStatus = bin.InventoryStatus.Name,
                                        Number = inventoryNumber.Name,
                                        Quantity = inventoryNumber.QuantityAvailable,
                                        CustomFields = inventoryNumber.CustomFields
                                    });
                                }
                                else
                                {
                                    printData.Quantity += inventoryNumber.QuantityAvailable;
                                }
                            }
                            else
                            {
                                InventoryNumberPrintData printData = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(inventoryNumber.Name));
                                if (printData == null)
                                {
                                    inventoryNumberPrintData.Add(new InventoryNumberPrintData
                                    {
                                        BinName = bin.BinName,
                                        ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString(),
                                        ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString(),
                                        ItemName = inventoryItem.Name,
                                        UnitOfMeasure = inventoryItem.StockUnitOfMeasure?.UnitName,
                                        Number = inventoryNumber.Name,
                                        Quantity = inventoryNumber.QuantityAvailable,
                                        CustomFields = inventoryNumber.CustomFields
                                    });
                                }
                                else
                                {
                                    printData.Quantity += inventoryNumber.QuantityAvailable;
                                }
                            }
                        }
                    }
                }
            }

            // The label list and default label come straight from the company lookup
            // configuration; the rest of the parameters come from the lists built above.
            parameters.Add(nameof(PrintLabelPageViewModel.AvailableLabels), configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels);
            parameters.Add("DefaultLabel", configurationService.CompanyConfiguration.LookupConfiguration.DefaultLabel);

            // InventoryNumber is offered only for lot or serial items, matching the only case
            // where inventoryNumberPrintData can have entries.
            if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem)
            {
                parameters.Add("SupportedPrintingData", new List<PrintingDataSupport> { PrintingDataSupport.InventoryItem, PrintingDataSupport.InventoryNumber, PrintingDataSupport.Bin });
            }
            else
            {
                parameters.Add("SupportedPrintingData", new List<PrintingDataSupport> { PrintingDataSupport.InventoryItem, PrintingDataSupport.Bin });
            }

            // All three lists are passed even when empty, so the label page always finds its keys.
            parameters.Add("AvailableInventoryItemPrintData", inventoryItemPrintData);
            parameters.Add("AvailableInventoryNumberPrintData", inventoryNumberPrintData);
            parameters.Add("AvailableBinPrintData", binPrintData);

            await NavigateToNewPage(nameof(Views.PrintLabelPage), parameters);
        }

        /// <summary>
        /// Each of these four methods sets exactly one section flag to true and raises all four, so
        /// the view never shows two sections at once.
        /// </summary>
        private void ItemSummary()
        {
            ShowItemSummary = true;
            ShowItemDetails = false;
            ShowItemInventory = false;
            ShowItemLookups = false;

            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowItemDetails));
            RaisePropertyChanged(nameof(ShowItemInventory));
            RaisePropertyChanged(nameof(ShowItemLookups));
        }

        /// <summary>
        /// Shows only the details section. Like the other three, it raises all four flags so
        /// bindings hidden earlier update too.
        /// </summary>
        private void ItemDetails()
        {
            ShowItemSummary = false;
            ShowItemDetails = true;
            ShowItemInventory = false;
            ShowItemLookups = false;

            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowItemDetails));
            RaisePropertyChanged(nameof(ShowItemInventory));
            RaisePropertyChanged(nameof(ShowItemLookups));
        }

        /// <summary>
        /// Shows only the inventory section; the assignment order differs from the others but the
        /// outcome is the same.
        /// </summary>
        private void InventoryDetails()
        {
            ShowItemSummary = false;
            ShowItemInventory = true;
            ShowItemDetails = false;
            ShowItemLookups = false;

            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowItemDetails));
            RaisePropertyChanged(nameof(ShowItemInventory));
            RaisePropertyChanged(nameof(ShowItemLookups));
        }

        /// <summary>
        /// Shows only the lookups section.
        /// </summary>
        private void LookupsDetails()
        {
            ShowItemSummary = false;
            ShowItemLookups = true;
            ShowItemDetails = false;
            ShowItemInventory = false;

            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowItemDetails));
            RaisePropertyChanged(nameof(ShowItemInventory));
            RaisePropertyChanged(nameof(ShowItemLookups));
        }

        /// <summary>
        /// Rebuilds the ItemLocations rows for one location name. Non-binned-item bins give one row
        /// each. Binned bins become plain bin rows, or are split into a loose bin row and a license
        /// plate row when a plate sits in the bin. Quantities are formatted as text with the stock
        /// unit name appended when there is one.
        /// </summary>
        private void UpdateInventoryDetailListView(string locationName)
        {
            // Matches the name exactly. If nothing matches, the method returns without clearing
            // rows or raising SelectedLocation.
            var loc = itemLocations.FirstOrDefault(x => x.LocationName.Equals(locationName));

            if (loc != null)
            {
                // Cleared only after a match is found, so a failed lookup keeps the previous rows
                // on screen.
                ItemLocations.Clear();

                foreach (var bin in loc.GetBinsForItem(inventoryItem.InternalID))
                {
                    // Bins for non-binned items give one row each, labelled by the plate number
                    // when a plate's VirtualBin is this bin, otherwise by the location name. These
                    // rows never get the "(Preferred)" suffix.
                    if (bin.IsBinForNonBinnedItems)
                    {
                        ItemLocationListViewModel viewModel;
                        if (itemLicensePlates != null && itemLicensePlates.Count > 0)
                        {
                            // FindAll returns a list, possibly empty, so FirstOrDefault yields
                            // null when no plate has a matching VirtualBin.
                            var licensePlate = itemLicensePlates.FindAll(x => x.VirtualBin != null)?.FirstOrDefault(x => x.VirtualBin.InternalID == bin.InternalID);
                            if (licensePlate != null)
                            {
                                viewModel = new ItemLocationListViewModel
                                {
                                    LocationName = licensePlate.LicensePlateNumber,
                                    LicensePlate = licensePlate
                                };
                            }
                            else
                            {
                                viewModel = new ItemLocationListViewModel
                                {
                                    LocationName = loc.LocationName
                                };
                            }
                        }
                        else
                        {
                            viewModel = new ItemLocationListViewModel
                            {
                                LocationName = loc.LocationName
                            };
                        }

                        // Status is attached only when inventory status is enabled; otherwise
                        // Status stays unset on the row.
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            viewModel.Status = bin.InventoryStatus;
                        }

                        // For example, 12 available with stock unit "EA" becomes "12 EA". With no
                        // stock unit the number text is shown alone.
                        if (inventoryItem.StockUnitOfMeasure != null)
                        {
                            viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                            viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                        }
                        else
                        {
                            viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString();
                            viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString();
                        }

                        // Only StagedForPutAway has its own label; see GetBinTypeText.
                        viewModel.BinType = GetBinTypeText(bin.BinType);

                        ItemLocations.Add(viewModel);
                    }
                    else if (itemLicensePlates != null)
                    {
                        var licensePlate = itemLicensePlates.FindAll(x => x.CurrentBin != null)?.FirstOrDefault(x => x.CurrentBin.InternalID == bin.InternalID);
                        if (licensePlate != null)
                        {
                            // Sums this item's quantity on the plate, counting only lines whose
                            // status matches the bin's status. With a stock unit, each line is
                            // converted from its own unit by CalculateUOMQty, and both the running
                            // total and the line are rounded to 6 places before adding.
                            var binLicensePlateQty = 0D;
                            if (licensePlate.LicensePlateItems != null)
                            {
                                foreach (LicensePlateItemData licensePlateItemData in licensePlate.LicensePlateItems)
                                {
                                    // Comparing the nullable IDs means a line with no status
                                    // matches a bin with no status, since two nulls compare equal
                                    // here.
                                    if (licensePlateItemData.Item.InternalID == inventoryItem.InternalID && licensePlateItemData.InventoryStatus?.InternalID == bin.InventoryStatus?.InternalID)
                                    {
                                        if (inventoryItem.StockUnitOfMeasure != null)
                                        {
                                            binLicensePlateQty = Math.Round(binLicensePlateQty, 6) + Math.Round(licensePlateItemData.Quantity.CalculateUOMQty(inventoryItem.StockUnitOfMeasure, licensePlateItemData.SelectedUnitOfMeasure), 6);
                                        }
                                        else
                                        {
                                            binLicensePlateQty += licensePlateItemData.Quantity;
                                        }
                                    }
                                }
                            }


                            // When the plate holds less than the bin's available quantity, the bin
                            // gets two rows. For example, with 10 available and 4 on plate P1 in
                            // bin A1, the rows are "A1" with 6 and "P1 in bin A1" with 4. On-hand
                            // is reduced by the same 4.
                            if (binLicensePlateQty != bin.BinData[inventoryItem.InternalID].QuantityAvailable)
                            {
                                var viewModel = new ItemLocationListViewModel
                                {
                                    LocationName = bin.BinName
                                };

                                if (inventoryItem.StockUnitOfMeasure != null)
                                {
                                    viewModel.QuantityAvailable = (bin.BinData[inventoryItem.InternalID].QuantityAvailable - binLicensePlateQty).ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                    viewModel.QuantityOnHand = (bin.BinData[inventoryItem.InternalID].QuantityOnHand - binLicensePlateQty).ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                }
                                else
                                {
                                    viewModel.QuantityAvailable = (bin.BinData[inventoryItem.InternalID].QuantityAvailable - binLicensePlateQty).ToString();
                                    viewModel.QuantityOnHand = (bin.BinData[inventoryItem.InternalID].QuantityOnHand - binLicensePlateQty).ToString();
                                }

                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    viewModel.Status = bin.InventoryStatus;
                                }

                                viewModel.BinType = GetBinTypeText(bin.BinType);

                                if (bin.BinData[inventoryItem.InternalID].IsPreferred)
                                {
                                    // The suffix becomes part of the display name. MoveItem and
                                    // ChangeInventoryStatus remove exactly " (Preferred)" to
                                    // recover the bin name, so the two texts must stay identical.
                                    viewModel.LocationName += " (Preferred)";
                                }

                                ItemLocations.Add(viewModel);
                                // The second row reuses the variable and carries the plate itself,
                                // which MoveItem and ChangeInventoryStatus use to send the user to
                                // the license plate page.
                                viewModel = new ItemLocationListViewModel
                                {
                                    LocationName = licensePlate.LicensePlateNumber + " in bin " + bin.BinName,
                                    LicensePlate = licensePlate
                                };

                                if (inventoryItem.StockUnitOfMeasure != null)
                                {
                                    // The plate row shows the plate total as both available and
                                    // on-hand.
                                    viewModel.QuantityAvailable = binLicensePlateQty.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                    viewModel.QuantityOnHand = binLicensePlateQty.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                }
                                else
                                {
                                    viewModel.QuantityAvailable = binLicensePlateQty.ToString();
                                    viewModel.QuantityOnHand = binLicensePlateQty.ToString();
                                }

                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    viewModel.Status = bin.InventoryStatus;
                                }

                                viewModel.BinType = GetBinTypeText(bin.BinType);

                                if (bin.BinData[inventoryItem.InternalID].IsPreferred)
                                {
                                    // The plate row also gets the suffix, for example "P1 in bin
                                    // A1 (Preferred)".
                                    viewModel.LocationName += " (Preferred)";
                                }

                                ItemLocations.Add(viewModel);
                            }
                            else
                            {
                                // When the plate total equals the bin's available quantity, the
                                // whole bin is shown as one plate row labelled by plate number,
                                // with the bin's own quantities and no preferred suffix.
                                var viewModel = new ItemLocationListViewModel
                                {
                                    LocationName = licensePlate.LicensePlateNumber,
                                    LicensePlate = licensePlate
                                };

                                if (inventoryItem.StockUnitOfMeasure != null)
                                {
                                    viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                    viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                }
                                else
                                {
                                    viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString();
                                    viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString();
                                }

                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    viewModel.Status = bin.InventoryStatus;
                                }

                                viewModel.BinType = GetBinTypeText(bin.BinType);

                                ItemLocations.Add(viewModel);
                            }
                        }
                        else
                        {
                            // No plate is in this bin, so it gets a plain row with the bin name
                            // and its own quantities.
                            var viewModel = new ItemLocationListViewModel
                            {
                                LocationName = bin.BinName
                            };

                            if (inventoryItem.StockUnitOfMeasure != null)
                            {
                                viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                                viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                            }
                            else
                            {
                                viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString();
                                viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString();
                            }

                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                            {
                                viewModel.Status = bin.InventoryStatus;
                            }

                            viewModel.BinType = GetBinTypeText(bin.BinType);

                            if (bin.BinData[inventoryItem.InternalID].IsPreferred)
                            {
                                viewModel.LocationName += " (Preferred)";
                            }

                            ItemLocations.Add(viewModel);
                        }
                    }
                    else
                    {
                        // With the plate list never loaded, every binned bin gets a plain row.
                        var viewModel = new ItemLocationListViewModel
                        {
                            LocationName = bin.BinName
                        };

                        if (inventoryItem.StockUnitOfMeasure != null)
                        {
                            viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                            viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString() + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                        }
                        else
                        {
                            viewModel.QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString();
                            viewModel.QuantityOnHand = bin.BinData[inventoryItem.InternalID].QuantityOnHand.ToString();
                        }

                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            viewModel.Status = bin.InventoryStatus;
                        }

                        viewModel.BinType = GetBinTypeText(bin.BinType);

                        if (bin.BinData[inventoryItem.InternalID].IsPreferred)
                        {
                            viewModel.LocationName += " (Preferred)";
                        }

                        ItemLocations.Add(viewModel);
                    }
                }

                // Raised after the rows are rebuilt so the picker reflects the location whose rows
                // are now shown.
                RaisePropertyChanged(nameof(SelectedLocation));
            }
        }

        /// <summary>
        /// Handles MoveItemEvent for a tapped row and ignores a null row. It refuses rows whose
        /// available text is "0", redirects plate rows to the license plate page, and then gathers
        /// the location, bin and status for the item move page.
        /// </summary>
        async void MoveItem(ItemLocationListViewModel listViewModel)
        {
            if (listViewModel == null)
            {
                return;
            }

            NavigationParameters parameters = new NavigationParameters
            {
                { "SelectedItem", inventoryItem },
                { "ItemLocations", itemLocations }
            };

            // Compares the row's display text with "0", not a number.
            if (listViewModel.QuantityAvailable == "0")
            {
                await ShowAlertDialog("Cannot Move Item", "Cannot move item " + inventoryItem.Name + " from bin " + listViewModel.LocationName + " because there is no available quantity.", "OK");
                return;
            }

            // Plates are passed on whenever loaded. A row whose plate number matches a loaded
            // plate clears the selection, asks the user, and opens the license plate status page
            // only on OK. It returns in both cases.
            if (itemLicensePlates != null)
            {
                parameters.Add("LicensePlates", itemLicensePlates);
                if (itemLicensePlates.Any() && itemLicensePlates.Any(x => x.LicensePlateNumber == listViewModel.LicensePlate?.LicensePlateNumber))
                {
                    SelectedItemLocation = null;
                    RaisePropertyChanged(nameof(SelectedItemLocation));
                    if (await ShowAlertDialog("Move Item", "The location you have selected is a license plate and the operation must be done on the license plate status page." + Environment.NewLine + Environment.NewLine + "You will now be taken to the license plate status page.", "OK", "Cancel"))
                    {
                        NavigationParameters navigationParams = new NavigationParameters
                        {
                            { "SelectedLicensePlate", listViewModel.LicensePlate }
                        };

                        await NavigateToNewPage(nameof(Views.LicensePlateStatusPage), navigationParams);
                    }

                    return;
                }
            }

            // With a single working location, a non-binned item cannot be moved at all. More than
            // one available location allows moves between locations; exactly one, for a binned
            // item, does not.
            if (ApplicationCommon.WorkingLocation != null)
            {
                if (!inventoryItem.IsBinnedItem && configurationService.UserConfiguration.AvailableLocations.Count == 1)
                {
                    await ShowAlertDialog("Cannot Move Item", "Cannot move item " + inventoryItem.Name + " as it is non-binned and you only have access to one available working location.", "OK");
                    return;
                }
                else if (configurationService.UserConfiguration.AvailableLocations.Count > 1)
                {
                    parameters.Add("CanMoveBetweenLocations", true);
                }
                else
                {
                    parameters.Add("CanMoveBetweenLocations", false);
                }
            }

            // A working location group always allows moving between locations.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                parameters.Add("CanMoveBetweenLocations", true);
            }

            // With the picker shown, the picked location and the bin name without its suffix are
            // passed.
            if (ShowLocationSelection)
            {
                var location = itemLocations.FirstOrDefault(x => x.LocationName.Equals(selectedLocation));

                parameters.Add("SelectedLocation", location);
                parameters.Add("SelectedBin", listViewModel.LocationName.Replace(" (Preferred)", ""));

                loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel), "Moving item " + inventoryItem.Name + " from bin " + listViewModel.LocationName + " in location " + selectedLocation);
            }
            else if (itemLocations != null)
            {
                if (inventoryItem.IsBinnedItem)
                {
                    loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel), "Moving item " + inventoryItem.Name + " from bin " + listViewModel.LocationName + " in location " + itemLocations.First()?.LocationName);

                    parameters.Add("SelectedLocation", itemLocations.First());
                    parameters.Add("SelectedBin", listViewModel.LocationName.Replace(" (Preferred)", ""));
                }
                else
                {
                    loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel), "Moving item " + inventoryItem.Name + " from location " + listViewModel.LocationName);
                    parameters.Add("SelectedLocation", itemLocations.FirstOrDefault(x => x.LocationName.Equals(listViewModel.LocationName)));
                }
            }

            // The row's status is passed only when statuses are enabled, matching when
            // UpdateInventoryDetailListView sets it.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                parameters.Add("SelectedInventoryStatus", listViewModel.Status);
            }

            // Gives the move workflow an empty validation queue before its page opens.
            MoveWorkflowCommon.QueuedInventoryNumberValidations = new Queue<RequestMessages.ValidateInventoryNumberRequestMessage>();
            await NavigateToNewPage(nameof(Views.ItemMovePage), parameters);
        }

        /// <summary>
        /// Handles ChangeInventoryStatusEvent. It uses the same zero-quantity and plate redirect
        /// checks as MoveItem, then finds the bin in the chosen location whose name, or non-binned
        /// flag, and status ID match the row, and opens the status change page.
        /// </summary>
        async void ChangeInventoryStatus(ItemLocationListViewModel listViewModel)
        {
            Location location;

            NavigationParameters parameters = new NavigationParameters
            {
                { "SelectedItem", inventoryItem }
            };

            if (listViewModel.QuantityAvailable == "0")
            {
                await ShowAlertDialog("Cannot Change Status", "Cannot change status for item " + inventoryItem.Name + " in bin " + listViewModel.LocationName + " because there is no available quantity.", "OK");
                return;
            }

            // Unlike MoveItem, plates are not passed on here; they are only used to detect a plate
            // row.
            if (itemLicensePlates != null && itemLicensePlates.Count > 0)
            {
                if (itemLicensePlates.Any(x => x.LicensePlateNumber == listViewModel.LicensePlate?.LicensePlateNumber))
                {
                    SelectedItemLocation = null;
                    RaisePropertyChanged(nameof(SelectedItemLocation));
                    if (await ShowAlertDialog("Change Status", "The location you have selected is a license plate and the operation must be done on the license plate status page." + Environment.NewLine + Environment.NewLine + "You will now be taken to the license plate status page.", "OK", "Cancel"))
                    {
                        NavigationParameters navigationParams = new NavigationParameters
                        {
                            { "SelectedLicensePlate", listViewModel.LicensePlate }
                        };

                        await NavigateToNewPage(nameof(Views.LicensePlateStatusPage), navigationParams);
                    }

                    return;
                }
            }

            // Binned rows are matched by the bin name with " (Preferred)" removed plus the status
            // ID. Non-binned rows are matched by the non-binned bin flag plus the status ID.
            // SelectedBin is null when nothing matches.
            if (ShowLocationSelection)
            {
                location = itemLocations.FirstOrDefault(x => x.LocationName.Equals(selectedLocation));

                if (inventoryItem.IsBinnedItem)
                {
                    parameters.Add(nameof(InventoryStatusChangePageViewModel.SelectedLocation), location);
                    parameters.Add("SelectedBin", location.Bins.FirstOrDefault(x => x.BinName.Equals(listViewModel.LocationName.Replace(" (Preferred)", "")) && x.InventoryStatus.InternalID == listViewModel.Status.InternalID));
                }
                else
                {
                    parameters.Add(nameof(InventoryStatusChangePageViewModel.SelectedLocation), location);
                    parameters.Add("SelectedBin", location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == listViewModel.Status.InternalID));
                }
            }
            else if (itemLocations != null)
            {
                location = itemLocations.First();

                if (inventoryItem.IsBinnedItem)
                {
                    parameters.Add(nameof(InventoryStatusChangePageViewModel.SelectedLocation), location);
                    parameters.Add("SelectedBin", location.Bins.FirstOrDefault(x => x.BinName.Equals(listViewModel.LocationName.Replace(" (Preferred)", "")) && x.InventoryStatus.InternalID == listViewModel.Status.InternalID));
                }
                else
                {
                    parameters.Add(nameof(InventoryStatusChangePageViewModel.SelectedLocation), location);
                    parameters.Add("SelectedBin", location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == listViewModel.Status.InternalID));
                }
            }

            await NavigateToNewPage(nameof(Views.InventoryStatusChangePage), parameters);
        }

        /// <summary>
        /// Requests the item's inventory, then its license plates if that workflow is enabled, then
        /// its alternate lookups only if the inventory response had no error. It then rebuilds
        /// locations and rows and reselects the working location. The status dialog is opened only
        /// when showStatusDialog is true, and only then closed at the end.
        /// </summary>
        async Task LoadInventoryData(bool showStatusDialog)
        {
            // Set when a request threw. An exception is already logged, so the later "No response"
            // alert is skipped for that case.
            var taskError = false;

            if (CanSendNetworkRequest())
            {
                if (showStatusDialog)
                {
                    ShowDialog("StatusDialog");
                }

                // The task is kept in a variable so its own Exception can be logged next to the
                // caught one.
                var inventoryDataTask = dataCommunicationService.GetItemInventoryDataAsync(inventoryItem);
                ResponseMessages.ItemInventoryDataResponseMessage inventoryDataResponseMessage;
                try
                {
                    inventoryDataResponseMessage = await inventoryDataTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent(nameof(ItemDetailPageViewModel) + ".LoadInventoryData", "Exception occured during task execution of sending get item inventory data request. caught exception: " + e.Message + " task exception: " + inventoryDataTask.Exception?.Message);
                    taskError = true;
                    inventoryDataResponseMessage = null;
                }

                // Plates are replaced only by a successful response. A failed or missing response
                // keeps the previous list, which may be null.
                if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled)
                {
                    var licensePlateTask = dataCommunicationService.GetLicensePlatesContainingItemsAsync(false, new List<int>() { inventoryItem.InternalID });
                    ResponseMessages.ItemLicensePlateDataResponseMessage licensePlateResponseMessage;
                    try
                    {
                        licensePlateResponseMessage = await licensePlateTask;
                    }
                    catch (Exception e)
                    {
                        loggingService.LogEvent(nameof(ItemDetailPageViewModel) + ".LoadInventoryData", "Exception occured during task execution of sending get license plates containing items request. caught exception: " + e.Message + " task exception: " + licensePlateTask.Exception?.Message);
                        taskError = true;
                        licensePlateResponseMessage = null;
                    }

                    if (licensePlateResponseMessage != null)
                    {
                        if (!licensePlateResponseMessage.Error)
                        {
                            // Copies into a new list, so later changes to the response do not
                            // touch itemLocations' companion data.
                            itemLicensePlates = new List<LicensePlate>(licensePlateResponseMessage.LicensePlateData);
                        }
                    }
                }

                if (inventoryDataResponseMessage != null)
                {
                    if (!inventoryDataResponseMessage.Error)
                    {
                        ResponseMessages.LoadAlternateLookupDataResponseMessage loadAlternateLookupMessage;
                        try
                        {
                            // The alternate lookup request runs after both earlier requests have
                            // finished, and only when inventory data has no error.
                            loadAlternateLookupMessage = await dataCommunicationService.LoadAlternateLookupData(new int[] { inventoryItem.InternalID });
                        }
                        catch (Exception ex)
                        {
                            loggingService.LogEvent(nameof(ItemDetailPageViewModel) + ".LoadInventoryData", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message);
                            loadAlternateLookupMessage = null;
                        }
                        if (loadAlternateLookupMessage != null)
                        {
                            if (!loadAlternateLookupMessage.Error)
                            {
                                allAlternateLookups = loadAlternateLookupMessage.AlternateLookups;

                                // Cleared before the null check, so a response without
                                // InventoryData leaves itemLocations empty while the old rows and
                                // picker names stay on screen.
                                itemLocations.Clear();
                                if (inventoryDataResponseMessage.InventoryData != null)
                                {
                                    AvailableLocations.Clear();
                                    ItemLocations.Clear();

                                    // Uses the same selection as Initialize: a passed LocationID
                                    // keeps only that location and builds its rows at once.
                                    if (locationID != 0)
                                    {
                                        ShowLocationSelection = false;
                                        foreach (var location in inventoryDataResponseMessage.InventoryData)
                                        {
                                            if (location.InternalID == locationID)
                                            {
                                                itemLocations.Add(location);
                                                UpdateInventoryDetailListView(location.LocationName);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (var location in inventoryDataResponseMessage.InventoryData)
                                        {
                                            itemLocations.Add(location);
                                        }

                                        // More than one location fills the picker and waits for a
                                        // choice. Exactly one builds its rows directly. Zero
                                        // leaves everything empty.
                                        if (inventoryDataResponseMessage.InventoryData.Count() > 1)
                                        {
                                            ShowLocationSelection = true;
                                            foreach (var location in inventoryDataResponseMessage.InventoryData)
                                            {
                                                AvailableLocations.Add(location.LocationName);
                                            }
                                        }
                                        else
                                        {
                                            ShowLocationSelection = false;
                                            foreach (var location in itemLocations)
                                            {
                                                UpdateInventoryDetailListView(location.LocationName);
                                            }
                                        }
                                    }

                                    RaisePropertyChanged(nameof(ShowLocationSelection));
                                }
                                else
                                {
                                    await ShowAlertDialog("Request Error", "No inventory data for item received from server.", "OK");
                                    loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel) + ".LoadInventoryData", "No inventory data for item " + ItemName + " provided in get item inventory data response message");
                                }
                            }
                            else
                            {
                                // A lookup error closes the dialog and returns early, skipping the
                                // working location reselect below.
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowErrorDialog("Request Error", "Error loading alternate lookup data for item.", loadAlternateLookupMessage);
                                return;
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                            return;
                        }
                    }
                    else
                    {
                        // An inventory error does not return, so the reselect and closing steps
                        // below still run.
                        await ShowErrorDialog("Request Error", "Error occurred when retrieving inventory data for " + inventoryItem.Name + ".", inventoryDataResponseMessage);
                    }
                }
                else
                {
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server when retrieving inventory data for " + inventoryItem.Name + ".", "OK");
                    }
                }
            }
            else
            {
                // With no network, nothing is requested, but the working location reselect below
                // still runs.
                DisplayConnectionStatus("Unable to retrieve inventory data for item " + inventoryItem.Name);
            }

            // Sets the property so the picker shows the working location and its rows are built.
            if (ApplicationCommon.WorkingLocation != null)
            {
                // In the single-location case the picker list is empty, so this yields null and
                // the setter leaves the rows built above untouched.
                SelectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(ApplicationCommon.WorkingLocation.LocationName));
                
                RaisePropertyChanged(nameof(SelectedLocation));
            }

            // Writes the field, not the property, so only the picker text changes and no rows are
            // rebuilt. The location is found by locationID, so with no LocationID the name is null
            // and nothing is picked.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == locationID);
                selectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(location?.LocationName));

                RaisePropertyChanged(nameof(SelectedLocation));
            }

            // BarcodeScanned calls this with false because it has its own status dialog open and
            // closes it itself.
            if (showStatusDialog)
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }
        }

        /// <summary>
        /// Loads a different item from a scan. Scans are ignored while any dialog is shown or when
        /// new lookups are not allowed. The work runs on the main thread through
        /// BeginInvokeOnMainThread, so this method returns before the search finishes.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            var taskError = false;

            if (canLookupNewItem)
            {
                InventoryItem newInventoryItem = null;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (CanSendNetworkRequest())
                    {
                        loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel), "Searching for new item with barcode data. Barcode data: " + barcodeScanData.BarcodeData);
                        ShowDialog("StatusDialog");
                        Task<ResponseMessages.ItemSearchResponseMessage> itemSearchTask;
                        // Multi-part scans search by their item identifier; plain scans search by
                        // the raw barcode text.
                        if (barcodeScanData.MultiPartData == null)
                        {
                            itemSearchTask = dataCommunicationService.SearchItemsDataAsync(barcodeScanData.BarcodeData);
                        }
                        else
                        {
                            itemSearchTask = dataCommunicationService.SearchItemsDataAsync(barcodeScanData.MultiPartData.ItemIdentifier);
                        }

                        ResponseMessages.ItemSearchResponseMessage searchResponseMessage;
                        try
                        {
                            searchResponseMessage = await itemSearchTask;
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent(nameof(ItemDetailPageViewModel) + ".BarcodeScanned", "Exception occured during task execution of sending item search request. caught exception: " + e.Message + " task exception: " + itemSearchTask.Exception?.Message);
                            taskError = true;
                            searchResponseMessage = null;
                        }

                        if (searchResponseMessage != null)
                        {
                            if (!searchResponseMessage.Error)
                            {
                                if (searchResponseMessage.InventoryItems != null)
                                {
                                    // Several matches show an action sheet of names. The choice is
                                    // matched by name, so with duplicate names the first match is
                                    // loaded.
                                    if (searchResponseMessage.InventoryItems.Count() > 1)
                                    {
                                        List<string> returnedItems = new List<string>();
                                        foreach (var invItem in searchResponseMessage.InventoryItems)
                                        {
                                            returnedItems.Add(invItem.Name);
                                        }

                                        var selection = await ShowActionSheetDialog("Select Item To Load", "Cancel", null, returnedItems.ToArray());

                                        if (returnedItems.Contains(selection))
                                        {
                                            newInventoryItem = searchResponseMessage.InventoryItems.FirstOrDefault(x => x.Name.Equals(selection));
                                        }
                                        else
                                        {
                                            // reload association for current lookup item
                                            if (ApplicationCommon.WorkingLocation != null)
                                            {
                                                selectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(ApplicationCommon.WorkingLocation.LocationName));
                                                RaisePropertyChanged(nameof(SelectedLocation));
                                            }

                                            if (ApplicationCommon.WorkingLocationGroup != null)
                                            {
                                                Location location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == locationID);
                                                selectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(location?.LocationName));
                                                RaisePropertyChanged(nameof(SelectedLocation));
                                            }

                                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Exactly one match is taken directly. Zero matches leave
                                        // newInventoryItem null, which leads to the "Item Not
                                        // Found" alert.
                                        if (searchResponseMessage.InventoryItems.Count() != 0)
                                        {
                                            newInventoryItem = searchResponseMessage.InventoryItems.First();
                                        }
                                    }
                                }

                                if (newInventoryItem != null)
                                {
                                    // The new item's custom fields are published before its full
                                    // data is requested.
                                    eventAggregator.GetEvent<PassCustomControlDataEvent>().Publish(newInventoryItem.CustomFields);
                                    loggingService.LogDebugEvent(nameof(ItemDetailPageViewModel), "Loading new item data and inventory data for item " + newInventoryItem.Name);
                                    var itemLoadTask = dataCommunicationService.GetInventoryItemDataAsync(newInventoryItem);
                                    ResponseMessages.InventoryItemResponseMessage itemLoadResponseMessage;
                                    try
                                    {
                                        itemLoadResponseMessage = await itemLoadTask;
                                    }
                                    catch (Exception e)
                                    {
                                        loggingService.LogEvent(nameof(ItemDetailPageViewModel) + ".BarcodeScanned", "Exception occured during task execution of sending get item data request. caught exception: " + e.Message + " task exception: " + itemLoadTask.Exception?.Message);
                                        taskError = true;
                                        itemLoadResponseMessage = null;
                                    }

                                    if (itemLoadResponseMessage != null)
                                    {
                                        if (!itemLoadResponseMessage.Error)
                                        {
                                            if (itemLoadResponseMessage.InventoryItems != null)
                                            {
                                                // The item is replaced before the inventory reload,
                                                // since LoadInventoryData requests data for
                                                // inventoryItem. The reload runs with false so it
                                                // does not open a second status dialog.
                                                inventoryItem = itemLoadResponseMessage.InventoryItems.First();

                                                await LoadInventoryData(false);

                                                // The tuple holds the image, width and height.
                                                // Without an image, only ImageVisible changes and
                                                // the previous source and size stay set.
                                                System.ValueTuple<ImageSource, int, int> results =
                                                    ApplicationCommon.GetImageSourceFromInventoryItem(inventoryItem, loggingService);
                                                ImageSource itemImageSource = results.Item1;
                                                int itemImageWidth = results.Item2;
                                                int itemImageHeight = results.Item3;

                                                if (itemImageSource != null)
                                                {
                                                    ItemImageSource = itemImageSource;
                                                    ItemImageWidth = itemImageWidth;
                                                    ItemImageHeight = itemImageHeight;
                                                    ImageVisible = true;
                                                }
                                                else
                                                {
                                                    ImageVisible = false;
                                                }

                                                // Rebuilt from allAlternateLookups, which the reload
                                                // just replaced if its lookup request succeeded, and
                                                // otherwise still holds the previous item's lookups.
                                                AlternateBarcodes.Clear();
                                                if (allAlternateLookups != null)
                                                {
                                                    foreach (AlternateLookup lookup in allAlternateLookups)
                                                    {
                                                        AlternateBarcodes.Add(new ItemAltBarcodeListViewModel(lookup));
                                                    }
                                                }

                                                // Every bound property that depends on the item is
                                                // raised, since none of them notify on their own.
                                                RaisePropertyChanged(nameof(ItemName));
                                                RaisePropertyChanged(nameof(ItemDescription));
                                                RaisePropertyChanged(nameof(ItemImageSource));
                                                RaisePropertyChanged(nameof(ImageVisible));
                                                RaisePropertyChanged(nameof(ItemType));
                                                RaisePropertyChanged(nameof(UPCCode));
                                                RaisePropertyChanged(nameof(UnitsType));
                                                RaisePropertyChanged(nameof(StockUnits));
                                                RaisePropertyChanged(nameof(PurchaseUnits));
                                                RaisePropertyChanged(nameof(SaleUnits));
                                                RaisePropertyChanged(nameof(AlternateBarcodes));
                                                RaisePropertyChanged(nameof(ShowItemDetails));
                                                RaisePropertyChanged(nameof(ShowItemInventory));
                                                RaisePropertyChanged(nameof(ShowItemLookups));
                                                RaisePropertyChanged(nameof(ShowItemSummary));
                                                RaisePropertyChanged(nameof(ShowSummaryImage));
                                                RaisePropertyChanged(nameof(ShowSummaryUPC));
                                                RaisePropertyChanged(nameof(ShowSummaryUOM));
                                                RaisePropertyChanged(nameof(ItemImageWidth));
                                                RaisePropertyChanged(nameof(ItemImageHeight));

                                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                            }
                                            else
                                            {
                                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                                await ShowAlertDialog("No Item Data", "No inventory item data returned in item load response message from server.", "OK");
                                            }
                                        }
                                        else
                                        {
                                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                            await ShowErrorDialog("Request Error", "Error occurred when retrieving item data.", itemLoadResponseMessage);
                                        }
                                    }
                                    else
                                    {
                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                        if (!taskError)
                                        {
                                            await ShowAlertDialog("Request Error", "No response received from server when loading item data.", "OK");
                                        }
                                    }
                                }
                                else
                                {
                                    // A null list and an empty list give different alerts. The
                                    // empty case quotes the raw barcode text even for multi-part
                                    // scans.
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    if (searchResponseMessage.InventoryItems == null)
                                    {
                                        await ShowAlertDialog("No Item Data", "No inventory item data returned in search response message from server.", "OK");
                                    }
                                    else
                                    {
                                        await ShowAlertDialog("Item Not Found", "Inventory item " + barcodeScanData.BarcodeData + " not found.", "OK");
                                    }
                                }
                            }
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowErrorDialog("Request Error", "Error occurred when searching for item.", searchResponseMessage);
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            if (!taskError)
                            {
                                await ShowAlertDialog("Request Error", "No response received from server when looking up item.", "OK");
                            }
                        }
                    }
                    else
                    {
                        // With no network the status dialog was never opened, so only the
                        // connection status is shown.
                        DisplayConnectionStatus();
                    }
                });
            }
        }

        /// <summary>
        /// Every bin type except StagedForPutAway is shown as "Pickable".
        /// </summary>
        private string GetBinTypeText(DataCommon.Bin.BinTypes binType)
        {
            if (binType == DataCommon.Bin.BinTypes.StagedForPutAway)
            {
                return "Staged for Put-Away";
            }
            else
            {
                return "Pickable";
            }
        }

        /// <summary>
        /// Reads the navigation parameters in a fixed order. LocationID and the plates must be
        /// known before "ItemLocations" is processed, because the row building there filters by
        /// location and splits plate rows. Alternate barcodes are appended without clearing, so
        /// this expects a fresh view model.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // A missing key leaves allAlternateLookups null, and then no barcode rows are added.
            parameters.TryGetValue<IEnumerable<AlternateLookup>>("AlternateLookupsList", out allAlternateLookups);

            if (parameters.TryGetValue<int>("LocationID", out var locID))
            {
                locationID = locID;
            }

            if (parameters.TryGetValue<InventoryItem>("SelectedItem", out var invItem))
            {
                inventoryItem = invItem;

                // Sets the flags directly to match the starting SummaryView selection; they are
                // raised at the end of the method.
                ShowItemSummary = true;
                ShowItemDetails = false;
                ShowItemInventory = false;
                ShowItemLookups = false;

                System.ValueTuple<ImageSource, int, int> results = ApplicationCommon.GetImageSourceFromInventoryItem(inventoryItem, loggingService);
                ImageSource itemImageSource = results.Item1;
                int itemImageWidth = results.Item2;
                int itemImageHeight = results.Item3;

                if (itemImageSource != null)
                {
                    ItemImageSource = itemImageSource;
                    ItemImageWidth = itemImageWidth;
                    ItemImageHeight = itemImageHeight;
                    ImageVisible = true;
                }
                else
                {
                    ImageVisible = false;
                }

                if (allAlternateLookups != null)
                {
                    foreach (AlternateLookup lookup in allAlternateLookups)
                    {
                        AlternateBarcodes.Add(new ItemAltBarcodeListViewModel(lookup));
                    }
                }

                // Read only when an item was passed, so without "SelectedItem" new lookups stay
                // disabled.
                if (parameters.TryGetValue<bool>("CanLookupNewItem", out var canLookupItem))
                {
                    canLookupNewItem = canLookupItem;
                }

                ShowSummaryImage = configurationService.CompanyConfiguration.LookupConfiguration.ShowItemSummaryImage;

                // The UPC line is shown only when the item has a non-blank UPC and the
                // configuration enables it.
                if (string.IsNullOrWhiteSpace(inventoryItem.UPC))
                {
                    ShowSummaryUPC = false;
                }
                else
                {
                    ShowSummaryUPC = configurationService.CompanyConfiguration.LookupConfiguration.ShowItemSummaryUPC;
                }

                // The unit line is shown only when UnitOfMeasureType is above zero and the
                // configuration enables it.
                if (inventoryItem.UnitOfMeasureType > 0)
                {
                    ShowSummaryUOM = configurationService.CompanyConfiguration.LookupConfiguration.ShowItemSummaryUOM;
                }
                else
                {
                    ShowSummaryUOM = false;
                }
            }

            // Read before "ItemLocations" so UpdateInventoryDetailListView can split bins holding
            // plates. A null list is ignored.
            if (parameters.TryGetValue<IEnumerable<LicensePlate>>("LicensePlates", out var licensePlatesList))
            {
                if (licensePlatesList != null)
                {
                    itemLicensePlates = new List<LicensePlate>(licensePlatesList);
                }
            }

            // Uses the same location selection as LoadInventoryData: a passed LocationID keeps one
            // location, several locations fill the picker, and a single location builds its rows
            // at once.
            if (parameters.TryGetValue<IEnumerable<Location>>("ItemLocations", out var locations))
            {
                if (locationID != 0)
                {
                    ShowLocationSelection = false;
                    foreach (var location in locations)
                    {
                        if (location.InternalID == locationID)
                        {
                            itemLocations.Add(location);
                            UpdateInventoryDetailListView(location.LocationName);
                            break;
                        }
                    }
                }
                else
                {
                    foreach (var location in locations)
                    {
                        itemLocations.Add(location);
                    }

                    if (locations.Count() > 1)
                    {
                        ShowLocationSelection = true;
                        foreach (var location in locations)
                        {
                            AvailableLocations.Add(location.LocationName);
                        }
                    }
                    else
                    {
                        ShowLocationSelection = false;
                        foreach (var location in itemLocations)
                        {
                            UpdateInventoryDetailListView(location.LocationName);
                        }
                    }
                }

                RaisePropertyChanged(nameof(ShowLocationSelection));

                // Going through the property builds the rows for the working location when it is
                // among the picker names. It yields null when the picker list is empty.
                if (ApplicationCommon.WorkingLocation != null)
                {
                    SelectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(ApplicationCommon.WorkingLocation.LocationName));

                    RaisePropertyChanged(nameof(SelectedLocation));
                }

                // Sets only the field, so a location group changes the picker text but builds no
                // rows.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == locationID);
                    selectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(location?.LocationName));

                    RaisePropertyChanged(nameof(SelectedLocation));
                }
            }

            // Raised once at the end because most properties were set directly and do not notify
            // on their own.
            RaisePropertyChanged(nameof(ItemName));
            RaisePropertyChanged(nameof(ItemDescription));
            RaisePropertyChanged(nameof(ItemImageSource));
            RaisePropertyChanged(nameof(ImageVisible));
            RaisePropertyChanged(nameof(ItemType));
            RaisePropertyChanged(nameof(UPCCode));
            RaisePropertyChanged(nameof(UnitsType));
            RaisePropertyChanged(nameof(StockUnits));
            RaisePropertyChanged(nameof(PurchaseUnits));
            RaisePropertyChanged(nameof(SaleUnits));
            RaisePropertyChanged(nameof(AlternateBarcodes));
            RaisePropertyChanged(nameof(ShowLocationSelection));
            RaisePropertyChanged(nameof(ShowItemDetails));
            RaisePropertyChanged(nameof(ShowItemInventory));
            RaisePropertyChanged(nameof(ShowItemLookups));
            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowSummaryImage));
            RaisePropertyChanged(nameof(ShowSummaryUPC));
            RaisePropertyChanged(nameof(ShowSummaryUOM));
            RaisePropertyChanged(nameof(ShowCameraScanner));
            RaisePropertyChanged(nameof(ItemImageWidth));
            RaisePropertyChanged(nameof(ItemImageHeight));
        }

        /// <summary>
        /// The base handler runs first. Only results carrying "ScanComplete" are turned into scan
        /// data and passed on like a hardware scan.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Clears the row selection and re-raises SelectedLocation so the page is ready for another
        /// tap on return.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            SelectedItemLocation = null;
            RaisePropertyChanged(nameof(SelectedLocation));
            RaisePropertyChanged(nameof(SelectedItemLocation));
        }

        /// <summary>
        /// Subscriptions are added only on "ForwardNav" or "BackNav" arrivals, and their tokens go
        /// into the shared ApplicationCommon queue. The hardware scan event is subscribed only when
        /// the camera scanner is off, since camera results come through DialogClosed.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<MoveItemEvent>().Subscribe(MoveItem));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ChangeInventoryStatusEvent>().Subscribe(ChangeInventoryStatus));
            }

            // Returning from a completed move or status change reloads the data with the status
            // dialog, so the rows show the new quantities and statuses.
            if (parameters.ContainsKey("ItemMoved") || parameters.ContainsKey("InventoryStatusChanged"))
            {
                await LoadInventoryData(true);
            }
        }
    }
}
