/*
 * Shows one license plate received through navigation, exposing its number, bin, pickable state,
 * memo and a per-item summary of its contents for binding. Initialize must run first: it stores
 * the plate in licensePlateData, which every property and operation reads, and rebuilds
 * LicensePlateItems from the plate's lines. PerformOperationCommand builds an action sheet from
 * the enabled workflow operations in user configuration, plus a print entry when labels are
 * configured, then hands the chosen entry to a method. Each method either navigates to another
 * page with the plate as a parameter or sends a request through dataCommunicationService while a
 * status dialog is open. Selecting a lot or serial item offers an inventory detail dialog, and
 * returning with an updated memo refreshes the memo.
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
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements IInitialize, so the navigation service passes the parameters to Initialize when
    /// the page is created, before OnNavigatedTo runs.
    /// </summary>
    public class LicensePlateStatusPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Used both when building the menu and as the switch case label, so the offered entry and
        /// its handler always match; it is the only entry not taken from the workflow
        /// configuration.
        /// </summary>
        private const string PrintLabelOperation = "Print Label";

        #region Properties

        /// <summary>
        /// Null until Initialize receives a plate. The getters below fall back to empty or default
        /// text in that case, but the operation methods read it directly and so expect it to be
        /// set.
        /// </summary>
        private LicensePlate licensePlateData;
        public string LicensePlateNumber
        {
            get
            {
                if (licensePlateData != null)
                {
                    return licensePlateData.LicensePlateNumber;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// A plate with no current bin and a missing plate both show the same "Not Binned" text.
        /// </summary>
        public string LicensePlateBin
        {
            get
            {
                if (licensePlateData != null)
                {
                    if (licensePlateData.CurrentBin != null)
                    {
                        return licensePlateData.CurrentBin.BinName;
                    }
                    else
                    {
                        return "Not Binned";
                    }
                }

                return "Not Binned";
            }
        }

        /// <summary>
        /// Empty when no plate is loaded, so the field shows blank rather than "No".
        /// </summary>
        public string IsPickableText
        {
            get
            {
                if (licensePlateData != null)
                {
                    if (licensePlateData.IsPickable)
                    {
                        return "Yes";
                    }
                    else
                    {
                        return "No";
                    }
                }

                return "";
            }
        }

        public string Memo
        {
            get
            {
                if (licensePlateData != null)
                {
                    return licensePlateData.Memo;
                }

                return "";
            }
        }

        /// <summary>
        /// Whitespace-only memos count as absent. The value follows Memo, so the two change notices
        /// are always raised together.
        /// </summary>
        public bool HasMemoText
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Memo);
            }
        }

        // Kept as observable collection so it can be bound.
        public ObservableCollection<LicensePlateItemListViewModel> LicensePlateItems { get; private set; }

        public DelegateCommand PerformOperationCommand { get; private set; }

        public DelegateCommand EditLicensePlateCommand { get; private set; }

        private LicensePlateItemListViewModel selectedLicensePlateItem;
        /// <summary>
        /// Only a non-null value starts ItemSelected, which is called without awaiting.
        /// ItemSelected and ViewItemInventoryDetail later reset the selection through the field
        /// rather than this setter, so that reset does not start ItemSelected again.
        /// </summary>
        public LicensePlateItemListViewModel SelectedLicensePlateItem
        {
            get
            {
                return selectedLicensePlateItem;
            }

            set
            {
                selectedLicensePlateItem = value;
                if (selectedLicensePlateItem != null)
                {
                    ItemSelected(value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="LicensePlateStatusPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">navigation service</param>
        /// <param name="eventAggregator">event aggregator service</param>
        /// <param name="dialogService">dialog service</param>
        /// <param name="pageDialogService">page dialog service</param>
        /// <param name="configurationService">configuration service</param>
        /// <param name="dataCommunicationService">data communication service</param>
        public LicensePlateStatusPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
            IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Created once and afterwards only cleared and refilled, so bindings keep pointing at
            // the same instance.
            LicensePlateItems = new ObservableCollection<LicensePlateItemListViewModel>();

            PerformOperationCommand = new DelegateCommand(PerformAvailableOperation);
            EditLicensePlateCommand = new DelegateCommand(EditLicensePlate);
        }

        #region Commands

        /// <summary>
        /// Returns false only when the plate holds exactly one line with quantity 1, because such a
        /// plate cannot be split. With no plate or no item list loaded, both null-conditional
        /// comparisons are false and the result is true.
        /// </summary>
        private bool CanExecuteSplitCommand()
        {
            if (licensePlateData?.LicensePlateItems?.Count() == 1 &&
                    licensePlateData?.LicensePlateItems?.FirstOrDefault()?.Quantity == 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the inverted pickable flag to the server and writes it to the local plate only
        /// after a response without Error, so a failed request leaves the displayed Yes/No
        /// unchanged. An exception is logged and sets taskError, so the "no response" alert appears
        /// only when the call returned null without throwing.
        /// </summary>
        private async void ToggleLicensePlateIsPickable()
        {
            bool taskError = false;
            // Working copy of the flag; the plate itself is not changed until the server confirms.
            bool isPickable = licensePlateData.IsPickable;
            ResponseMessage response = null;
            if (CanSendNetworkRequest())
            {
                // For example, a pickable plate sends false, and on success IsPickableText changes
                // from Yes to No.
                if (isPickable)
                {
                    isPickable = false;
                }
                else
                {
                    isPickable = true;
                }

                // Opened before the request and closed by publishing CloseStatusDialogEvent after
                // the await, on both the success and the exception path.
                ShowDialog("StatusDialog", null);

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                {
                    Message = "Changing pickable status of license plate."
                });

                // The task is kept in a variable so the catch block can log task.Exception
                // alongside the caught exception.
                var task = dataCommunicationService.SetLicensePlateIsPickableAsync(LicensePlateNumber, licensePlateData.InternalID, isPickable);

                try
                {
                    response = await task;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent(nameof(LicensePlateStatusPageViewModel) + "." + nameof(ToggleLicensePlateIsPickable), "Exception occured during task execution of sending set license plate is pickable request. " +
                        "caught exception: " + e.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    response = null;
                }

                // Runs after every outcome of the await, before any result dialog is shown.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (response != null)
                {
                    if (!response.Error)
                    {
                        // Update the local object.
                        licensePlateData.IsPickable = isPickable;

                        if (isPickable)
                        {
                            await ShowAlertDialog("Pickable Status Changed", "Is pickable status of license plate successfuly changed to pickable.", "OK");
                        }
                        else
                        {
                            await ShowAlertDialog("Pickable Status Changed", "Is pickable status of license plate successfuly changed to not pickable.", "OK");
                        }

                        // Raised only after the awaited alert has been dismissed.
                        RaisePropertyChanged(nameof(IsPickableText));
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred submitting make license plate pickable request.", response);
                    }
                }
                else
                {
                    // When taskError is set, the exception was only logged and no dialog is shown.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    }
                }
            }
            else
            {
                // Nothing is toggled or sent when CanSendNetworkRequest is false.
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Builds the menu in the order the operations appear in the configuration, shows it, and
        /// dispatches on the exact text of the chosen entry.
        /// </summary>
        private async void PerformAvailableOperation()
        {
            List<string> availableOperations = new List<string>();
            // Only include operations that are configured to be avaible.
            foreach (WorkflowOperation operation in configurationService.UserConfiguration.AvailableWorkflows.LicensePlateOperations)
            {
                if (operation.IsEnabled)
                {
                    // Adjusts available operations for certain criteria.
                    if (operation.Operation.Equals("Split"))
                    {
                        // Split is offered for more than one line, or for a single line with
                        // quantity above 1. For example, one line of quantity 5 qualifies, one
                        // line of quantity 1 does not, and a plate with no items never does.
                        // Because && binds tighter than ||, the second and third tests form one
                        // condition.
                        if (licensePlateData?.LicensePlateItems?.Count() > 1 ||
                                licensePlateData?.LicensePlateItems?.Count() == 1 &&
                                licensePlateData?.LicensePlateItems?.FirstOrDefault()?.Quantity > 1)
                        {
                            availableOperations.Add(operation.Operation);
                        }
                    }
                    else
                    {
                        availableOperations.Add(operation.Operation);
                    }
                }
            }

            // Printing depends only on the company configuration having at least one label, not on
            // the workflow list.
            if (configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count > 0)
            {
                availableOperations.Add(LicensePlateStatusPageViewModel.PrintLabelOperation);
            }

            string result = await ShowActionSheetDialog("Operations", null, "Cancel", availableOperations.ToArray());
            // Cancelling or dismissing the sheet returns text that is not in the list, so only
            // entries actually offered reach the switch.
            if (availableOperations.Contains(result))
            {
                // Each handler is async void and is started without being awaited, so this method
                // returns while the navigation or request may still be running.
                switch (result)
                {
                    case "Move":
                        MoveLicensePlate();
                        break;
                    case "Split":
                        SplitLicensePlate();
                        break;
                    case "Combine":
                        CombineLicensePlate();
                        break;
                    case "Break and Put Away":
                        BreakLicensePlate();
                        break;
                    case "Break to Bin":
                        BreakToBin();
                        break;
                    case LicensePlateStatusPageViewModel.PrintLabelOperation:
                        PrintLicensePlate();
                        break;
                    case "Toggle is Pickable":
                        ToggleLicensePlateIsPickable();
                        break;
                }
            }
        }

        /// <summary>
        /// Edit, split, combine, move and break-to-bin all navigate with the plate under the
        /// SelectedLicensePlate key; only the target page differs.
        /// </summary>
        private async void EditLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedLicensePlate", licensePlateData);

            await NavigateToNewPage("LicensePlateEditPage", navigationParameters);
        }

        private async void SplitLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedLicensePlate", licensePlateData);

            await NavigateToNewPage("LicensePlateSplitPage", navigationParameters);
        }

        private async void CombineLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedLicensePlate", licensePlateData);

            await NavigateToNewPage("LicensePlateCombinePage", navigationParameters);
        }

        /// <summary>
        /// Flattens the plate into three print-data lists and passes them with the configured
        /// labels to PrintLabelPage. The lists hold one plate entry, one item entry per plate line,
        /// and one inventory number entry per serial line or per distinct lot. Custom fields are
        /// attached only when the plate's lookups hold an entry for the item's or inventory
        /// number's InternalID.
        /// </summary>
        private async void PrintLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            MelnoVan.DataObjects.LicensePlatePrintData licensePlatePrintData;
            MelnoVan.DataObjects.InventoryItemPrintData inventoryItemPrintData;
            MelnoVan.DataObjects.InventoryNumberPrintData inventoryNumberData;
            List<MelnoVan.DataObjects.InventoryItemPrintData> inventoryItemPrintDataList = new List<MelnoVan.DataObjects.InventoryItemPrintData>();
            List<MelnoVan.DataObjects.InventoryNumberPrintData> inventoryNumberPrintDataList = new List<MelnoVan.DataObjects.InventoryNumberPrintData>();

            // Create license plate print data object.
            licensePlatePrintData = new MelnoVan.DataObjects.LicensePlatePrintData();
            licensePlatePrintData.LicensePlateNumber = LicensePlateNumber;
            licensePlatePrintData.Location = licensePlateData.CurrentLocation.LocationName;
            // A missing bin prints as null here, whereas LicensePlateBin shows "Not Binned" for
            // the same case.
            licensePlatePrintData.Bin = licensePlateData.CurrentBin?.BinName;

            // Create item, quantity, and inventory number objects.
            List<CustomFieldData> customFields;
            foreach (LicensePlateItemData itemData in licensePlateData.LicensePlateItems)
            {
                // Create item print data.
                inventoryItemPrintData = new MelnoVan.DataObjects.InventoryItemPrintData();
                // Item entries are not merged, so two lines of the same item give two item
                // entries.
                inventoryItemPrintData.LicensePlate = LicensePlateNumber;
                inventoryItemPrintData.Name = itemData.Item.Name;
                inventoryItemPrintData.Description = itemData.Item.Description;
                inventoryItemPrintData.UPC = itemData.Item.UPC;
                // Item entries carry the unit of measure object, while the inventory number
                // entries below carry only its UnitName.
                inventoryItemPrintData.UnitOfMeasure = itemData.SelectedUnitOfMeasure;
                inventoryItemPrintData.InventoryStatus = itemData.InventoryStatus?.Name;
                inventoryItemPrintData.Quantity = itemData.Quantity;
                if (licensePlateData.ItemCustomFieldData.TryGetValue(itemData.Item.InternalID, out customFields))
                {
                    inventoryItemPrintData.CustomFields = customFields;
                }
                inventoryItemPrintDataList.Add(inventoryItemPrintData);

                MelnoVan.DataObjects.InventoryNumberPrintData existingLotData;
                // Create serial number and quantity objects.
                if (itemData.Item.IsSerialItem)
                {
                    inventoryNumberData = new MelnoVan.DataObjects.InventoryNumberPrintData();
                    inventoryNumberData.ItemName = itemData.Item.Name;
                    inventoryNumberData.Number = itemData.SerialNumber;
                    inventoryNumberData.UnitOfMeasure = itemData.SelectedUnitOfMeasure?.UnitName;
                    inventoryNumberData.Quantity = 1;
                    if (licensePlateData.InventoryNumberCustomFieldData.TryGetValue(itemData.InventoryNumberInternalID, out customFields))
                    {
                        inventoryNumberData.CustomFields = customFields;
                    }
                    inventoryNumberPrintDataList.Add(inventoryNumberData);
                }
                // Create lot number and quantity objects.
                else if (itemData.Item.IsLotItem)
                {
                    // Lines sharing a lot number print as one entry with their quantities summed.
                    // For example, two lines of lot L1 with quantities 4 and 6 give one entry of
                    // 10. The match is by number and item name, so the same lot number on different
                    // items gives separate entries. The comparison also sees earlier serial entries.
                    existingLotData = inventoryNumberPrintDataList.FirstOrDefault(x => x.Number.Equals(itemData.LotNumber) && x.ItemName == itemData.Item.Name);

                    // Only the first line of a lot sets the unit and custom fields; later lines of
                    // that lot add just their quantity.
                    if (existingLotData == null)
                    {
                        inventoryNumberData = new MelnoVan.DataObjects.InventoryNumberPrintData();
                        inventoryNumberData.ItemName = itemData.Item.Name;
                        inventoryNumberData.Number = itemData.LotNumber;
                        inventoryNumberData.UnitOfMeasure = itemData.SelectedUnitOfMeasure?.UnitName;
                        inventoryNumberData.Quantity = itemData.Quantity;
                        if (licensePlateData.InventoryNumberCustomFieldData.TryGetValue(itemData.InventoryNumberInternalID, out customFields))
                        {
                            inventoryNumberData.CustomFields = customFields;
                        }
                        inventoryNumberPrintDataList.Add(inventoryNumberData);
                    }
                    else
                    {
                        // Adds directly to the entry already stored in the list, so no re-add is
                        // needed.
                        existingLotData.Quantity += itemData.Quantity;
                    }
                }
            }

            // Retrieve available labels and the default label.
            navigationParameters.Add("AvailableLabels", configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels);
            navigationParameters.Add("DefaultLabel", configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultLabel);
            // Names the three kinds of print data that are passed in the parameters that follow.
            navigationParameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>() { ApplicationCommon.PrintingDataSupport.LicensePlate,
                ApplicationCommon.PrintingDataSupport.InventoryItem, ApplicationCommon.PrintingDataSupport.InventoryNumber });
            // The plate is wrapped in a one-element list to match the form of the other two lists.
            navigationParameters.Add("AvailableLicensePlatePrintData", new List<MelnoVan.DataObjects.LicensePlatePrintData>() { licensePlatePrintData });
            navigationParameters.Add("AvailableInventoryItemPrintData", inventoryItemPrintDataList);
            navigationParameters.Add("AvailableInventoryNumberPrintData", inventoryNumberPrintDataList);

            await NavigateToNewPage("PrintLabelPage", navigationParameters);
        }

        private async void MoveLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedLicensePlate", licensePlateData);

            await NavigateToNewPage("LicensePlateMovePage", navigationParameters);
        }

        /// <summary>
        /// After the user confirms, takes one of two paths. If any line holds a binned item, it
        /// loads inventory data for those items and hands over to PutawayItemPage without breaking
        /// the plate here. Otherwise it asks the server to break the plate and returns to the root
        /// page on success. A "No" answer returns before anything is collected or sent.
        /// </summary>
        private async void BreakLicensePlate()
        {
            bool taskError = false;
            // Confirm with the user that they really want to break the license plate; provide the option to cancel.
            if (!await ShowAlertDialog("Break License Plate", "Do you want really to break license plate " + LicensePlateNumber + "?", "Yes", "No"))
            {
                return;
            }

            ResponseMessage responseMessage;
            NavigationParameters navigationParameters;
            List<InventoryItem> binnedItems = new List<InventoryItem>();
            List<string> itemsOnLP = new List<string>();
            // Collect a list of the items to put away.
            foreach (LicensePlateItemData itemData in licensePlateData.LicensePlateItems)
            {
                // binnedItems is deduplicated by InternalID, so three lines of the same binned
                // item yield one entry. The count check after loading compares against this
                // deduplicated count.
                if (itemData.Item.IsBinnedItem && !binnedItems.Any(x => x.InternalID == itemData.Item.InternalID))
                {
                    // If only one of any similar items is added, the rest of the operation will work correctly.
                    // PutawayItemPage will return results that will be used for each like item.
                    binnedItems.Add(itemData.Item);
                }

                // Distinct item names on the plate. Every item, binned or not, is counted here.
                if (!itemsOnLP.Contains(itemData.Item.Name))
                {
                    itemsOnLP.Add(itemData.Item.Name);
                }
            }

            if (binnedItems.Count > 0)
            {
                // Send request to server.
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog", null);

                    // Possible list of items on license plate.
                    string[] inventoryTypes = new string[] { "Virtual", "SavedSession", "Ignore" };
                    (List<InventoryItem> inventoryItems, List<Location> itemLocations) =  await ApplicationCommon.LoadItemInventoryData(true, licensePlateData.CurrentLocation.LocationName, binnedItems, licensePlateData, inventoryTypes,
                        dataCommunicationService, pageDialogService, configurationService, loggingService);

                    // Closed before the count check, so the failure alert appears on its own.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    // Any load failure, or an item count that differs from the plate's distinct
                    // binned items, stops the break before anything is changed.
                    if (inventoryItems.Count != binnedItems.Count)
                    {
                        // Item didn't load correctly; the license plate will not be broken.
                        await ShowAlertDialog("Cannot Break License Plate", "Loading inventory data for one or more of the items on the license plate failed. The license plate cannot be broken and put away.", "OK");
                        return;
                    }

                    // Carries the plate, the item locations and the current location's InternalID.
                    // The break itself is not submitted on this path.
                    navigationParameters = new NavigationParameters();
                    navigationParameters.Add("SelectedLicensePlate", licensePlateData);
                    navigationParameters.Add("ItemLocations", itemLocations);
                    navigationParameters.Add("LocationID", licensePlateData.CurrentLocation.InternalID);

                    await NavigateToNewPage("PutawayItemPage", navigationParameters);

                    // Stops here so the binned path never falls through to the direct break
                    // request.
                    return;
                }
                else
                {
                    DisplayConnectionStatus();
                }
            }
            else
            {
                // send request to server.
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog", null);

                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                    {
                        Message = "Breaking license plate"
                    });

                    // Only plates with no binned items reach this request.
                    var task = dataCommunicationService.SubmitLicensePlateBreakAsync(LicensePlateNumber, licensePlateData.InternalID);
                    try
                    {
                        responseMessage = await task;
                    }
                    catch (Exception e)
                    {
                        loggingService.LogEvent(nameof(LicensePlateStatusPageViewModel) + "." + nameof(BreakLicensePlate), "Exception occured during task execution of sending break license plate request. " +
                            "caught exception: " + e.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                        responseMessage = null;
                    }

                    // Closed after every outcome of the request, including an exception, before
                    // any result dialog.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (responseMessage != null)
                    {
                        if (!responseMessage.Error)
                        {
                            // Alert the user.
                            await ShowAlertDialog("Break Successful", "License plate break was successful.", "OK");

                            // Navigate back to root; prevent back button
                            await NavigateToRoot(null);
                        }
                        else
                        {
                            // Tell the user the license plate could not be broken.
                            await ShowErrorDialog("Request Error", "An error occurred while attempting to break the license plate.", responseMessage);
                        }
                    }
                    else
                    {
                        // An exception was already logged when taskError is set, and no dialog is
                        // shown for it.
                        if (!taskError)
                        {
                            // No response message.
                            await ShowAlertDialog("Request Error", "No response received from server, license plate cannot be broken.", "OK");
                        }
                    }
                }
                else
                {
                    // Without a connection nothing is sent and the plate stays as it is.
                    DisplayConnectionStatus();
                }
            }
        }

        private async void BreakToBin()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedLicensePlate", licensePlateData);

            await NavigateToNewPage("LicensePlateBreakToBinPage", navigationParameters);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Offers options only for lot or serial items. Choosing the detail option leaves clearing
        /// the selection to ViewItemInventoryDetail; any other result clears it here through the
        /// field plus a change notice, so the setter does not run again.
        /// </summary>
        private async void ItemSelected(LicensePlateItemListViewModel selectedItem)
        {
            string result;
            if (selectedItem.IsLotItem || selectedItem.IsSerialItem)
            {
                result = await ShowActionSheetDialog("Options", "Cancel", null, "View Inventory Detail");
                if (result == "View Inventory Detail")
                {
                    ViewItemInventoryDetail(selectedItem);
                }
                else
                {
                    selectedLicensePlateItem = null;
                    RaisePropertyChanged(nameof(SelectedLicensePlateItem));
                }
            }
        }

        /// <summary>
        /// Gathers every plate line whose item name matches the selected row, because Initialize
        /// merges rows by name. It builds one inventory entry per serial line, or one per distinct
        /// lot with the quantities summed. The quantities are the lines' raw Quantity, not the
        /// unit-converted figures shown in the list.
        /// </summary>
        private void ViewItemInventoryDetail(LicensePlateItemListViewModel selectedItem)
        {
            ItemDetails itemDetail = new ItemDetails
            {
                ItemName = selectedItem.ItemName,
                IsLotItem = selectedItem.IsLotItem,
                IsSerialItem = selectedItem.IsSerialItem,
                InventoryData = new List<InventoryData>()
            };

            foreach (LicensePlateItemData item in licensePlateData.LicensePlateItems.Where(itemData => itemData.Item.Name == selectedItem.ItemName))
            {
                if (itemDetail.IsSerialItem)
                {
                    itemDetail.InventoryData.Add(new InventoryData
                    {
                        InventoryNumber = item.SerialNumber,
                        Quantity = item.Quantity,
                    });
                }
                else if (itemDetail.IsLotItem)
                {
                    // For example, lots A, B and A with quantities 2, 3 and 5 give two entries: A
                    // with 7 and B with 3.
                    InventoryData existingLotData = itemDetail.InventoryData.FirstOrDefault(data => data.InventoryNumber == item.LotNumber);
                    if (existingLotData == null)
                    {
                        itemDetail.InventoryData.Add(new InventoryData
                        {
                            InventoryNumber = item.LotNumber,
                            Quantity = item.Quantity,
                        });
                    }
                    else
                    {
                        existingLotData.Quantity += item.Quantity;
                    }
                }
            }

            // Cleared through the field so the setter, and with it ItemSelected, is not triggered
            // by this reset.
            selectedLicensePlateItem = null;
            RaisePropertyChanged(nameof(SelectedLicensePlateItem));

            ShowItemInventoryDetailDialog(itemDetail);
        }

        #endregion

        /// <summary>
        /// Does nothing when the parameters hold no SelectedLicensePlate, which leaves any earlier
        /// plate in place. Otherwise it replaces the plate, rebuilds the list with one row per item
        /// name and summed quantities, and raises change notices for the computed properties, since
        /// they have no setters of their own.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate launchedLicensePlateData))
            {
                licensePlateData = launchedLicensePlateData;
                LicensePlateItems.Clear();
                foreach (LicensePlateItemData licensePlateItem in licensePlateData.LicensePlateItems)
                {
                    // Rows are matched by item name, so lines of the same item with different
                    // lots, serials or units merge into one row.
                    LicensePlateItemListViewModel existingLPItemData = LicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(licensePlateItem.Item.Name));
                    // Starts from the stored quantity; when the line has a selected unit, the
                    // figure is recalculated through CalculateUOMQty from the item's stock unit to
                    // that unit.
                    double displayQty = licensePlateItem.Quantity;
                    if (licensePlateItem.SelectedUnitOfMeasure != null)
                    {
                        displayQty = ApplicationCommon.CalculateUOMQty(licensePlateItem.Quantity, licensePlateItem.Item.StockUnitOfMeasure, licensePlateItem.SelectedUnitOfMeasure);
                    }
                    if (existingLPItemData == null)
                    {
                        LicensePlateItems.Add(new LicensePlateItemListViewModel
                        {
                            ItemName = licensePlateItem.Item.Name,
                            Quantity = displayQty,
                            QuantityText = displayQty.ToString() + " " + licensePlateItem.Item.StockUnitOfMeasure?.UnitName,
                            IsLotItem = licensePlateItem.Item.IsLotItem,
                            IsSerialItem = licensePlateItem.Item.IsSerialItem,
                            StockUnitOfMeasure = licensePlateItem.Item.StockUnitOfMeasure,
                            SelectedUnitOfMeasure = licensePlateItem.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        // A later line with the same name adds its figure to the first row, and
                        // the text is rebuilt from the new total using the first row's stock unit.
                        // For example, figures 2 and 3 give a row reading 5 followed by that unit
                        // name.
                        existingLPItemData.Quantity += displayQty;
                        existingLPItemData.QuantityText = existingLPItemData.Quantity.ToString() + " " + existingLPItemData.StockUnitOfMeasure?.UnitName;
                    }
                }

                // Every displayed property is computed from licensePlateData, so all of them are
                // raised after the plate is replaced.
                RaisePropertyChanged(nameof(LicensePlateNumber));
                RaisePropertyChanged(nameof(LicensePlateBin));
                RaisePropertyChanged(nameof(IsPickableText));
                RaisePropertyChanged(nameof(Memo));
                RaisePropertyChanged(nameof(HasMemoText));
            }
        }

        /// <summary>
        /// Also runs when navigation returns to this page. Only the memo is refreshed, from a
        /// LicensePlateUpdatedMemo parameter; other changes to the plate are not reloaded here.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Check for updated memo field.
            if (parameters.TryGetValue("LicensePlateUpdatedMemo", out string updatedMemo))
            {
                // Written into the plate object so later reads of Memo return the new text; this
                // requires Initialize to have set licensePlateData.
                licensePlateData.Memo = updatedMemo;
                RaisePropertyChanged(nameof(Memo));
                RaisePropertyChanged(nameof(HasMemoText));
            }
        }
    }
}
