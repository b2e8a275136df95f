/*
 * Drives a label-printing page: it picks a label template, narrows the print data the caller
 * supplied down to the user's selections, and passes the result back through navigation
 * parameters. Initialize reads the navigation parameters first: printer, supported data kinds,
 * print data lists and labels. It keeps only the templates whose data objects are supported and
 * sets the Show flags. Setting SelectedLabel reads that template's metadata to decide which of
 * order, license plate, item, inventory number, bin, status and unit of measure must be chosen,
 * then fills the pick lists and preselects values. The Selected* setters call
 * UpdateAvailablePrintData so that each choice narrows the lists that depend on it. Print checks
 * the required choices, filters and merges matching rows per data kind, and hands them back;
 * barcode scans and custom-page events feed into the same selections and navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements Prism's IInitialize, so Initialize receives the navigation parameters that every
    /// other member depends on. The Show* flags, StandardWorkflow, AvailableLabels and the print
    /// data lists all come from there, so SelectedLabel and Print expect it to have run first.
    /// </summary>
    public class PrintLabelPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Codes passed to UpdateAvailablePrintData to say which selection just changed. They are
        /// separate from the control ids 0 to 3 that BarcodeScanned switches on, so the two sets of
        /// numbers must not be mixed up.
        /// </summary>
        private const int LicensePlateSelected = 1;
        private const int InventoryItemSelected = 2;
        private const int InventoryNumberSelected = 3;

        private string selectedLabel;
        private string selectedOrder;
        private string selectedLicensePlate;
        private string selectedItem;
        private string selectedInventoryNumber;
        /// <summary>
        /// Id of the entry control that currently has focus, or -1 when none has it. ControlFocused
        /// and BarcodeScanned update it, and BarcodeScanned uses it to decide which pick list a
        /// scanned value goes to.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Reset to false on every label change and set to true when any data object of the new
        /// template has PrintAll. While it is true, unit of measure is never required, and Print
        /// first merges inventory item rows per item name with converted quantities.
        /// </summary>
        private bool isUsingPrintAllOrderItemsLogic;

        /// <summary>
        /// Optional context from the "LastReceivedItem" parameter; it stays null when the parameter
        /// is absent. SelectedLabel uses it to fill in required fields that are still empty after
        /// the lists are loaded.
        /// </summary>
        private LastReceivedItem lastReceivedItem;

        /// <summary>
        /// The five print data lists come from navigation parameters in the standard workflow only,
        /// and a list stays null if its key is missing. SelectedLabel checks them for null, but
        /// Print, UpdateAvailablePrintData and Initialize enumerate some of them directly, so those
        /// paths expect the lists to be present.
        /// </summary>
        private List<TransactionPrintData> orderPrintDataList;
        private List<LicensePlatePrintData> licensePlatePrintDataList;
        private List<InventoryItemPrintData> inventoryItemPrintDataList;
        private List<InventoryNumberPrintData> inventoryNumberPrintDataList;
        private List<BinPrintData> binPrintDataList;

        /// <summary>
        /// Bound as text and parsed by Print with int.TryParse. Only a parse failure or a blank
        /// label stops printing; any integer that parses is passed on as NumberOfCopiesToPrint
        /// unchanged.
        /// </summary>
        public string NumberOfCopies { get; set; } = "1";

        public PrintLabelPageViewModel(INavigationService navigationService, IConfigurationService configurationService,
            IPageDialogService pageDialogService, IEventAggregator eventAggregator, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, null, pageDialogService, null, loggingService)
        {
            // Starts with no focused control, so a scan that arrives before any focus event hits
            // the default branch of BarcodeScanned and shows an alert.
            controlWithFocus = -1;

            // The pick lists are created once and only cleared and refilled after that. Bound
            // pickers see each Clear and Add through ObservableCollection, whereas replacing a
            // collection would go unnoticed because these properties raise no change on set.
            AvailableOrders = new ObservableCollection<string>();
            AvailableLicensePlates = new ObservableCollection<string>();
            AvailableInventoryItems = new ObservableCollection<string>();
            AvailableUnitsOfMeasure = new ObservableCollection<string>();
            AvailableInventoryStatuses = new ObservableCollection<string>();
            AvailableInventoryNumbers = new ObservableCollection<string>();
            AvailableBins = new ObservableCollection<string>();

            // Both commands are always executable; Print and ChangePrinter do their own checks.
            ChangePrinterCommand = new DelegateCommand(ChangePrinter);
            PrintCommand = new DelegateCommand(Print);
        }

        /// <summary>
        /// Shows the printer's Name when it is set and otherwise its Address. Initialize and
        /// OnNavigatedTo set it and raise the change by hand.
        /// </summary>
        public string SelectedPrinter { get; private set; }

        /// <summary>
        /// Stays null until Initialize replaces it with a new list. The DefaultLabel lookup in
        /// Initialize enumerates it.
        /// </summary>
        public List<string> AvailableLabels { get; private set; }

        /// <summary>
        /// Choosing a label rebuilds the whole selection state for the standard workflow. It
        /// decides which fields are required, fills the pick lists from the print data,
        /// auto-selects when a list has one candidate, applies the last received item, and then
        /// raises change notifications for every field in one batch.
        /// </summary>
        public string SelectedLabel
        {
            get => selectedLabel;
            set
            {
                selectedLabel = value;
                // A blank label, a name missing from LabelTemplates, or the custom workflow leaves
                // the lists and flags as they were; only the backing field changes.
                if (!string.IsNullOrWhiteSpace(selectedLabel))
                {
                    // Reset before the five metadata checks because any one of them may set the
                    // flag again for the new template.
                    isUsingPrintAllOrderItemsLogic = false;

                    if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(selectedLabel, out LabelTemplate validatedTemplate))
                    {
                        if (StandardWorkflow)
                        {
                            // All seven lists are emptied before refilling, so no entries from the
                            // previously selected template survive.
                            AvailableBins.Clear();
                            AvailableInventoryItems.Clear();
                            AvailableInventoryNumbers.Clear();
                            AvailableInventoryStatuses.Clear();
                            AvailableUnitsOfMeasure.Clear();
                            AvailableOrders.Clear();
                            AvailableLicensePlates.Clear();

                            // Each data object has three outcomes. Absent from the template: not
                            // required, and the "Not Required" placeholder is listed and selected.
                            // Present with PrintAll: the same placeholder, and the print-all flag
                            // is set so Print later sends the whole list. Present without
                            // PrintAll: required, and the user must pick. In Print, the
                            // placeholder together with a false Required flag selects the full
                            // list.
                            PrintTemplateObjectMetaData metaData = validatedTemplate.DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("transaction"));
                            if (metaData != null)
                            {
                                if (!metaData.PrintAll)
                                {
                                    OrderRequired = true;
                                }
                                else
                                {
                                    // OrderRequired is set false before SelectedOrder is assigned,
                                    // so the order setter skips its item refiltering for the
                                    // placeholder.
                                    OrderRequired = false;
                                    AvailableOrders.Add("Not Required");
                                    SelectedOrder = "Not Required";
                                    isUsingPrintAllOrderItemsLogic = true;
                                }
                            }
                            else
                            {
                                OrderRequired = false;
                                AvailableOrders.Add("Not Required");
                                SelectedOrder = "Not Required";
                            }

                            // Same three-way pattern for license plates. Assigning through the
                            // property runs UpdateAvailablePrintData when ShowLicensePlateControls
                            // is true, but the setter's switch skips the placeholder value.
                            metaData = validatedTemplate.DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("license_plate"));
                            if (metaData != null)
                            {
                                if (!metaData.PrintAll)
                                {
                                    LicensePlateRequired = true;
                                }
                                else
                                {
                                    LicensePlateRequired = false;
                                    AvailableLicensePlates.Add("Not Required");
                                    SelectedLicensePlate = "Not Required";
                                    isUsingPrintAllOrderItemsLogic = true;
                                }
                            }
                            else
                            {
                                LicensePlateRequired = false;
                                AvailableLicensePlates.Add("Not Required");
                                SelectedLicensePlate = "Not Required";
                            }

                            // Same pattern for items. The placeholder is assigned through
                            // SelectedInventoryItem, so its setter runs when item controls are
                            // shown.
                            metaData = validatedTemplate.DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("item"));
                            if (metaData != null)
                            {
                                if (!metaData.PrintAll)
                                {
                                    InventoryItemRequired = true;
                                }
                                else
                                {
                                    InventoryItemRequired = false;
                                    AvailableInventoryItems.Add("Not Required");
                                    SelectedInventoryItem = "Not Required";
                                    isUsingPrintAllOrderItemsLogic = true;
                                }
                            }
                            else
                            {
                                InventoryItemRequired = false;
                                AvailableInventoryItems.Add("Not Required");
                                SelectedInventoryItem = "Not Required";
                            }

                            // Same pattern for inventory numbers, again assigned through the
                            // property so its setter's checks run.
                            metaData = validatedTemplate.DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("inventory_number"));
                            if (metaData != null)
                            {
                                if (!metaData.PrintAll)
                                {
                                    InventoryNumberRequired = true;
                                }
                                else
                                {
                                    InventoryNumberRequired = false;
                                    AvailableInventoryNumbers.Add("Not Required");
                                    SelectedInventoryNumber = "Not Required";
                                    isUsingPrintAllOrderItemsLogic = true;
                                }
                            }
                            else
                            {
                                InventoryNumberRequired = false;
                                AvailableInventoryNumbers.Add("Not Required");
                                SelectedInventoryNumber = "Not Required";
                            }

                            // Same pattern for bins. SelectedBin is a plain auto-property, so
                            // assigning it has no side effects.
                            metaData = validatedTemplate.DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("bin"));
                            if (metaData != null)
                            {
                                if (!metaData.PrintAll)
                                {
                                    BinRequired = true;
                                }
                                else
                                {
                                    BinRequired = false;
                                    AvailableBins.Add("Not Required");
                                    SelectedBin = "Not Required";
                                    isUsingPrintAllOrderItemsLogic = true;
                                }
                            }
                            else
                            {
                                BinRequired = false;
                                AvailableBins.Add("Not Required");
                                SelectedBin = "Not Required";
                            }

                            // Whether status is required comes from the label text containing the
                            // status placeholder token, not from the data object metadata.
                            if (validatedTemplate.Label.Contains("{data_replace:item.inventory_status}"))
                            {
                                InventoryStatusRequired = true;
                            }
                            else
                            {
                                InventoryStatusRequired = false;
                                AvailableInventoryStatuses.Add("Not Required");
                                SelectedInventoryStatus = "Not Required";
                            }

                            // Unit of measure is also decided from the label text. A template with
                            // the token still gets the placeholder when print-all is active,
                            // because Print then converts and merges quantities per item name
                            // instead of filtering by unit.
                            if (validatedTemplate.Label.Contains("{data_replace:item.unit_of_measure}"))
                            {
                                if (isUsingPrintAllOrderItemsLogic)
                                {
                                    UnitOfMeasureRequired = false;
                                    AvailableUnitsOfMeasure.Add("Not Required");
                                    SelectedUnitOfMeasure = "Not Required";
                                }
                                else
                                {
                                    UnitOfMeasureRequired = true;
                                }
                            }
                            else
                            {
                                UnitOfMeasureRequired = false;
                                AvailableUnitsOfMeasure.Add("Not Required");
                                SelectedUnitOfMeasure = "Not Required";
                            }

                            // && binds tighter than ||, so this reads ((OrderRequired ||
                            // print-all) && orders present) || (LicensePlateRequired && plates
                            // present). The chain is exclusive: when this branch runs, the item,
                            // inventory number and bin lists keep only their placeholder or stay
                            // empty. For example, a required plate with plate data takes this
                            // branch even when no order is needed.
                            if ((OrderRequired || isUsingPrintAllOrderItemsLogic) && orderPrintDataList != null || (LicensePlateRequired && licensePlatePrintDataList != null))
                            {
                                if (orderPrintDataList != null)
                                {
                                    foreach (TransactionPrintData orderPrintData in orderPrintDataList)
                                    {
                                        // Contains keeps each transaction number once; the list
                                        // may already hold the "Not Required" placeholder from the
                                        // print-all case above.
                                        if (!AvailableOrders.Contains(orderPrintData.TransactionNumber))
                                        {
                                            AvailableOrders.Add(orderPrintData.TransactionNumber);
                                        }
                                    }

                                    // When OrderRequired is true and there is one distinct order,
                                    // Count is 1 and that order is chosen. Under print-all the
                                    // placeholder is in the list as well, so one order gives Count
                                    // 2 and the next check, on orderPrintDataList.Count, selects
                                    // it. Either way OrderRequired becomes false, so Print will
                                    // not demand a choice.
                                    if (AvailableOrders.Count == 1)
                                    {
                                        SelectedOrder = AvailableOrders.First();
                                        OrderRequired = false;
                                    }
                                    else if (orderPrintDataList.Count == 1)
                                    {
                                        // Compares against the raw list's count, so two rows with
                                        // the same transaction number do not trigger this
                                        // auto-selection.
                                        SelectedOrder = orderPrintDataList.First().TransactionNumber;
                                        OrderRequired = false;
                                    }
                                }

                                if (licensePlatePrintDataList != null)
                                {
                                    foreach (LicensePlatePrintData licensePlatePrintData in licensePlatePrintDataList)
                                    {
                                        if (!AvailableLicensePlates.Contains(licensePlatePrintData.LicensePlateNumber))
                                        {
                                            AvailableLicensePlates.Add(licensePlatePrintData.LicensePlateNumber);
                                        }
                                    }

                                    // Plates have only the distinct-count check, so with the
                                    // placeholder present a single real plate gives Count 2 and is
                                    // not auto-selected.
                                    if (AvailableLicensePlates.Count == 1)
                                    {
                                        SelectedLicensePlate = AvailableLicensePlates.First();
                                        LicensePlateRequired = false;
                                    }
                                }
                            }
                            else if (InventoryItemRequired && !OrderRequired && inventoryItemPrintDataList != null)
                            {
                                // Reached when an item is required and no order is, and the
                                // order/plate branch was not taken. Auto-selecting a single item
                                // through the setter also starts UpdateAvailablePrintData when
                                // item controls are shown.
                                foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                                {
                                    if (!AvailableInventoryItems.Contains(inventoryItemPrintData.Name))
                                    {
                                        AvailableInventoryItems.Add(inventoryItemPrintData.Name);
                                    }
                                }

                                if (AvailableInventoryItems.Count == 1)
                                {
                                    SelectedInventoryItem = AvailableInventoryItems.First();
                                    InventoryItemRequired = false;
                                }
                            }
                            else if (InventoryItemRequired && !LicensePlateRequired && inventoryItemPrintDataList != null)
                            {
                                // Reached only when the previous condition failed with the same
                                // item list present, which means OrderRequired is true and
                                // LicensePlateRequired is false.
                                foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                                {
                                    if (!AvailableInventoryItems.Contains(inventoryItemPrintData.Name))
                                    {
                                        AvailableInventoryItems.Add(inventoryItemPrintData.Name);
                                    }
                                }

                                if (AvailableInventoryItems.Count == 1)
                                {
                                    SelectedInventoryItem = AvailableInventoryItems.First();
                                    InventoryItemRequired = false;
                                }
                            }
                            else if (InventoryNumberRequired && !InventoryItemRequired && inventoryNumberPrintDataList != null)
                            {
                                // Inventory numbers are loaded only when no item is required, so
                                // they do not depend on an item choice. No single-entry
                                // auto-selection happens here.
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (!AvailableInventoryNumbers.Contains(inventoryNumberPrintData.Number))
                                    {
                                        AvailableInventoryNumbers.Add(inventoryNumberPrintData.Number);
                                    }
                                }
                            }
                            else if (BinRequired && binPrintDataList != null)
                            {
                                // Bins are the last fallback in the chain, and a single distinct
                                // bin is auto-selected.
                                foreach (BinPrintData binPrintData in binPrintDataList)
                                {
                                    if (!AvailableBins.Contains(binPrintData.Name))
                                    {
                                        AvailableBins.Add(binPrintData.Name);
                                    }
                                }

                                if (AvailableBins.Count == 1)
                                {
                                    SelectedBin = AvailableBins.First();
                                    BinRequired = false;
                                }
                            }

                            // Only fields still required after the auto-selections above are
                            // filled from the last received item. The values are assigned as they
                            // are, without checking that they appear in the pick lists.
                            if (lastReceivedItem != null)
                            {
                                if (OrderRequired)
                                {
                                    SelectedOrder = lastReceivedItem.ReceiveOperation.OrderNumber;
                                }

                                if (InventoryItemRequired)
                                {
                                    SelectedInventoryItem = lastReceivedItem.ItemName;
                                }

                                if (UnitOfMeasureRequired)
                                {
                                    SelectedUnitOfMeasure = lastReceivedItem.ReceiveOperation.UnitOfMeasureName;
                                }

                                if (InventoryNumberRequired && InventoryNumberRequired)
                                {
                                    // A lot number takes precedence over a serial number; if the
                                    // item is neither, the inventory number is left as it was.
                                    if (lastReceivedItem.ReceiveOperation.IsLotItem)
                                    {
                                        SelectedInventoryNumber = lastReceivedItem.ReceiveOperation.LotNumber;
                                    }
                                    else if (lastReceivedItem.ReceiveOperation.IsSerialItem)
                                    {
                                        SelectedInventoryNumber = lastReceivedItem.ReceiveOperation.SerialNumber;
                                    }
                                }

                                if (InventoryStatusRequired)
                                {
                                    SelectedInventoryStatus = lastReceivedItem.ReceiveOperation.InventoryStatusText;
                                }

                                if (BinRequired)
                                {
                                    SelectedBin = lastReceivedItem.ReceiveOperation.Bin;
                                }
                            }

                            // The Required flags and several Selected properties do not notify on
                            // set, so change notifications are raised once here, after every flag
                            // and value has its final state.
                            RaisePropertyChanged("BinRequired");
                            RaisePropertyChanged("InventoryItemRequired");
                            RaisePropertyChanged("InventoryNumberRequired");
                            RaisePropertyChanged("OrderRequired");
                            RaisePropertyChanged("LicensePlateRequired");
                            RaisePropertyChanged("InventoryStatusRequired");
                            RaisePropertyChanged("UnitOfMeasureRequired");
                            RaisePropertyChanged("SelectedBin");
                            RaisePropertyChanged("SelectedInventoryItem");
                            RaisePropertyChanged("SelectedInventoryNumber");
                            RaisePropertyChanged("SelectedOrder");
                            RaisePropertyChanged("SelectedLicensePlate");
                            RaisePropertyChanged("SelectedInventoryStatus");
                            RaisePropertyChanged("SelectedUnitOfMeasure");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set only by Initialize from the Order entry in SupportedPrintingData. Print checks it
        /// together with OrderRequired before demanding an order.
        /// </summary>
        public bool ShowOrderControls { get; private set; }

        /// <summary>
        /// No notification on set; SelectedLabel raises it in a batch. It is true while the
        /// template needs transaction data without PrintAll and no single candidate was
        /// auto-selected.
        /// </summary>
        public bool OrderRequired { get; private set; }

        public ObservableCollection<string> AvailableOrders { get; private set; }

        public string SelectedOrder
        {
            get => selectedOrder;
            set
            {
                // The refiltering below runs only while an order is still required, so the
                // placeholder and auto-selected orders, which set OrderRequired false first, leave
                // the item list untouched. The setter raises no change itself, which is why
                // BarcodeScanned raises SelectedOrder explicitly.
                selectedOrder = value;
                if (OrderRequired && !string.IsNullOrWhiteSpace(selectedOrder))
                {
                    // Keeps only the item names on rows whose OrderNumber equals the chosen order,
                    // each name once. For example, rows (A, ORD1), (B, ORD1), (A, ORD2) with ORD1
                    // chosen give A and B.
                    if (InventoryItemRequired)
                    {
                        AvailableInventoryItems.Clear();
                        if (inventoryItemPrintDataList != null)
                        {
                            foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                            {
                                if (inventoryItemPrintData.OrderNumber.Equals(selectedOrder) && !AvailableInventoryItems.Contains(inventoryItemPrintData.Name))
                                {
                                    AvailableInventoryItems.Add(inventoryItemPrintData.Name);
                                }
                            }
                        }
                    }

                    // Inventory numbers are emptied but not refilled here; they are refilled when
                    // an item is chosen, through UpdateAvailablePrintData.
                    if (InventoryNumberRequired)
                    {
                        AvailableInventoryNumbers.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Set only by Initialize. It controls whether choosing a plate cascades through
        /// UpdateAvailablePrintData.
        /// </summary>
        public bool ShowLicensePlateControls { get; private set; }

        public bool LicensePlateRequired { get; private set; }

        public ObservableCollection<string> AvailableLicensePlates { get; private set; }

        public string SelectedLicensePlate
        {
            get => selectedLicensePlate;
            set
            {
                // The previous value is captured so that UpdateAvailablePrintData can skip its
                // rebuild when the same plate is assigned again, for example when a picker writes
                // back its current value.
                string oldValue = selectedLicensePlate;
                selectedLicensePlate = value;
                // Depends on the page supporting plates (the Show flag), not on
                // LicensePlateRequired as the order setter does, so auto-selected plates still
                // cascade.
                if(ShowLicensePlateControls && !string.IsNullOrWhiteSpace(selectedLicensePlate))
                {
                    UpdateAvailablePrintData(LicensePlateSelected, oldValue);
                }
            }
        }

        public bool ShowInventoryItemControls { get; private set; }

        public bool InventoryItemRequired { get; private set; }

        public ObservableCollection<string> AvailableInventoryItems { get; private set; }

        public string SelectedInventoryItem
        {
            get => selectedItem;
            set
            {
                // The old value lets the cascade ignore reassignment of the current item; a blank
                // value or hidden item controls skip it entirely.
                string oldValue = selectedItem;
                selectedItem = value;
                if(ShowInventoryItemControls && !string.IsNullOrWhiteSpace(selectedItem))
                {
                    UpdateAvailablePrintData(InventoryItemSelected, oldValue);
                }
            }
        }

        public bool ShowUnitOfMeasureControls { get; private set; }

        public bool UnitOfMeasureRequired { get; private set; }

        public ObservableCollection<string> AvailableUnitsOfMeasure { get; private set; }

        /// <summary>
        /// Plain auto-property; UpdateAvailablePrintData assigns it when one unit remains and
        /// raises the change by hand.
        /// </summary>
        public string SelectedUnitOfMeasure { get; set; }

        public bool ShowInventoryNumberControls { get; private set; }

        public bool InventoryNumberRequired { get; private set; }

        public ObservableCollection<string> AvailableInventoryNumbers { get; private set; }

        /// <summary>
        /// The same guard as the other setters; scanned inventory numbers also come through here
        /// from BarcodeScanned.
        /// </summary>
        public string SelectedInventoryNumber
        {
            get => selectedInventoryNumber;
            set
            {
                string oldValue = selectedInventoryNumber;
                selectedInventoryNumber = value;
                if (ShowInventoryNumberControls && !string.IsNullOrWhiteSpace(selectedInventoryNumber))
                {
                    UpdateAvailablePrintData(InventoryNumberSelected, oldValue);
                }
            }
        }

        public bool ShowInventoryStatusControls { get; private set; }

        public bool InventoryStatusRequired { get; private set; }

        public ObservableCollection<string> AvailableInventoryStatuses { get; private set; }

        /// <summary>
        /// Auto-property with no side effects. Its "Not Required" value keeps the status list from
        /// being rebuilt in UpdateAvailablePrintData.
        /// </summary>
        public string SelectedInventoryStatus { get; set; }

        public bool ShowBinControls { get; private set; }

        public bool BinRequired { get; private set; }

        public ObservableCollection<string> AvailableBins { get; private set; }

        public string SelectedBin { get; set; }

        /// <summary>
        /// StandardWorkflow and CustomWorkflow are set together in Initialize only when
        /// SupportedPrintingData is present. If it is missing, both stay false and SelectedLabel
        /// builds no selection state.
        /// </summary>
        public bool StandardWorkflow { get; private set; }

        public bool CustomWorkflow { get; private set; }

        public DelegateCommand ChangePrinterCommand { get; private set; }

        public DelegateCommand PrintCommand { get; private set; }

        /// <summary>
        /// async void because it is a command handler; NavigateToNewPage is awaited only within
        /// this method.
        /// </summary>
        private async void ChangePrinter()
        {
            await NavigateToNewPage("PrinterSetupPage");
        }

        /// <summary>
        /// Works in two phases. The switch first narrows the lists that depend directly on the
        /// selection that changed. The cascade below then looks at all current selections, in
        /// priority plate, then item, then inventory number, rebuilds the unit and status lists
        /// from matching rows, and auto-selects when exactly one candidate remains. Wherever a
        /// selection is "Not Required", its placeholder list is left alone.
        /// </summary>
        private void UpdateAvailablePrintData(int selection, string oldValue)
        {
            switch (selection)
            {
                case LicensePlateSelected:
                    // A new real plate empties every list below it and refills items from rows
                    // with that plate. For example, rows (A, LP1), (B, LP1), (A, LP2) with LP1
                    // chosen give items A and B.
                    if(selectedLicensePlate != "Not Required" && selectedLicensePlate != oldValue)
                    {
                        AvailableInventoryItems.Clear();
                        AvailableInventoryNumbers.Clear();
                        AvailableInventoryStatuses.Clear();
                        AvailableUnitsOfMeasure.Clear();

                        // Enumerates inventoryItemPrintDataList without a null check, so it
                        // expects item data whenever plate controls are shown.
                        foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                        {
                            if (inventoryItemPrintData.LicensePlate.Equals(selectedLicensePlate) && !AvailableInventoryItems.Contains(inventoryItemPrintData.Name))
                            {
                                AvailableInventoryItems.Add(inventoryItemPrintData.Name);
                            }
                        }
                    }

                    break;
                case InventoryItemSelected:
                    // A new real item refills inventory numbers for that item when number controls
                    // are active. Otherwise it refills units and statuses directly from the item
                    // rows.
                    if(selectedItem != "Not Required" && selectedItem != oldValue)
                    {
                        if (ShowInventoryNumberControls && selectedInventoryNumber != "Not Required")
                        {
                            AvailableInventoryNumbers.Clear();

                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.ItemName.Equals(selectedItem) && !AvailableInventoryNumbers.Contains(inventoryNumberPrintData.Number))
                                {
                                    AvailableInventoryNumbers.Add(inventoryNumberPrintData.Number);
                                }
                            }
                        }
                        else
                        {
                            // Item rows hold the unit as an object, so UnitName is what gets
                            // listed; a row without a unit yields null through ?. here.
                            if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                            {
                                AvailableUnitsOfMeasure.Clear();

                                foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                                {
                                    if (inventoryItemPrintData.Name.Equals(selectedItem))
                                    {
                                        if (!AvailableUnitsOfMeasure.Contains(inventoryItemPrintData.UnitOfMeasure?.UnitName))
                                        {
                                            AvailableUnitsOfMeasure.Add(inventoryItemPrintData.UnitOfMeasure?.UnitName);
                                        }
                                    }
                                }
                            }

                            if(ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                            {
                                AvailableInventoryStatuses.Clear();

                                foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                                {
                                    if (inventoryItemPrintData.Name.Equals(selectedItem) && !AvailableInventoryStatuses.Contains(inventoryItemPrintData.InventoryStatus))
                                    {
                                        AvailableInventoryStatuses.Add(inventoryItemPrintData.InventoryStatus);
                                    }
                                }
                            }
                        }
                    }

                    break;
                case InventoryNumberSelected:
                    // A new real inventory number rebuilds units and statuses from the number rows
                    // with that Number. In these rows UnitOfMeasure is already a string.
                    if(selectedInventoryNumber != "Not Required" && selectedInventoryNumber != oldValue)
                    {
                        if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                        {
                            AvailableUnitsOfMeasure.Clear();

                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.Number.Equals(selectedInventoryNumber) && !AvailableUnitsOfMeasure.Contains(inventoryNumberPrintData.UnitOfMeasure))
                                {
                                    AvailableUnitsOfMeasure.Add(inventoryNumberPrintData.UnitOfMeasure);
                                }
                            }
                        }

                        if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                        {
                            AvailableInventoryStatuses.Clear();

                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.Number.Equals(selectedInventoryNumber) && !AvailableInventoryStatuses.Contains(inventoryNumberPrintData.InventoryStatus))
                                {
                                    AvailableInventoryStatuses.Add(inventoryNumberPrintData.InventoryStatus);
                                }
                            }
                        }
                    }

                    break;
            }

            //license plate selected - check everything else
            if(ShowLicensePlateControls && selectedLicensePlate != "Not Required")
            {
                // This branch is chosen by the current selection state, not by the selection
                // argument. Changing the item while a real plate is selected therefore still runs
                // this plate branch.
                if (!string.IsNullOrWhiteSpace(selectedLicensePlate))
                {
                    if (ShowInventoryItemControls && selectedItem != "Not Required")
                    {
                        if (!string.IsNullOrWhiteSpace(selectedItem))
                        {
                            if (ShowInventoryNumberControls && selectedInventoryNumber != "Not Required")
                            {
                                if (!string.IsNullOrWhiteSpace(selectedInventoryNumber))
                                {
                                    // With plate, item and inventory number all chosen, units and
                                    // statuses come from number rows that match both the number
                                    // and the item name.
                                    if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                                    {
                                        AvailableUnitsOfMeasure.Clear();
                                    }

                                    if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                                    {
                                        AvailableInventoryStatuses.Clear();
                                    }

                                    // For example, if number N1 of item A has rows with unit EA
                                    // and statuses Avail and Hold, the unit list becomes [EA] and
                                    // the status list [Avail, Hold].
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.Number.Equals(selectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(selectedItem))
                                        {
                                            if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && !AvailableUnitsOfMeasure.Contains(inventoryNumberPrintData.UnitOfMeasure))
                                            {
                                                AvailableUnitsOfMeasure.Add(inventoryNumberPrintData.UnitOfMeasure);
                                            }

                                            if (ShowInventoryStatusControls && SelectedInventoryStatus!= "Not Required" && !AvailableInventoryStatuses.Contains(inventoryNumberPrintData.InventoryStatus))
                                            {
                                                AvailableInventoryStatuses.Add(inventoryNumberPrintData.InventoryStatus);
                                            }
                                        }
                                    }

                                    // Exactly one candidate is taken as the selection. In the
                                    // example above EA is chosen, while the two statuses are left
                                    // for the user.
                                    if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && AvailableUnitsOfMeasure.Count == 1)
                                    {
                                        SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                                        RaisePropertyChanged("SelectedUnitOfMeasure");
                                    }

                                    if(ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && AvailableInventoryStatuses.Count == 1)
                                    {
                                        SelectedInventoryStatus = AvailableInventoryStatuses.First();
                                        RaisePropertyChanged("SelectedInventoryStatus");
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Reached when inventory number controls are hidden or set to the
                                // placeholder; units and statuses then come from item rows
                                // matching the item name, across all plates.
                                if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                                {
                                    AvailableUnitsOfMeasure.Clear();
                                }

                                if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                                {
                                    AvailableInventoryStatuses.Clear();
                                }

                                foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                                {
                                    if (inventoryItemPrintData.Name.Equals(selectedItem))
                                    {
                                        if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                                        {
                                            if (!AvailableUnitsOfMeasure.Contains(inventoryItemPrintData.UnitOfMeasure?.UnitName))
                                            {
                                                AvailableUnitsOfMeasure.Add(inventoryItemPrintData.UnitOfMeasure?.UnitName);
                                            }
                                        }

                                        if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && !AvailableInventoryStatuses.Contains(inventoryItemPrintData.InventoryStatus))
                                        {
                                            AvailableInventoryStatuses.Add(inventoryItemPrintData.InventoryStatus);
                                        }
                                    }
                                }

                                // Same single-candidate rule as above; the Selected properties do
                                // not notify themselves, so each assignment is followed by an
                                // explicit raise.
                                if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && AvailableUnitsOfMeasure.Count == 1)
                                {
                                    SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                                    RaisePropertyChanged("SelectedUnitOfMeasure");
                                }

                                if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && AvailableInventoryStatuses.Count == 1)
                                {
                                    SelectedInventoryStatus = AvailableInventoryStatuses.First();
                                    RaisePropertyChanged("SelectedInventoryStatus");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Plate chosen but no item yet, or item controls hidden or set to the
                            // placeholder: items with that plate are appended to the list without
                            // clearing it first.
                            foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                            {
                                if (inventoryItemPrintData.LicensePlate.Equals(selectedLicensePlate) && !AvailableInventoryItems.Contains(inventoryItemPrintData.Name))
                                {
                                    AvailableInventoryItems.Add(inventoryItemPrintData.Name);
                                }
                            }

                            if (AvailableInventoryItems.Count == 1)
                            {
                                // Assigns the backing field rather than the property, so
                                // UpdateAvailablePrintData is not reentered for the auto-selected
                                // item; the change is raised by hand instead.
                                selectedItem = AvailableInventoryItems.First();
                                RaisePropertyChanged("SelectedInventoryItem");
                                return;
                            }
                        }
                    }
                }
            }
            //inventory item selected -- check for other selected values first
            else if(ShowInventoryItemControls && selectedItem != "Not Required")
            {
                // The item branch runs only when no real plate is selected, or when plate controls
                // are hidden.
                if (!string.IsNullOrWhiteSpace(selectedItem))
                {
                    // With a real inventory number as well, units and statuses come from number
                    // rows matching both the number and the item.
                    if (ShowInventoryNumberControls && selectedInventoryNumber != "Not Required")
                    {
                        if (!string.IsNullOrWhiteSpace(selectedInventoryNumber))
                        {
                            if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                            {
                                AvailableUnitsOfMeasure.Clear();
                            }

                            if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                            {
                                AvailableInventoryStatuses.Clear();
                            }

                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.Number.Equals(selectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(selectedItem))
                                {
                                    if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && !AvailableUnitsOfMeasure.Contains(inventoryNumberPrintData.UnitOfMeasure))
                                    {
                                        AvailableUnitsOfMeasure.Add(inventoryNumberPrintData.UnitOfMeasure);
                                    }

                                    if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && !AvailableInventoryStatuses.Contains(inventoryNumberPrintData.InventoryStatus))
                                    {
                                        AvailableInventoryStatuses.Add(inventoryNumberPrintData.InventoryStatus);
                                    }
                                }
                            }

                            if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && AvailableUnitsOfMeasure.Count == 1)
                            {
                                SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                                RaisePropertyChanged("SelectedUnitOfMeasure");
                            }

                            if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && AvailableInventoryStatuses.Count == 1)
                            {
                                SelectedInventoryStatus = AvailableInventoryStatuses.First();
                                RaisePropertyChanged("SelectedInventoryStatus");
                                return;
                            }
                        }
                        else
                        {
                            // No inventory number chosen yet: the number list is rebuilt from rows
                            // for this item, and one remaining number is written to the field
                            // directly, again to avoid reentering the setter.
                            AvailableInventoryNumbers.Clear();

                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.ItemName.Equals(selectedItem) && !AvailableInventoryNumbers.Contains(inventoryNumberPrintData.Number))
                                {
                                    AvailableInventoryNumbers.Add(inventoryNumberPrintData.Number);
                                }
                            }

                            if (AvailableInventoryNumbers.Count == 1)
                            {
                                selectedInventoryNumber = AvailableInventoryNumbers.First();
                                RaisePropertyChanged("SelectedInventoryNumber");
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Inventory number controls hidden or set to the placeholder: units and
                        // statuses come straight from the item rows for the chosen item.
                        if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                        {
                            AvailableUnitsOfMeasure.Clear();
                        }

                        if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                        {
                            AvailableInventoryStatuses.Clear();
                        }

                        foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                        {
                            if (inventoryItemPrintData.Name.Equals(selectedItem))
                            {
                                if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                                {
                                    if (!AvailableUnitsOfMeasure.Contains(inventoryItemPrintData.UnitOfMeasure?.UnitName))
                                    {
                                        AvailableUnitsOfMeasure.Add(inventoryItemPrintData.UnitOfMeasure?.UnitName);
                                    }
                                }

                                if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && !AvailableInventoryStatuses.Contains(inventoryItemPrintData.InventoryStatus))
                                {
                                    AvailableInventoryStatuses.Add(inventoryItemPrintData.InventoryStatus);
                                }
                            }
                        }

                        if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && AvailableUnitsOfMeasure.Count == 1)
                        {
                            SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                            RaisePropertyChanged("SelectedUnitOfMeasure");
                        }

                        if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && AvailableInventoryStatuses.Count == 1)
                        {
                            SelectedInventoryStatus = AvailableInventoryStatuses.First();
                            RaisePropertyChanged("SelectedInventoryStatus");
                            return;
                        }
                    }
                }
            }
            //inventory number selected -- check for other selected values first
            else if (ShowInventoryNumberControls && selectedInventoryNumber != "Not Required" && !string.IsNullOrWhiteSpace(selectedInventoryNumber))
            {
                // Only an inventory number is chosen: units and statuses come from every row with
                // that Number, whatever its item, and single candidates are auto-selected.
                if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required")
                {
                    AvailableUnitsOfMeasure.Clear();
                }

                if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required")
                {
                    AvailableInventoryStatuses.Clear();
                }

                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                {
                    if (inventoryNumberPrintData.Number.Equals(selectedInventoryNumber))
                    {
                        if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && !AvailableUnitsOfMeasure.Contains(inventoryNumberPrintData.UnitOfMeasure))
                        {
                            AvailableUnitsOfMeasure.Add(inventoryNumberPrintData.UnitOfMeasure);
                        }

                        if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && !AvailableInventoryStatuses.Contains(inventoryNumberPrintData.InventoryStatus))
                        {
                            AvailableInventoryStatuses.Add(inventoryNumberPrintData.InventoryStatus);
                        }
                    }
                }

                if (ShowUnitOfMeasureControls && SelectedUnitOfMeasure != "Not Required" && AvailableUnitsOfMeasure.Count == 1)
                {
                    SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                    RaisePropertyChanged("SelectedUnitOfMeasure");
                }

                if (ShowInventoryStatusControls && SelectedInventoryStatus != "Not Required" && AvailableInventoryStatuses.Count == 1)
                {
                    SelectedInventoryStatus = AvailableInventoryStatuses.First();
                    RaisePropertyChanged("SelectedInventoryStatus");
                }
            }
        }

        /// <summary>
        /// Collects the data the chosen template needs and passes it back. The label must be set
        /// and the copy count must parse, and each shown and required field must have a value; the
        /// first missing one shows an alert and stops. Then each required data kind is filtered by
        /// the current selections and added to navParams under its own key.
        /// </summary>
        private async void Print()
        {
            int parsedNumberOfCopies = 0;
            // parsedNumberOfCopies starts at 0 because TryParse may not run: && skips it when the
            // label is blank.
            if (!string.IsNullOrWhiteSpace(SelectedLabel) && int.TryParse(NumberOfCopies, out parsedNumberOfCopies))
            {
                NavigationParameters navParams = new NavigationParameters();
                // Each check needs the Show flag, the Required flag and a blank selection. Fields
                // that are hidden, or no longer required after auto-selection, are never demanded.
                if (ShowOrderControls && OrderRequired && string.IsNullOrWhiteSpace(SelectedOrder))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select an order for the selected label template to print.", "OK");
                    return;
                }

                if (ShowLicensePlateControls && LicensePlateRequired && string.IsNullOrWhiteSpace(SelectedLicensePlate))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select a license plate for the selected label template to print.", "OK");
                    return;
                }

                if (ShowInventoryItemControls && InventoryItemRequired && string.IsNullOrWhiteSpace(SelectedInventoryItem))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select an item for the selected label template to print.", "OK");
                    return;
                }

                if (ShowUnitOfMeasureControls && UnitOfMeasureRequired && string.IsNullOrWhiteSpace(SelectedUnitOfMeasure))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select a unit of measure for the selected label template to print.", "OK");
                    return;
                }

                if (ShowInventoryNumberControls && InventoryNumberRequired && string.IsNullOrWhiteSpace(SelectedInventoryNumber))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select an inventory number for the selected label template to print.", "OK");
                    return;
                }

                if (ShowInventoryStatusControls && InventoryStatusRequired && string.IsNullOrWhiteSpace(SelectedInventoryStatus))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select an inventory status for the selected label template to print.", "OK");
                    return;
                }

                if (ShowBinControls && BinRequired && string.IsNullOrWhiteSpace(SelectedBin))
                {
                    await ShowAlertDialog("Missing Required Data", "You must select a bin for the selected label template to print.", "OK");
                    return;
                }

                // The indexer throws KeyNotFoundException for an unknown name, unlike the
                // TryGetValue used in SelectedLabel.
                LabelTemplate templatetoPrint = configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates[SelectedLabel];

                // In print-all mode, item rows that have a unit are merged into one row per item
                // name. The first row per name is the accumulator; its quantity becomes the
                // converted, rounded amount and its unit becomes the line-item unit, and later
                // rows add their own converted, rounded amounts. For example, two rows of A
                // converting to 3 and 1.5 end as one row of A with 4.5. Rows without a unit are
                // left as they are.
                if(isUsingPrintAllOrderItemsLogic)
                {
                    List<InventoryItemPrintData> uomItems = new List<InventoryItemPrintData>();
                    foreach(InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                    {
                        if(itemPrintData.UnitOfMeasure != null)
                        {
                            InventoryItemPrintData uomItem = uomItems.FirstOrDefault(x => x.Name == itemPrintData.Name);
                            if(uomItem == null)
                            {
                                // The accumulator is the list's own row object, since
                                // InventoryItemPrintData is a class, so the assignments below edit
                                // the row inside inventoryItemPrintDataList.
                                uomItem = itemPrintData;
                                uomItem.Quantity = Math.Round(ApplicationCommon.CalculateUOMQty(itemPrintData.Quantity, itemPrintData.LineItemUnitOfMeasure, itemPrintData.UnitOfMeasure), itemPrintData.UnitOfMeasurePrecision);
                                uomItem.UnitOfMeasure = itemPrintData.LineItemUnitOfMeasure;
                                uomItems.Add(uomItem);
                            }
                            else
                            {
                                uomItem.Quantity += Math.Round(ApplicationCommon.CalculateUOMQty(itemPrintData.Quantity, itemPrintData.LineItemUnitOfMeasure, itemPrintData.UnitOfMeasure), itemPrintData.UnitOfMeasurePrecision);
                            }
                        }
                    }

                    if(uomItems.Any())
                    {
                        // Every row whose name has an accumulator is removed and the accumulators
                        // are appended, so each merged name appears once. The edit stays in
                        // inventoryItemPrintDataList for later Print calls and for selection
                        // filtering.
                        inventoryItemPrintDataList.RemoveAll(x => uomItems.Exists(y => y.Name == x.Name));
                        foreach(InventoryItemPrintData uomItem in uomItems)
                        {
                            inventoryItemPrintDataList.Add(uomItem);
                        }
                    }
                }

                // Transaction data is either the single order that matches the selection, which
                // gives an empty list when nothing matches, or the whole order list when orders
                // are not required and the placeholder is selected.
                if (templatetoPrint.RequiresObjectData("transaction"))
                {
                    TransactionPrintData selectedTransaction = null;
                    List<TransactionPrintData> templateUsageData = new List<TransactionPrintData>();
                    // Logically the same as OrderRequired || SelectedOrder != "Not Required"; a
                    // null SelectedOrder also counts as a real choice here.
                    if(OrderRequired || (!OrderRequired && SelectedOrder != "Not Required"))
                    {
                        selectedTransaction = orderPrintDataList.FirstOrDefault(x => x.TransactionNumber.Equals(SelectedOrder));
                        if (selectedTransaction != null)
                        {
                            templateUsageData.Add(selectedTransaction);
                        }
                    }
                    else
                    {
                        // Passes the same list object that came from Initialize, not a copy.
                        templateUsageData = orderPrintDataList;
                    }

                    navParams.Add("SelectedOrderPrintData", templateUsageData);
                }

                if (templatetoPrint.RequiresObjectData("license_plate"))
                {
                    LicensePlatePrintData selectedLicensePlate = null;
                    List<LicensePlatePrintData> templateUsageData = new List<LicensePlatePrintData>();
                    if(LicensePlateRequired || (!LicensePlateRequired && SelectedLicensePlate != "Not Required"))
                    {
                        selectedLicensePlate = licensePlatePrintDataList.FirstOrDefault(x => x.LicensePlateNumber.Equals(SelectedLicensePlate));
                        if (selectedLicensePlate != null)
                        {
                            templateUsageData.Add(selectedLicensePlate);
                        }
                    }
                    else
                    {
                        templateUsageData = licensePlatePrintDataList;
                    }

                    navParams.Add("SelectedLicensePlatePrintData", templateUsageData);
                }

                // Item rows are scoped by the first real choice of order, then license plate, and
                // otherwise matched by item name alone. Within each scope, the shown status and
                // unit controls and whether their selections are real decide which extra fields
                // must match. Rows that match are merged: the first is added, and later matches
                // add their Quantity to it. For example, rows (A, ORD1, Avail, EA, 5) and (A,
                // ORD1, Avail, EA, 3) give one entry with quantity 8.
                if (templatetoPrint.RequiresObjectData("item"))
                {
                    InventoryItemPrintData selectedInventoryItem = null;
                    List<InventoryItemPrintData> templateUsageData = new List<InventoryItemPrintData>();
                    if(InventoryItemRequired || (!InventoryItemRequired && SelectedInventoryItem != "Not Required"))
                    {
                        if (OrderRequired || (!OrderRequired && SelectedOrder != "Not Required"))
                        {
                            // With both status and unit controls shown, the order of preference
                            // is: filter on both, then on status only, then on unit only, then on
                            // name and order only.
                            if (ShowInventoryStatusControls && ShowUnitOfMeasureControls)
                            {
                                if ((InventoryStatusRequired || (!InventoryItemRequired && SelectedInventoryStatus != "Not Required"))
                                    && (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required")))
                                {
                                    foreach(InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.OrderNumber.Equals(SelectedOrder) && itemPrintData.Name.Equals(SelectedInventoryItem) 
                                            && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            // Looks for an entry already in the output with the
                                            // same key fields. Because the added entry is the
                                            // original row object, the += below also changes that
                                            // row inside inventoryItemPrintDataList.
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.OrderNumber.Equals(SelectedOrder) && x.Name.Equals(SelectedInventoryItem) 
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if(selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.OrderNumber.Equals(SelectedOrder) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.OrderNumber.Equals(SelectedOrder) && x.Name.Equals(SelectedInventoryItem)
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if(UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.OrderNumber.Equals(SelectedOrder) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.OrderNumber.Equals(SelectedOrder) && x.Name.Equals(SelectedInventoryItem) 
                                                && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.OrderNumber.Equals(SelectedOrder))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.OrderNumber.Equals(SelectedOrder));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowInventoryStatusControls)
                            {
                                if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.OrderNumber.Equals(SelectedOrder) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.OrderNumber.Equals(SelectedOrder) && x.Name.Equals(SelectedInventoryItem)
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.OrderNumber.Equals(SelectedOrder))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.OrderNumber.Equals(SelectedOrder));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowUnitOfMeasureControls)
                            {
                                if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.OrderNumber.Equals(SelectedOrder) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.OrderNumber.Equals(SelectedOrder) && x.Name.Equals(SelectedInventoryItem)
                                                && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.OrderNumber.Equals(SelectedOrder))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.OrderNumber.Equals(SelectedOrder));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                {
                                    if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.OrderNumber.Equals(SelectedOrder))
                                    {
                                        selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.OrderNumber.Equals(SelectedOrder));
                                        if (selectedInventoryItem == null)
                                        {
                                            templateUsageData.Add(itemPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else if (LicensePlateRequired || (!LicensePlateRequired && SelectedLicensePlate != "Not Required"))
                        {
                            // Plate scope: the same status and unit sub-cases, keyed on
                            // LicensePlate instead of OrderNumber.
                            if (ShowInventoryStatusControls && ShowUnitOfMeasureControls)
                            {
                                if ((InventoryStatusRequired || (!InventoryItemRequired && SelectedInventoryStatus != "Not Required"))
                                    && (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required")))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.LicensePlate.Equals(SelectedLicensePlate) && itemPrintData.Name.Equals(SelectedInventoryItem)
                                            && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.LicensePlate.Equals(SelectedLicensePlate) && x.Name.Equals(SelectedInventoryItem)
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.LicensePlate.Equals(SelectedLicensePlate) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.LicensePlate.Equals(SelectedLicensePlate) && x.Name.Equals(SelectedInventoryItem)
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.LicensePlate.Equals(SelectedLicensePlate) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.LicensePlate.Equals(SelectedLicensePlate) && x.Name.Equals(SelectedInventoryItem)
                                                && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.LicensePlate.Equals(SelectedLicensePlate))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.LicensePlate.Equals(SelectedLicensePlate));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowInventoryStatusControls)
                            {
                                if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.LicensePlate.Equals(SelectedLicensePlate) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.LicensePlate.Equals(SelectedLicensePlate) && x.Name.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.LicensePlate.Equals(SelectedLicensePlate))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.LicensePlate.Equals(SelectedLicensePlate));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowUnitOfMeasureControls)
                            {
                                if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.LicensePlate.Equals(SelectedLicensePlate) && itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.LicensePlate.Equals(SelectedLicensePlate) && x.Name.Equals(SelectedInventoryItem) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.LicensePlate.Equals(SelectedLicensePlate))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.LicensePlate.Equals(SelectedLicensePlate));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                {
                                    if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.LicensePlate.Equals(SelectedLicensePlate))
                                    {
                                        selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.LicensePlate.Equals(SelectedLicensePlate));
                                        if (selectedInventoryItem == null)
                                        {
                                            templateUsageData.Add(itemPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Neither an order nor a plate is chosen: rows are matched on item
                            // name plus whichever status and unit filters apply.
                            if (ShowInventoryStatusControls && ShowUnitOfMeasureControls)
                            {
                                if ((InventoryStatusRequired || (!InventoryItemRequired && SelectedInventoryStatus != "Not Required"))
                                    && (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required")))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowInventoryStatusControls)
                            {
                                if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.InventoryStatus.Equals(SelectedInventoryStatus))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowUnitOfMeasureControls)
                            {
                                if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem) && itemPrintData.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem) && x.UnitOfMeasure.UnitName.Equals(SelectedUnitOfMeasure));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                    {
                                        if (itemPrintData.Name.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem));
                                            if (selectedInventoryItem == null)
                                            {
                                                templateUsageData.Add(itemPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryItemPrintData itemPrintData in inventoryItemPrintDataList)
                                {
                                    if (itemPrintData.Name.Equals(SelectedInventoryItem))
                                    {
                                        selectedInventoryItem = templateUsageData.FirstOrDefault(x => x.Name.Equals(SelectedInventoryItem));
                                        if (selectedInventoryItem == null)
                                        {
                                            templateUsageData.Add(itemPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryItem.Quantity += itemPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The item is not required and the placeholder is selected, so the whole
                        // item list (after any print-all merge) is sent.
                        templateUsageData = inventoryItemPrintDataList;
                    }

                    navParams.Add("SelectedInventoryItemPrintData", templateUsageData);
                }

                // Inventory number rows always have to match the chosen Number. They are narrowed
                // further by item name when an item is chosen, and by status and unit under the
                // same shown-control and real-selection rules as items; duplicates merge by
                // summing Quantity into the first match.
                if (templatetoPrint.RequiresObjectData("inventory_number"))
                {
                    List<InventoryNumberPrintData> templateUsageData = new List<InventoryNumberPrintData>();
                    if(InventoryNumberRequired || (!InventoryItemRequired && SelectedInventoryNumber != "Not Required"))
                    {
                        InventoryNumberPrintData selectedInventoryNumber;
                        // When a real item is chosen, ItemName is added to every filter below.
                        if (InventoryItemRequired || (!InventoryItemRequired && SelectedInventoryItem != "Not Required"))
                        {
                            if (ShowInventoryStatusControls && ShowUnitOfMeasureControls)
                            {
                                if ((InventoryStatusRequired || (!InventoryItemRequired && SelectedInventoryStatus != "Not Required"))
                                    && (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required")))
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem) && inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus)
                                            && inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus)
                                                && x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem) && inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem)
                                                && x.InventoryStatus.Equals(SelectedInventoryStatus) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else if(UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem) && inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowInventoryStatusControls)
                            {
                                if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem) && inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.InventoryStatus.Equals(SelectedInventoryStatus) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowUnitOfMeasureControls)
                            {
                                if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem) && inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                    {
                                        if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem))
                                        {
                                            selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.Number.Equals(SelectedInventoryNumber));
                                            if (selectedInventoryNumber == null)
                                            {
                                                templateUsageData.Add(inventoryNumberPrintData);
                                            }
                                            else
                                            {
                                                selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber) && inventoryNumberPrintData.ItemName.Equals(SelectedInventoryItem))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.ItemName.Equals(SelectedInventoryItem) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else if (ShowInventoryStatusControls && ShowUnitOfMeasureControls)
                        {
                            // No item chosen: only the Number, plus the applicable status and unit
                            // filters, decide a match.
                            if ((InventoryStatusRequired || (!InventoryItemRequired && SelectedInventoryStatus != "Not Required"))
                                && (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required")))
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.InventoryStatus.Equals(SelectedInventoryStatus) && x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                            else if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.InventoryStatus.Equals(SelectedInventoryStatus) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                            else if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else if (ShowInventoryStatusControls)
                        {
                            if (InventoryStatusRequired || (!InventoryStatusRequired && SelectedInventoryStatus != "Not Required"))
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.InventoryStatus.Equals(SelectedInventoryStatus) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.InventoryStatus.Equals(SelectedInventoryStatus) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else if (ShowUnitOfMeasureControls)
                        {
                            if (UnitOfMeasureRequired || (!UnitOfMeasureRequired && SelectedUnitOfMeasure != "Not Required"))
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.UnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                                {
                                    if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                    {
                                        selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.Number.Equals(SelectedInventoryNumber));
                                        if (selectedInventoryNumber == null)
                                        {
                                            templateUsageData.Add(inventoryNumberPrintData);
                                        }
                                        else
                                        {
                                            selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (InventoryNumberPrintData inventoryNumberPrintData in inventoryNumberPrintDataList)
                            {
                                if (inventoryNumberPrintData.Number.Equals(SelectedInventoryNumber))
                                {
                                    selectedInventoryNumber = templateUsageData.FirstOrDefault(x => x.Number.Equals(SelectedInventoryNumber));
                                    if (selectedInventoryNumber == null)
                                    {
                                        templateUsageData.Add(inventoryNumberPrintData);
                                    }
                                    else
                                    {
                                        selectedInventoryNumber.Quantity += inventoryNumberPrintData.Quantity;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Sends the full inventory number list when none is required and the
                        // placeholder is selected.
                        templateUsageData = inventoryNumberPrintDataList;
                    }

                    navParams.Add("SelectedInventoryNumberPrintData", templateUsageData);
                }

                // Bins follow the order pattern: the single bin with the chosen name, or the full
                // list for the placeholder.
                if (templatetoPrint.RequiresObjectData("bin"))
                {
                    BinPrintData selectedBin = null;
                    List<BinPrintData> templateUsageData = new List<BinPrintData>();
                    if(BinRequired || (!BinRequired && SelectedBin != "Not Required"))
                    {
                        selectedBin = binPrintDataList.FirstOrDefault(x => x.Name.Equals(SelectedBin));
                        if (selectedBin != null)
                        {
                            templateUsageData.Add(selectedBin);
                        }
                    }
                    else
                    {
                        templateUsageData = binPrintDataList;
                    }

                    navParams.Add("SelectedBinPrintData", templateUsageData);
                }

                // The template and the copy count are always included, whichever data kinds were
                // added above.
                navParams.Add("LabelTemplateToPrint", templatetoPrint);
                navParams.Add("NumberOfCopiesToPrint", parsedNumberOfCopies);

                await NavigateToPreviousPage(navParams);
            }
            else if (string.IsNullOrWhiteSpace(SelectedLabel) && parsedNumberOfCopies == 0)
            {
                // Because a blank label skips TryParse, parsedNumberOfCopies is still 0 whenever
                // the label is blank, so any blank label gets this combined message.
                await ShowAlertDialog("Invalid Print Selection", "You must select a label template to print and provide a valid number of copies to print.", "OK");
            }
            else if (string.IsNullOrWhiteSpace(SelectedLabel))
            {
                await ShowAlertDialog("Invalid Print Selection", "You must select a label template to print.", "OK");
            }
            else if (parsedNumberOfCopies == 0)
            {
                // Reached when a label is set but TryParse failed, which leaves
                // parsedNumberOfCopies at 0.
                await ShowAlertDialog("Invalid Print Selection", "You must provide a valid number of copies to print.", "OK");
            }
        }

        /// <summary>
        /// Handles CustomPagePrintDataEvent, which OnNavigatedTo subscribes. It sends the template
        /// and the custom page data back without a copy count and without any of the standard
        /// filtering.
        /// </summary>
        private async void PrintCustomPageData((LabelTemplate, IEnumerable<CustomPagePrintData>) data) 
        {
            NavigationParameters navParams = new NavigationParameters();
            navParams.Add("LabelTemplateToPrint", data.Item1);
            navParams.Add("SelectedCustomPagePrintData", data.Item2);
            await NavigateToPreviousPage(navParams);
        }

        /// <summary>
        /// Item1 is the control id and Item2 says whether it gained focus. Losing focus on any
        /// control resets the value to -1, whichever control was recorded.
        /// </summary>
        private void ControlFocused((int, bool) eventData)
        {
            if (eventData.Item2)
            {
                controlWithFocus = eventData.Item1;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Routes a scanned value into the pick list of the focused control: 0 is order, 1 is item,
        /// 2 is inventory number and 3 is bin. A value not already in that list is ignored. Plates,
        /// units and statuses have no scan target.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans are dropped while either dialog flag from the base class is set.
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // A scan that names its source control overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // The switch runs on the main thread because it changes bound collections and
            // properties and may show an alert.
            Device.BeginInvokeOnMainThread(async () =>
            {
                switch (controlWithFocus)
                {
                    // Assigning through the property starts the selection's filtering. The
                    // explicit raise is needed because the setters do not notify, and the focus
                    // request then publishes the same control id with false.
                    case 0:
                        if (AvailableOrders.Contains(barcodeScanData.BarcodeData))
                        {
                            SelectedOrder = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("SelectedOrder");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                        }
                        break;
                    case 1:
                        if (AvailableInventoryItems.Contains(barcodeScanData.BarcodeData))
                        {
                            SelectedInventoryItem = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("SelectedInventoryItem");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                        }
                        break;
                    case 2:
                        if (AvailableInventoryNumbers.Contains(barcodeScanData.BarcodeData))
                        {
                            SelectedInventoryNumber = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("SelectedInventoryNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, false));
                        }
                        break;
                    case 3:
                        if (AvailableBins.Contains(barcodeScanData.BarcodeData))
                        {
                            SelectedBin = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("SelectedBin");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, false));
                        }
                        break;
                    // Covers -1 and any id other than 0 to 3, so a scan with no focused field
                    // shows this alert.
                    default:
                        await ShowAlertDialog("Invalid Barcode Scan", "Order, Inventory Item, Inventory Number, or Bin entry field must have focus to receive barcode scan data.", "OK");
                        break;
                }
            });
        }

        /// <summary>
        /// Camera scans come back as a dialog result. Results with the "ScanComplete" key go
        /// through the same BarcodeScanned path as hardware scans, and a null scan result is
        /// ignored.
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
        /// Sets up the page from the navigation parameters. It resolves the printer and reads the
        /// optional last received item. The supported data kinds then choose the custom or standard
        /// workflow, the standard path loads the print data and filters the label list, and finally
        /// the default label is applied.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // Without a selected printer SelectedPrinter stays null, and OnNavigatedTo will then
            // offer to go to printer setup.
            if (ApplicationCommon.SelectedPrinter != null)
            {
                if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                {
                    SelectedPrinter = ApplicationCommon.SelectedPrinter.Name;
                }
                else
                {
                    SelectedPrinter = ApplicationCommon.SelectedPrinter.Address;
                }

                RaisePropertyChanged("SelectedPrinter");
            }

            // TryGetValue leaves lastReceivedItem null when the key is missing, and SelectedLabel
            // then skips its prefill.
            parameters.TryGetValue("LastReceivedItem", out lastReceivedItem);

            // Without AvailableLabels nothing else here runs: no flags are set, no lists are
            // loaded and no default label is applied.
            if (parameters.TryGetValue("AvailableLabels", out IEnumerable<string> availableLabels))
            {
                if (parameters.TryGetValue("SupportedPrintingData", out List<ApplicationCommon.PrintingDataSupport> printDataSupport))
                {
                    // Custom page support takes precedence over every other kind: labels are used
                    // as given, with no template check, and the Show flags and print data are not
                    // loaded.
                    if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.CustomPage))
                    {
                        StandardWorkflow = false;
                        CustomWorkflow = true;
                        AvailableLabels = new List<string>(availableLabels);
                        RaisePropertyChanged("AvailableLabels");
                    }
                    else
                    {
                        AvailableLabels = new List<string>();
                        StandardWorkflow = true;
                        CustomWorkflow = false;
                        // Each supported kind turns on its controls. Unit of measure and status
                        // have no kind of their own; they are switched on further down from the
                        // item data.
                        foreach (var dataSupport in printDataSupport)
                        {
                            switch (dataSupport)
                            {
                                case ApplicationCommon.PrintingDataSupport.Order:
                                    ShowOrderControls = true;
                                    break;
                                case ApplicationCommon.PrintingDataSupport.LicensePlate:
                                    ShowLicensePlateControls = true;
                                    break;
                                case ApplicationCommon.PrintingDataSupport.InventoryItem:
                                    ShowInventoryItemControls = true;
                                    break;
                                case ApplicationCommon.PrintingDataSupport.InventoryNumber:
                                    ShowInventoryNumberControls = true;
                                    break;
                                case ApplicationCommon.PrintingDataSupport.Bin:
                                    ShowBinControls = true;
                                    break;
                            }
                        }

                        // Each list stays null when its key is missing.
                        parameters.TryGetValue("AvailableOrderPrintData", out orderPrintDataList);
                        parameters.TryGetValue("AvailableLicensePlatePrintData", out licensePlatePrintDataList);
                        parameters.TryGetValue("AvailableInventoryItemPrintData", out inventoryItemPrintDataList);
                        parameters.TryGetValue("AvailableInventoryNumberPrintData", out inventoryNumberPrintDataList);
                        parameters.TryGetValue("AvailableBinPrintData", out binPrintDataList);

                        // Unit controls are shown if any item row has a non-blank unit name; this
                        // loop enumerates inventoryItemPrintDataList directly, so item data is
                        // expected here.
                        foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryItemPrintData.UnitOfMeasure?.UnitName))
                            {
                                ShowUnitOfMeasureControls = true;
                                break;
                            }
                        }

                        // Status controls are shown if any item row has a non-blank status.
                        foreach (InventoryItemPrintData inventoryItemPrintData in inventoryItemPrintDataList)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryItemPrintData.InventoryStatus))
                            {
                                ShowInventoryStatusControls = true;
                                break;
                            }
                        }

                        // A label is kept only if it exists in LabelTemplates and every data
                        // object it declares maps to a supported kind. Object names without a case
                        // here do not disqualify a label. For example, a template using "bin" and
                        // "item" is dropped when only InventoryItem is supported.
                        foreach (string templateName in availableLabels)
                        {
                            if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(templateName, out LabelTemplate validatedTemplate))
                            {
                                bool printTemplateUsable = true;
                                foreach (var objectMetaData in validatedTemplate.DataObjectMetaData)
                                {
                                    switch (objectMetaData.ObjectName)
                                    {
                                        case "bin":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.Bin))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                        case "item":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.InventoryItem))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                        case "inventory_number":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.InventoryNumber))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                        case "license_plate":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.LicensePlate))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                        case "transaction":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.Order))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                        case "tote":
                                            if (printDataSupport.Contains(ApplicationCommon.PrintingDataSupport.Tote))
                                            {
                                                break;
                                            }

                                            printTemplateUsable = false;
                                            break;
                                    }

                                    // Stops checking the objects at the first unsupported one; the
                                    // break inside the switch only leaves the switch.
                                    if (!printTemplateUsable)
                                    {
                                        break;
                                    }
                                }

                                if (printTemplateUsable)
                                {
                                    AvailableLabels.Add(templateName);
                                }
                            }
                        }

                        RaisePropertyChanged("AvailableLabels");
                        RaisePropertyChanged("ShowOrderControls");
                        RaisePropertyChanged("ShowLicensePlateControls");
                        RaisePropertyChanged("ShowInventoryItemControls");
                        RaisePropertyChanged("ShowUnitOfMeasureControls");
                        RaisePropertyChanged("ShowInventoryStatusControls");
                        RaisePropertyChanged("ShowInventoryNumberControls");
                        RaisePropertyChanged("ShowBinControls");
                    }
                    
                    // Raised on both workflow paths so the view can swap between the custom and
                    // standard layouts.
                    RaisePropertyChanged("StandardWorkflow");
                    RaisePropertyChanged("CustomWorkflow");
                } 
                else 
                {
                    // No SupportedPrintingData: the labels are copied unfiltered and neither
                    // workflow flag is set, so choosing a label builds no selections.
                    AvailableLabels = new List<string>(availableLabels);
                    RaisePropertyChanged("AvailableLabels");
                }

                // The default applies only if it matches one of the filtered labels exactly, using
                // case-sensitive string.Equals. Assigning it through SelectedLabel runs the full
                // rebuild.
                if (parameters.TryGetValue("DefaultLabel", out string defaultLabel))
                {
                    foreach (string label in AvailableLabels)
                    {
                        if (label.Equals(defaultLabel))
                        {
                            SelectedLabel = label;
                            RaisePropertyChanged("SelectedLabel");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to scan, focus and custom-page events and refreshes the printer. The
        /// subscription tokens go into the shared ApplicationCommon queue.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only when the parameters carry ForwardNav or BackNav; other
            // arrivals add none.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, hardware scan events are not subscribed, and
                // scans arrive through DialogClosed instead.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<CustomPagePrintDataEvent>().Subscribe(PrintCustomPageData));
            }

            // Returning from printer setup with PrinterSelected true reads
            // ApplicationCommon.SelectedPrinter directly, so a printer is expected to be set in
            // that case. A false value changes nothing.
            if (parameters.TryGetValue("PrinterSelected", out bool printerSelected))
            {
                if (printerSelected)
                {
                    if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                    {
                        SelectedPrinter = ApplicationCommon.SelectedPrinter.Name;
                    }
                    else
                    {
                        SelectedPrinter = ApplicationCommon.SelectedPrinter.Address;
                    }

                    RaisePropertyChanged("SelectedPrinter");
                }
            }
            else
            {
                // Without a PrinterSelected parameter and with no printer shown, the user is asked
                // whether to open printer setup; answering No leaves the page without a printer.
                if (string.IsNullOrWhiteSpace(SelectedPrinter))
                {
                    if (await ShowAlertDialog("No Selected Printer", "No printer is selected for printing. Do you want to discovery available printers to use for printing?", "Yes", "No"))
                    {
                        await NavigateToNewPage("PrinterSetupPage");
                    }
                }
            }
        }
    }
}
