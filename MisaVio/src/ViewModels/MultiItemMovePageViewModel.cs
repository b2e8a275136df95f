/*
 * Runs a session that moves several inventory items one at a time. Initialize takes the chosen
 * items, location, bin, license plates and alternate lookups from the caller and lists the item
 * names in ItemsToMove. Picking a name or scanning a barcode resolves one InventoryItem and
 * navigates to "ItemMovePage" with the shared context plus any move operations already recorded
 * for that item. When that page navigates back, OnNavigatedTo either removes a moved item,
 * returning to the root once none remain, or stores the move operations reported for the item.
 * Scans come from the event aggregator or from the camera dialog and are resolved by MoveCheck on
 * the main thread.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.AppCenter.Crashes;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public class MultiItemMovePageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Holds -1 when no control has focus; it is set by ControlFocused and by scans that carry
        /// a source control ID.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Backing field shared by ScannedItem and SelectedItem and overwritten with raw scan data
        /// in BarcodeScanned; MoveCheck reads it as scanned text and NavigateToItemMove reads it as
        /// an item name.
        /// </summary>
        private string selectedItem;

        private string currentBin;
        private bool canMoveBetweenLocations;
        private Location currentLocation;
        private List<InventoryItem> itemList;
        private List<Location> itemData;
        private IEnumerable<LicensePlate> licensePlatesWithItems;
        private IEnumerable<InventoryStatus> inventoryStatuses;
        /// <summary>
        /// Keyed by item InternalID: each entry starts as null in Initialize, is filled from the
        /// "ItemMoveOperations" result sent back by the item move page, and is removed when the
        /// item is moved.
        /// </summary>
        private Dictionary<int, IEnumerable<MoveOperationModel>> itemMoveOperations;
        private IEnumerable<AlternateLookup> allAlternateLookups;

        public MultiItemMovePageViewModel(INavigationService navigationService, IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService,
            IEventAggregator eventAggregator, ILoggingService loggingService) 
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            controlWithFocus = -1;

            currentBin = string.Empty;
            currentLocation = null;

            ItemsToMove = new ObservableCollection<string>();
            
            CancelCommand = new DelegateCommand(CancelMoves);
        }

        /// <summary>
        /// Write-only: non-blank text runs MoveCheck with showError false, so typed text that
        /// matches no item is ignored without an alert; OnNavigatedFrom sets it to "" to clear the
        /// entry.
        /// </summary>
        public string ScannedItem
        {
            set
            {
                selectedItem = value;
                if (!string.IsNullOrWhiteSpace(selectedItem))
                {
                    MoveCheck(false, null);
                }
            }
        }

        public ObservableCollection<string> ItemsToMove { get; private set; }

        /// <summary>
        /// Choosing an entry from the list navigates straight to the item move by name; a null or
        /// blank value, as set in OnNavigatedTo, only clears the selection.
        /// </summary>
        public string SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                if (!string.IsNullOrWhiteSpace(selectedItem))
                {
                    NavigateToItemMove();
                }
            }
        }

        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Looks up the item by exact name in itemList; when none matches, an alert is shown, and
        /// if no items are left the session returns to the root page.
        /// </summary>
        private async void NavigateToItemMove(ParsedBarcodeData parsedBarcodeData = null, AlternateLookup alternateLookup = null)
        {
            var navigationParameters = new NavigationParameters();

            var selectedItemObj = itemList.FirstOrDefault(x => x.Name.Equals(selectedItem));

            navigationParameters.Add("NavigatedFromMultiItemMovePage", true);
            if (selectedItemObj != null)
            {
                navigationParameters.Add("SelectedItem", selectedItemObj);
            }
            else
            {
                if (itemList.Count == 0)
                {
                    await ShowAlertDialog("Item Load Error", "Selected item not found in list of available items to move. There are no more items to move.", "OK");
                    await NavigateToRoot();
                }
                else
                {
                    await ShowAlertDialog("Item Load Error", "Selected item not found in list of available items to move.", "OK");
                }

                return;
            }

            navigationParameters.Add("ItemLocations", itemData);
            navigationParameters.Add("CanMoveBetweenLocations", canMoveBetweenLocations);
            // Reading the entry by indexer relies on itemMoveOperations having a key for every
            // item still in itemList, since Initialize adds and OnNavigatedTo removes them
            // together; operations are passed only when the list is non-empty.
            if (itemMoveOperations[selectedItemObj.InternalID] != null && itemMoveOperations[selectedItemObj.InternalID].Count() > 0)
            {
                navigationParameters.Add("ItemMoveOperations", itemMoveOperations[selectedItemObj.InternalID]);
            }
            if (!string.IsNullOrEmpty(currentBin))
            {
                navigationParameters.Add("SelectedBin", currentBin);
            }
            if (licensePlatesWithItems != null)
            {
                navigationParameters.Add("LicensePlates", licensePlatesWithItems);
            }
            if (currentLocation != null)
            {
                navigationParameters.Add("SelectedLocation", currentLocation);
            }
            if (alternateLookup != null)
            {
                navigationParameters.Add("AlternateLookup", alternateLookup);
            }
            if (parsedBarcodeData != null)
            {
                navigationParameters.Add("ParsedBarcodeData", parsedBarcodeData);
            }
            await NavigateToNewPage("ItemMovePage", navigationParameters);
        }

        /// <summary>
        /// Tests selectedItem against every remaining item at currentLocation, which must be set.
        /// With no match, an alert appears only when showError is true. Matches with no alternate
        /// lookup take the first item; one lookup selects the item with that ItemID; several
        /// lookups let the user choose from an action sheet.
        /// </summary>
        private async void MoveCheck(bool showError, ParsedBarcodeData parsedBarcodeData)
        {
            InventoryItem item = null;
            AlternateLookup alternateLookup = null;

            var items = new List<InventoryItem>();
            var alternateLookups = new List<AlternateLookup>();

            foreach (var inventoryItem in itemList)
            {
                // allAlternateLookups can be null when the caller passed none, in which case null
                // is passed as the item's lookups.
                if (ApplicationCommon.ValidateInventoryItemBarcodeScan(selectedItem, currentLocation.InternalID, inventoryItem, allAlternateLookups?.Where(x => x.ItemID == inventoryItem.InternalID), out alternateLookup))
                {
                    items.Add(inventoryItem);
                    if (alternateLookup != null)
                    {
                        alternateLookups.Add(alternateLookup);
                    }
                }
            }
            
            if (items.Count > 0)
            {
                // Check if scanned data relates to an alternate lookup
                if (alternateLookups.Count > 0)
                {
                    if (alternateLookups.Count > 1)
                    {
                        // Buttons are keyed by item name, so two lookups for items "A" and "B"
                        // give the buttons "A" and "B", while two lookups for the same item
                        // collapse to the first.
                        var selection = "";
                        var sheetButtons = new Dictionary<string, AlternateLookup>();

                        foreach (var alternateLookup2 in alternateLookups)
                        {
                            if (!sheetButtons.ContainsKey(items.FirstOrDefault(x => x.InternalID == alternateLookup2.ItemID).Name))
                            {
                                sheetButtons.Add(items.FirstOrDefault(x => x.InternalID == alternateLookup2.ItemID).Name, alternateLookup2);
                            }
                        }
                        
                        var result = await ShowActionSheetDialog("Select Item", "Cancel", null, sheetButtons.Keys.ToArray());
                        selection = result;

                        // Only a choice that matches a button narrows the list; for any other
                        // result item stays null and no navigation happens.
                        if (sheetButtons.TryGetValue(selection, out alternateLookup))
                        {
                            items.RemoveAll(x => x.Name != selection);
                            
                            item = items.FirstOrDefault(x => x.Name.Equals(selection));
                        }
                    }
                    else
                    {
                        // With a single lookup, every match not belonging to that lookup's item is
                        // dropped.
                        items.RemoveAll(x => x.InternalID != alternateLookups.First().ItemID);
                        item = items.FirstOrDefault(x => x.InternalID == alternateLookups.First().ItemID);
                    }
                }
                else
                {
                    item = items.FirstOrDefault();
                }
                
                if (item != null)
                {
                    // For a plain match without lookups this gives null, so no "AlternateLookup"
                    // parameter is sent.
                    alternateLookup = alternateLookups.FirstOrDefault(x => x.ItemID == item.InternalID);
                    // Replaces the scanned text with the item name so that NavigateToItemMove can
                    // find the item by name even when a barcode or alternate code was scanned.
                    selectedItem = item.Name;
                    
                    NavigateToItemMove(parsedBarcodeData, alternateLookup);
                }
            }
            else
            {
                if (showError)
                {
                    await ShowAlertDialog("Item Not Found", "Item scanned not found in list of items to move.", "OK");

                    // Clears the entry and asks the control with ID 0 to take focus for the next
                    // scan.
                    selectedItem = "";
                    RaisePropertyChanged(nameof(SelectedItem));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
        }

        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            string result;
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out result))
            {
                // Cancel goes back to the Warehouse menu screen
                if (result == "Cancel")
                {
                    CancelMoves();
                }

                return;
            }

            // Records the control the scan came from, in the same way ControlFocused does.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            string correctValue;

            // Multi-part barcodes use their ItemIdentifier, while plain scans use the raw barcode
            // data.
            if (barcodeScanData.MultiPartData == null)
            {
                correctValue = barcodeScanData.BarcodeData;

                selectedItem = correctValue;
            }
            else
            {
                correctValue = barcodeScanData.MultiPartData.ItemIdentifier;

                selectedItem = correctValue;
            }

            // Must invoke this on main thread because we need access to the main thread to use some UI controls later on from these threads
            Device.BeginInvokeOnMainThread(() =>
            {
                // showError is true so a failed scan shows an alert, and multi-part data is passed
                // on so the item move page receives it as "ParsedBarcodeData".
                MoveCheck(true, barcodeScanData.MultiPartData);
            });
        }

        /// <summary>
        /// The tuple carries a control ID and a focus flag; losing focus resets the value to -1
        /// whatever the ID is.
        /// </summary>
        private void ControlFocused((int ControlID, bool focused) eventData)
        {
            if (eventData.focused)
            {
                controlWithFocus = eventData.ControlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Asks for confirmation first; answering No keeps the session and stays on the page.
        /// </summary>
        private async void CancelMoves()
        {
            if (await ShowAlertDialog("Discard Move", "Do you want to discard your current item move session and return to the main menu?", "Yes", "No"))
            {
                await NavigateToRoot();
            }
        }

        /// <summary>
        /// Camera scan results are passed through the same BarcodeScanned path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanResults = GetCameraScanResults(result);

                if (scanResults != null)
                {
                    BarcodeScanned(scanResults);
                }
            }
        }

        /// <summary>
        /// Every parameter is optional. "SelectedItems" builds itemList, itemMoveOperations and
        /// ItemsToMove together, so their keys and names stay in step.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("AlternateLookupsList",
                out IEnumerable<AlternateLookup> allAlternateLookups))
            {
                this.allAlternateLookups = allAlternateLookups;
            }

            if (parameters.TryGetValue("SelectedBin", out string currentBin))
            {
                this.currentBin = currentBin;
            }

            if (parameters.TryGetValue("SelectedLocation", out Location currentLocation))
            {
                this.currentLocation = currentLocation;
            }

            if (parameters.TryGetValue("CanMoveBetweenLocations", out bool moveBetweenLocations))
            {
                this.canMoveBetweenLocations = moveBetweenLocations;
            }
            if (parameters.TryGetValue("ItemLocations", out List<Location> itemData))
            {
                this.itemData = itemData;
            }

            if (parameters.TryGetValue("LicensePlates", out IEnumerable<LicensePlate> licensePlates))
            {
                licensePlatesWithItems = licensePlates;
            }

            if (parameters.TryGetValue("SelectedItems", out List<InventoryItem> itemList))
            {
                itemMoveOperations = new Dictionary<int, IEnumerable<MoveOperationModel>>();

                this.itemList = itemList;
                
                foreach (var inventoryItem in this.itemList)
                {
                    // Dictionary.Add throws ArgumentException if two selected items share an
                    // InternalID.
                    itemMoveOperations.Add(inventoryItem.InternalID, null);

                    ItemsToMove.Add(inventoryItem.Name);
                }
            }

            // Inventory statuses are read from ApplicationCommon only when the feature is enabled,
            // and only the first time.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                if (inventoryStatuses is null)
                {
                    inventoryStatuses = ApplicationCommon.InventoryStatuses;
                }
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // A blank value only clears the field, so this does not start MoveCheck.
            ScannedItem = "";
            RaisePropertyChanged(nameof(ScannedItem));
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Clears the list selection on every arrival; a null value skips navigation in the
            // setter.
            SelectedItem = null;
            RaisePropertyChanged(nameof(SelectedItem));

            // Scan and focus subscriptions are made only on forward or back navigation, and the
            // scan subscription only when the camera scanner is off.
            if (parameters.ContainsKey("ForwardNav") ||
                parameters.ContainsKey("BackNav"))
            {
                // Subscribe to receive barcode scan events
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                        eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
            }

            // An item reported as moved is removed by name and by InternalID from all three
            // collections; once none remain, the user is told and the session returns to the root
            // page.
            if (parameters.TryGetValue("ItemMoved", out InventoryItem movedItem))
            {
                ItemsToMove.Remove(movedItem.Name);
                itemMoveOperations.Remove(movedItem.InternalID);
                itemList.RemoveAll(x => x.InternalID == movedItem.InternalID);

                if (ItemsToMove.Count == 0)
                {
                    await ShowAlertDialog("Move Complete", "All selected item to move have been moved.", "OK");
                    await NavigateToRoot();
                }
            }
            else if (parameters.TryGetValue("ItemMoveOperations", 
                out (int itemID, IEnumerable<MoveOperationModel> operationModels) itemMoveOperationInfo))
            {
                // Operations are stored only for IDs still in the session; other IDs are ignored.
                if (itemMoveOperations.ContainsKey(itemMoveOperationInfo.itemID))
                {
                    itemMoveOperations[itemMoveOperationInfo.itemID] = itemMoveOperationInfo.operationModels;
                }
            }
        }
    }
}
