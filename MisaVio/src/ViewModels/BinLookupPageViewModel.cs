/*
 * The page loads a bin's contents for the selected location, or for the working location when
 * there is no location group. It shows one row per item, and from the checked rows it starts a
 * move, prints labels, or opens the bin's settings. BinLookup is the single entry point for
 * loading: the load button, barcode scans, entry completion, server reconnects and returns from a
 * move all call it. A successful load fills loadedBin, loadedBinLocationId, itemList,
 * licensePlatesInBin and BinLookupModels, which the move, print and settings actions then read.
 * isBinLoaded gates the settings command.
 */
namespace MisaVio.ViewModels
{
    using MisaVio.Common;
    using MisaVio.DataObjects;
    using MisaVio.Events;
    using MisaVio.Models;
    using MisaVio.Services;
    using MisaVio.Views;
    using BrisaRex.DataObjects;
    using BrisaRex.RequestMessageObjects;
    using BrisaRex.ResponseMessageObjects;
    using BrisaRex.Services;
    using Prism.Commands;
    using Prism.Events;
    using Prism.Navigation;
    using Prism.Services;
    using Prism.Services.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using static MisaVio.Common.ApplicationCommon;
    using MisaVio.Dialogs;

    /// <summary>
    /// View model for the BinLookupPage page.
    /// </summary>
    public class BinLookupPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Server operations.
        /// </summary>
        private enum ServerOperation
        {
            /// <summary>
            /// None.
            /// </summary>
            None,

            /// <summary>
            /// Bin search.
            /// </summary>
            BinSearch,

            /// <summary>
            /// Item load.
            /// </summary>
            ItemLoad
        }

        /// <summary>
        /// Controls which control has focus.
        /// </summary>
        private int controlWithFocus;

        /// <summary>
        /// The last server operation.
        /// </summary>
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Indicates if we loaded bin contents.
        /// </summary>
        private bool isBinLoaded;

        /// <summary>
        /// The loaded bin.
        /// </summary>
        private Bin loadedBin;

        /// <summary>
        /// The loaded bin location ID.
        /// </summary>
        private int loadedBinLocationId;

        /// <summary>
        /// Indicates if the loaded bin is empty.
        /// </summary>
        private bool isLoadedBinEmpty;

        /// <summary>
        /// The list of items.
        /// </summary>
        private List<InventoryItem> itemList;

        /// <summary>
        /// Contains license plates in the loaded bin.
        /// </summary>
        private IEnumerable<LicensePlate> licensePlatesInBin;

        /// <summary>
        /// Initializes a new instance of the <see cref="BinLookupPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="eventAggregator">Event aggregator.</param>
        /// <param name="dialogService">Dialog service.</param>
        /// <param name="pageDialogService">Page dialog service.</param>
        /// <param name="configurationService">Configuration service.</param>
        /// <param name="loggingService">Logging service.</param>
        /// <param name="dataCommunicationService">Data communication service.</param>
        public BinLookupPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IConfigurationService configurationService, ILoggingService loggingService, IDataCommunicationService dataCommunicationService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // -1 is the "no control has focus" value; ControlFocused puts it back whenever a
            // control reports lost focus.
            this.controlWithFocus = -1;
            // itemList holds one InventoryItem per loaded bin row; NavigateToNextPage and Print
            // find entries here by matching Name against a row's ItemName.
            this.itemList = new List<InventoryItem>();
            this.BinLookupModels = new ObservableCollection<BinLookupItemListViewModel>();

            // The location picker is filled only in location group mode; otherwise
            // AvailableLocations stays null and lookups fall back to
            // ApplicationCommon.WorkingLocation.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> tempLocations = new List<string>();

                // Names are collected in the group's own order, so the picker lists locations the
                // same way the group does.
                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    tempLocations.Add(location.LocationName);
                }

                this.AvailableLocations = tempLocations;

                // The default location is preselected only when its name is among the group's
                // locations, so SelectedLocation is either unset or one of the listed names.
                if (ApplicationCommon.DefaultLocationGroupLocation != null)
                {
                    if (this.AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                    {
                        this.SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                    }
                }
            }

            // SettingsCommand's can-execute check reads isBinLoaded, so any code that changes that
            // flag must call RaiseCanExecuteChanged for the button state to follow.
            this.MoveCommand = new DelegateCommand(this.NavigateToNextPage);
            this.LoadBinCommand = new DelegateCommand(this.BinLookup);
            this.PrintCommand = new DelegateCommand(this.Print);
            this.SettingsCommand = new DelegateCommand(this.ShowBinSettings, this.CanExecuteSettingsCommand);
        }

        /// <summary>
        /// Gets a value indicating whether or not we are using working location group.
        /// </summary>
        public bool UsingWorkingLocationGroup => ApplicationCommon.WorkingLocationGroup != null ? true : false;

        /// <summary>
        /// Gets the list of available locations.
        /// </summary>
        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// Gets or sets the selected location.
        /// </summary>
        public string SelectedLocation { get; set; }

        /// <summary>
        /// Gets or sets the current bin.
        /// </summary>
        public string CurrentBin { get; set; }

        /// <summary>
        /// Gets the command for loading a bin.
        /// </summary>
        public DelegateCommand LoadBinCommand { get; private set; }

        /// <summary>
        /// Gets the move command.
        /// </summary>
        public DelegateCommand MoveCommand { get; private set; }

        /// <summary>
        /// Gets the bin lookup item list view model.
        /// </summary>
        public ObservableCollection<BinLookupItemListViewModel> BinLookupModels { get; private set; }

        /// <summary>
        /// Gets the print command.
        /// </summary>
        public DelegateCommand PrintCommand { get; private set; }

        /// <summary>
        /// Gets the settings command.
        /// </summary>
        public DelegateCommand SettingsCommand { get; private set; }

        /// <summary>
        /// Checks if the settings command can be executed.
        /// </summary>
        /// <returns>Whether or not the settings command can execute.</returns>
        private bool CanExecuteSettingsCommand()
        {
            // Settings open only after a successful load, because ShowBinSettings hands over
            // loadedBin and loadedBinLocationId, which only a successful BinLookup sets.
            return this.isBinLoaded;
        }

        /// <summary>
        /// Shows the bin settings popup.
        /// </summary>
        private async void ShowBinSettings()
        {
            // BinSettingsPageViewModel.Initialize reads exactly these two keys, passing the Bin
            // object under "SelectedBin" and the location's internal ID under "LocationID";
            // renaming either key leaves the settings page without a bin.
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("SelectedBin", this.loadedBin);
            parameters.Add("LocationID", this.loadedBinLocationId);
            await this.NavigateToNewPage(nameof(BinSettingsPage), parameters);
        }

        /// <summary>
        /// Lookup a bin.
        /// </summary>
        private async void BinLookup()
        {
            // taskError marks that the exception path already showed an alert, so the
            // null-response branch below does not show a second dialog for the same failure.
            bool taskError = false;
            // The loaded flag is cleared and the settings button refreshed before any validation,
            // so the button stays disabled through an early return or a failed load.
            this.isBinLoaded = false;
            this.SettingsCommand.RaiseCanExecuteChanged();

            // A location is required only in group mode; without a group, an empty
            // SelectedLocation is the normal case and the working location is used.
            if ((ApplicationCommon.WorkingLocationGroup != null) && string.IsNullOrWhiteSpace(this.SelectedLocation))
            {
                await this.ShowAlertDialog("Location Required", "You must select a location to load bin contents.", "OK");
                return;
            }

            // The bin field is checked second, so when both are missing the user is asked for the
            // location first.
            if (string.IsNullOrWhiteSpace(this.CurrentBin))
            {
                await this.ShowAlertDialog("Bin Required", "You must enter a bin to load.", "OK");
                return;
            }

            // If no request can be sent, nothing is validated here; the else branch may remember
            // the operation for a replay on reconnect.
            if (this.CanSendNetworkRequest())
            {
                // The status dialog opened here is closed through CloseStatusDialogEvent on every
                // later path, either after the lookup task or in the validation-failure branch.
                this.ShowDialog(nameof(StatusDialog), null);
                // The bin is validated against the working location's name when no location is
                // selected, otherwise against the chosen name; for example, with group locations
                // "A" and "B" and "B" picked, validation runs for "B".
                var binValidationResult = string.IsNullOrWhiteSpace(this.SelectedLocation) ? await this.ValidateEnteredBin(this.CurrentBin, false, ApplicationCommon.WorkingLocation.LocationName) : await this.ValidateEnteredBin(this.CurrentBin, false, this.SelectedLocation);

                // A null bin means validation failed, and its message, explaining why, is shown in
                // the else branch.
                if (binValidationResult.bin != null)
                {
                    // The task is kept in a variable so the catch block can log the task's own
                    // Exception alongside the caught one.
                    Task<BinLookupResponseMessage> binLookupTask = this.dataCommunicationService.LoadBinLookupDataAsync(binValidationResult.binLocation, binValidationResult.bin.InternalID, false);
                    BinLookupResponseMessage binLookupResponseMessage = null;

                    try
                    {
                        binLookupResponseMessage = await binLookupTask;
                    }
                    catch (Exception ex)
                    {
                        await this.ShowAlertDialog("Bin Validation Error", binValidationResult.message, "OK");
                        this.loggingService.LogEvent($"{nameof(BinLookupPageViewModel)}.{nameof(this.BinLookup)}", "Exception occured during task execution of sending bin lookup request. " + $"caught exception: {ex.Message} task exception: {binLookupTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                    }

                    // The status dialog is closed before any result or error dialog is shown, so
                    // the two never stack.
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (binLookupResponseMessage != null)
                    {
                        if (!binLookupResponseMessage.Error)
                        {
                            // Loaded state and the loaded bin are recorded only when the server
                            // reports no error.
                            this.isBinLoaded = true;
                            this.loadedBin = binValidationResult.bin;

                            // The location ID is resolved the same way validation chose its
                            // location: the working location when none is selected, otherwise the
                            // group location whose name equals SelectedLocation, which is one of
                            // the group's names because AvailableLocations is built from them.
                            if (string.IsNullOrWhiteSpace(this.SelectedLocation))
                            {
                                this.loadedBinLocationId = ApplicationCommon.WorkingLocation.InternalID;
                            }
                            else
                            {
                                this.loadedBinLocationId = ApplicationCommon.WorkingLocationGroup.Locations.First(l => (l.LocationName == this.SelectedLocation)).InternalID;
                            }

                            // Visible rows are cleared before refilling, and licensePlatesInBin is
                            // replaced by this response's plates.
                            this.BinLookupModels.Clear();
                            this.licensePlatesInBin = binLookupResponseMessage.BinLookupLicensePlates;

                            // Each server row feeds three places: an InventoryItem marked as
                            // binned in itemList for later inventory loading and printing, a
                            // display row in BinLookupModels, and the available and on-hand
                            // quantities in loadedBin.BinData keyed by the item's internal ID.
                            foreach (BinLookupItem binLookupItem in binLookupResponseMessage.BinLookupItems)
                            {
                                this.itemList.Add(new InventoryItem { InternalID = binLookupItem.InternalID, Name = binLookupItem.Name, Description = binLookupItem.Description, IsBinnedItem = true, IsLotItem = binLookupItem.IsLotItem, IsSerialItem = binLookupItem.IsSerialItem, AvailableUnitOfMeasures = binLookupItem.AvailableUnitOfMeasures, StockUnitOfMeasure = binLookupItem.StockUnitOfMeasure, CustomFields = binLookupItem.CustomFields });
                                this.BinLookupModels.Add(new BinLookupItemListViewModel { ItemName = binLookupItem.Name, ItemDescription = binLookupItem.Description, ItemCount = binLookupItem.ItemCount, StockUnitOfMeasure = binLookupItem.StockUnitOfMeasure });
                                this.loadedBin.BinData.Add(binLookupItem.InternalID, new BinData { QuantityAvailable = binLookupItem.QuantityAvailable, QuantityOnHand = binLookupItem.QuantityOnHand });
                            }
                        }
                        else
                        {
                            // The server answered with an error, and the response is passed to the
                            // dialog for its details.
                            await this.ShowErrorDialog("Bin Load Error", "Error loading bin data.", binLookupResponseMessage);
                        }
                    }
                    else
                    {
                        // A null response without an exception means the server sent nothing back,
                        // so the generic no-response alert is shown.
                        if (!taskError)
                        {
                            await this.ShowAlertDialog("Request Error", "No response received from server when loading bin data.", "OK");
                        }                        
                    }
                }
                else
                {
                    // On validation failure the status dialog is closed and the reason shown, then
                    // the entry is cleared and focus is requested on control 0 with hasFocus true,
                    // so the user can scan or type again.
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await this.ShowAlertDialog("Bin Validation Error", binValidationResult.message, "OK");
                    this.CurrentBin = string.Empty;
                    this.RaisePropertyChanged(nameof(this.CurrentBin));
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // The bin search is remembered only when the connection is closed, so
                // ServerReconnect can run BinLookup again once the connection returns.
                if (this.dataCommunicationService.ConnectionClosed)
                {
                    this.lastServerOperation = ServerOperation.BinSearch;
                }

                this.DisplayConnectionStatus();
            }

            // The settings button is refreshed on every path that reaches this point; it becomes
            // enabled only if the load above succeeded.
            this.SettingsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Navigates to the next workflow page.
        /// </summary>
        private async void NavigateToNextPage()
        {
            // Each checked row is matched to the first itemList entry with the same name, so rows
            // sharing a name resolve to the same item.
            List<InventoryItem> selectedItems = new List<InventoryItem>();

            foreach (BinLookupItemListViewModel item in this.BinLookupModels)
            {
                if (item.IsSelected)
                {
                    selectedItems.Add(this.itemList.FirstOrDefault(x => x.Name.Equals(item.ItemName)));
                }
            }

            // With nothing checked, no status dialog has been opened yet, so the alert can be
            // shown directly.
            if (selectedItems.Count == 0)
            {
                await this.ShowAlertDialog("Select Item(s)", "At least one item must be selected to be moved.", "OK");
                return;
            }

            // The status dialog stays open through inventory loading and the alternate lookup
            // request, and each exit below closes it.
            this.ShowDialog(nameof(StatusDialog), null);
            // LoadItemInventoryData returns the items it could load plus the matching locations;
            // an empty item list means none loaded and leads to the final else branch.
            List<InventoryItem> selectedInventoryItems;
            List<Location> customLocations;
            (selectedInventoryItems, customLocations) = await ApplicationCommon.LoadItemInventoryData(false, this.SelectedLocation, selectedItems, null, null, this.dataCommunicationService, this.pageDialogService, this.configurationService, this.loggingService);

            if (selectedInventoryItems.Count > 0)
            {
                NavigationParameters parameters = new NavigationParameters();
                // Move pages receive only the bin's name under "SelectedBin", unlike the settings
                // page, which receives the Bin object.
                parameters.Add("SelectedBin", this.loadedBin.BinName);

                // The location parameter is taken from the returned customLocations, by name in
                // group mode or by the working location's internal ID; FirstOrDefault yields null
                // when nothing matches.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    parameters.Add("SelectedLocation", customLocations.FirstOrDefault(x => x.LocationName.Equals(this.SelectedLocation)));
                }
                
                if (ApplicationCommon.WorkingLocation != null)
                {
                    parameters.Add("SelectedLocation", customLocations.FirstOrDefault(x => x.InternalID.Equals(ApplicationCommon.WorkingLocation.InternalID)));
                }

                // License plates are passed only when the last lookup returned at least one.
                if ((this.licensePlatesInBin != null) && (this.licensePlatesInBin.Count() > 0))
                {
                    parameters.Add("LicensePlates", this.licensePlatesInBin);
                }

                // The shared queue of pending inventory number validations is reset to empty
                // before a move workflow starts.
                MoveWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();

                // Several loaded items go to the multi-item move page after alternate lookup data
                // is fetched; exactly one goes straight to ItemMovePage.
                if (selectedInventoryItems.Count > 1)
                {
                    IEnumerable<AlternateLookup> alternateLookupsList;
                    // Internal IDs are de-duplicated so each item is requested once; for example,
                    // loaded items with IDs 5, 5 and 9 produce the request list [5, 9].
                    List<int> internalIDs = new List<int>();

                    foreach (InventoryItem item in selectedInventoryItems)
                    {
                        if (!internalIDs.Contains(item.InternalID))
                        {
                            internalIDs.Add(item.InternalID);
                        }
                    }

                    LoadAlternateLookupDataResponseMessage loadAlternateLookupDataResponse;
                    // An exception is logged and treated like a missing response, which leads to
                    // the no-response alert below.
                    try
                    {
                        loadAlternateLookupDataResponse = await this.dataCommunicationService.LoadAlternateLookupData(internalIDs);
                    }
                    catch (Exception ex)
                    {
                        this.loggingService.LogEvent("BinLookupPageViewModel.NavigateToNextPage", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message);
                        loadAlternateLookupDataResponse = null;
                    }

                    if (loadAlternateLookupDataResponse != null)
                    {
                        if (!loadAlternateLookupDataResponse.Error)
                        {
                            alternateLookupsList = loadAlternateLookupDataResponse.AlternateLookups;
                        }
                        else
                        {
                            // Both a server error and a missing response close the status dialog,
                            // show an alert and return without navigating.
                            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await this.ShowErrorDialog("Request Error", "Error loading alternate lookup data for items.", loadAlternateLookupDataResponse);
                            return;
                        }
                    }
                    else
                    {
                        this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await this.ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                        return;
                    }

                    // "SelectedItems" carries the items gathered from the checked rows.
                    parameters.Add("SelectedItems", selectedItems);

                    // Alternate lookups are added only when the server returned a list.
                    if (alternateLookupsList != null)
                    {
                        parameters.Add("AlternateLookupsList", alternateLookupsList);
                    }

                    // The status dialog is closed only after navigation has been awaited, on both
                    // the multi-item and single-item paths.
                    await this.NavigateToNewPage(nameof(MultiItemMovePage), parameters);
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                }
                else if (selectedInventoryItems.Count == 1)
                {
                    parameters.Add("SelectedItem", selectedInventoryItems.First());
                    await this.NavigateToNewPage(nameof(ItemMovePage), parameters);
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                }
            }
            else
            {
                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                await this.ShowAlertDialog("Inventory Data Load Error", "Unable to load inventory data for any of the selected items.", "OK");
            }
        }
        
        /// <summary>
        /// Displays the print page.
        /// </summary>
        private async void Print()
        {
            // Printing needs at least one loaded row; with no lookup or an empty bin the user is
            // told to look up a bin first.
            if (this.BinLookupModels.Count > 0)
            {
                NavigationParameters parameters = new NavigationParameters();

                List<MelnoVan.DataObjects.InventoryItemPrintData> inventoryItemPrintDataList = new List<MelnoVan.DataObjects.InventoryItemPrintData>();
                List<MelnoVan.DataObjects.BinPrintData> binPrintDataList = new List<MelnoVan.DataObjects.BinPrintData>();

                // The bin label's location uses the selected location name, otherwise the working
                // location name, the same fallback BinLookup uses.
                if (!string.IsNullOrWhiteSpace(this.SelectedLocation))
                {
                    binPrintDataList.Add(new MelnoVan.DataObjects.BinPrintData() { Name = this.loadedBin.BinName, Location = this.SelectedLocation });
                }
                else
                {
                    binPrintDataList.Add(new MelnoVan.DataObjects.BinPrintData() { Name = this.loadedBin.BinName, Location = ApplicationCommon.WorkingLocation.LocationName });                    
                }

                // Each row is paired with its itemList entry by name to supply the UPC and custom
                // fields, while name, description and quantity come from the row itself.
                foreach (BinLookupItemListViewModel listViewModel in this.BinLookupModels)
                {
                    InventoryItem foundInventoryItem = this.itemList.FirstOrDefault(x => x.Name.Equals(listViewModel.ItemName));
                    inventoryItemPrintDataList.Add(new MelnoVan.DataObjects.InventoryItemPrintData() { Name = listViewModel.ItemName, Description = listViewModel.ItemDescription, Quantity = listViewModel.ItemCount, UPC = foundInventoryItem.UPC, CustomFields = foundInventoryItem.CustomFields });
                }

                // Label choices come from the company lookup configuration, and the supported data
                // list limits the print page to item and bin labels.
                parameters.Add("AvailableLabels", this.configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels);
                parameters.Add("DefaultLabel", this.configurationService.CompanyConfiguration.LookupConfiguration.DefaultLabel);
                parameters.Add("SupportedPrintingData", new List<PrintingDataSupport>() { PrintingDataSupport.InventoryItem, PrintingDataSupport.Bin });
                parameters.Add("AvailableInventoryItemPrintData", inventoryItemPrintDataList);
                parameters.Add("AvailableBinPrintData", binPrintDataList);
                await this.NavigateToNewPage(nameof(PrintLabelPage), parameters);
            }
            else
            {
                await this.ShowAlertDialog("Lookup A Bin", "A valid bin must be looked up to print a label.", "OK");
            }
        }

        /// <summary>
        /// Barcode scanned.
        /// </summary>
        /// <param name="barcodeScanData">Barcode scan data.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Check if a dialog is currently shown.
            if (this.DialogShown || this.pageDialogShown)
            {
                // Scans are ignored while any dialog is shown, so a scan cannot start a lookup
                // underneath a status or alert dialog.
                return;
            }

            // Set source control ID.
            if (barcodeScanData.UseSourceControlID)
            {
                // The scan's source control is recorded only when the scan carries one; otherwise
                // the current focus value is kept.
                this.controlWithFocus = barcodeScanData.SourceControlID;
            }

            // The property change, focus request and lookup run on the main thread; focus is first
            // released from control 0, then the scanned text becomes the bin and is loaded.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                this.CurrentBin = barcodeScanData.BarcodeData;
                this.RaisePropertyChanged(nameof(this.CurrentBin));
                this.BinLookup();
            });
        }

        /// <summary>
        /// Called when a control receives/loses focus.
        /// </summary>
        /// <param name="eventData">Event data.</param>
        private void ControlFocused((int controlID, bool hasFocus) eventData)
        {
            if (eventData.hasFocus)
            {
                // Set the control that has focus.
                this.controlWithFocus = eventData.controlID;
            }
            else
            {
                // No control has focus.
                this.controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Called when user data entry for the control with the passed ID is complete.
        /// </summary>
        /// <param name="controlID">Control ID.</param>
        private void ControlEntryComplete(int controlID)
        {
            // Entry completion triggers a lookup only when SetControlFocus did not redirect focus,
            // that is, when a bin was entered; an empty bin sends focus back to control 0 instead.
            if (!this.SetControlFocus())
            {
                this.BinLookup();
            }
        }

        /// <summary>
        /// Sets the control focus.
        /// </summary>
        /// <returns>Bool indicating if focus was set.</returns>
        private bool SetControlFocus()
        {
            // Returns true only when the bin entry is blank and focus was requested on control 0;
            // a filled entry leaves focus where it is.
            bool settingFocus = false;

            if (string.IsNullOrWhiteSpace(this.CurrentBin))
            {
                // Set focus on bar code scanner button.
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                settingFocus = true;
            }

            return settingFocus;
        }

        /// <summary>
        /// Actions taken when the server is reconnected.
        /// </summary>
        private void ServerReconnect()
        {
            // Replays the operation remembered when the connection closed, then clears it so a
            // later reconnect does not repeat it; None matches no case and does nothing.
            switch (this.lastServerOperation)
            {
                case ServerOperation.BinSearch:
                    this.BinLookup();
                    this.lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.ItemLoad:
                    this.NavigateToNextPage();
                    this.lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Actions taken when a dialog is closed.
        /// </summary>
        /// <param name="result">Dialog result.</param>
        protected override void DialogClosed(IDialogResult result)
        {
            // Base handling runs first; results from a camera scan are then processed like a
            // hardware scan, and a null result is ignored.
            base.DialogClosed(result);

            // Check if this is returning from camera scan.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData = this.GetCameraScanResults(result);

                if (barcodeScanData != null)
                {
                    this.BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Occurs when the page navigates to this view model.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Check if needing to reload bin data.
            if (!string.IsNullOrWhiteSpace(this.CurrentBin))
            {
                // Bin data is reloaded only when a bin is already entered and the returning page
                // passed "ItemMoved", so the quantities shown reflect the move.
                if (parameters.ContainsKey("ItemMoved"))
                {
                    this.BinLookup();
                }
            }

            // Check if this is forward/back navigation.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Subscribe to events.
                if (!this.CameraScannerEnabled)
                {
                    // Hardware scan events are subscribed only when the camera scanner is
                    // disabled, since camera results arrive through DialogClosed instead; all
                    // tokens go into the shared ApplicationCommon queue.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(this.BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(this.ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(this.ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(this.ServerReconnect));
            }

            // After every navigation, focus moves to control 0 if no bin is entered.
            this.SetControlFocus();
        }
    }
}
