/*
 * Drives splitting items from an existing license plate onto a new one. Initialize groups the
 * selected plate's lines into rows keyed by item name and unit of measure. The user then gets a
 * new plate number, either generated locally or typed or scanned and checked with the server;
 * either path creates the new plate model, unlocks the item lists and may start workflow-driven
 * label printing. Choosing a row by tap or scan opens LicensePlateSplitItemPage with both plate
 * models, and returning rebuilds both lists from the operations stored on those models. Submit
 * turns the same operations into two item lists for the server.
 */
using MisaVio.Events;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.ViewModels
{
    public class LicensePlateSplitPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Starts true and turns false once the user agrees to set up a printer, so
        /// PrintLicensePlateNumber stops asking after that choice; answering No leaves it true and
        /// the question comes back on the next print attempt.
        /// </summary>
        private bool printerSetupPrompt;
        /// <summary>
        /// Set just before navigating to PrinterSetupPage; OnNavigatedTo sees it on the way back,
        /// clears it and calls PrintLicensePlateNumber again so the interrupted assignment print is
        /// retried.
        /// </summary>
        private bool licensePlateAssignment;
        /// <summary>
        /// Numeric ID of the page control that has focus, as reported through ControlFocused (-1
        /// when focus leaves) or replaced by the scanner's source control; BarcodeScanned uses it
        /// to decide whether a scan fills the plate number, the bin or looks up an item. Any value
        /// other than the two entry control IDs is handled as an item scan.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Bin type names handed to ValidateEnteredBin on every bin check; the list is fixed in the
        /// constructor.
        /// </summary>
        private string[] binTypesToExclude;
        /// <summary>
        /// Model of the plate being split, created in Initialize; its ExistingItemData holds the
        /// starting lines and its LicensePlateOperations list holds the quantities being taken off,
        /// which UpdateLicensePlateItemLists, NewLicensePlateItemSelected and
        /// SubmitLicensePlateSplit all read.
        /// </summary>
        private Models.LicensePlateModel existingLicensePlate;
        /// <summary>
        /// Model of the destination plate; it stays null until GenerateLicensePlateNumber or a
        /// successful ValidateLPNumber creates it, and the item lists are enabled at that same
        /// moment, so code that runs behind ItemListViewsEnabled can rely on it being set.
        /// </summary>
        private Models.LicensePlateModel newLicensePlate;
        /// <summary>
        /// Backing field for the existing-list selection; several paths write it directly instead
        /// of through the property so the setter's navigation does not fire.
        /// </summary>
        private Models.LicensePlateItemListViewModel selectedExistingLicensePlateItem;
        private Models.LicensePlateItemListViewModel selectedNewLicensePlateItem;
        /// <summary>
        /// Alternate lookups for all items, from the AlternateLookupsList parameter; stays null
        /// when the parameter is missing, which is why item scans filter it with a
        /// null-conditional.
        /// </summary>
        private IEnumerable<BrisaRex.DataObjects.AlternateLookup> allAlternateLookups;

        /// <summary>
        /// Sets the starting state: number entry and generate button available, bin entry enabled,
        /// item lists empty and disabled, and the commands wired. The location list is filled only
        /// when a working location group exists.
        /// </summary>
        public LicensePlateSplitPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
            Services.IConfigurationService configurationService, BrisaRex.Services.IDataCommunicationService dataCommunicationService, Services.ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            printerSetupPrompt = true;

            GenerateLicensePlateButtonVisible = true;
            NewLicensePlateNumberEnabled = true;
            NewLicensePlateBinEnabled = true;
            ExistingLicensePlateItems = new ObservableCollection<Models.LicensePlateItemListViewModel>();
            NewLicensePlateItems = new ObservableCollection<Models.LicensePlateItemListViewModel>();

            // Location choice only applies when working from a location group; otherwise
            // AvailableLocations stays null, SelectedLocation stays unset and later code falls
            // back to the single working location.
            if (Common.ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> availableLocations = new List<string>();
                foreach (BrisaRex.DataObjects.Location location in Common.ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    availableLocations.Add(location.LocationName);
                }
                AvailableLocations = availableLocations;

                // The default location is preselected only when it belongs to the current group,
                // so the preselected value is always one of the listed names.
                if (Common.ApplicationCommon.DefaultLocationGroupLocation != null && AvailableLocations.Contains(Common.ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                {
                    SelectedLocation = Common.ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                }
            }

            binTypesToExclude = new string[] { "Ignore" };

            ShowSettingsCommand = new DelegateCommand(ShowSettings);
            PrintCommand = new DelegateCommand(PrintLicensePlate);
            // Submit is enabled only while the new plate has at least one row; code that changes
            // NewLicensePlateItems must call RaiseCanExecuteChanged for the button state to
            // update.
            CommitCommand = new DelegateCommand(SubmitLicensePlateSplit, CanExecuteSubmit);
            CancelCommand = new DelegateCommand(Cancel);
            GenerateLicensePlateNumberCommand = new DelegateCommand(GenerateLicensePlateNumber);
        }

        public DelegateCommand ShowSettingsCommand { get; private set; }

        /// <summary>
        /// Set once in Initialize from the selected plate and compared in ValidateLPNumber so the
        /// new plate cannot reuse the same number.
        /// </summary>
        public string OriginalLicensePlateNumber { get; private set; }

        public string OrginalLicensePlateBin { get; private set; }

        /// <summary>
        /// Plain auto-property with no change notification, so each place in this class that
        /// assigns it raises PropertyChanged itself.
        /// </summary>
        public string NewLicensePlateNumber { get; set; }

        public bool NewLicensePlateNumberEnabled { get; private set; }

        public bool GenerateLicensePlateButtonVisible { get; private set; }

        public DelegateCommand GenerateLicensePlateNumberCommand { get; private set; }

        /// <summary>
        /// Sent with the split request; Initialize sets it from the company's
        /// DefaultIsPickableFlag, and the public setter lets the page change it.
        /// </summary>
        public bool IsPickable { get; set; }

        /// <summary>
        /// True whenever a working location group is set, which is also when the constructor fills
        /// AvailableLocations.
        /// </summary>
        public bool UsingWorkingLocationGroup
        {
            get
            {
                if (Common.ApplicationCommon.WorkingLocationGroup != null)
                {
                    return true;
                }
                return false;
            }
        }

        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// Chosen location name within the working location group; when set it overrides the
        /// working location for bin validation, item-scan lookup, printing and submission, and
        /// while a group is active submit and bin validation refuse to run without it.
        /// </summary>
        public string SelectedLocation { get; set; }

        /// <summary>
        /// Bin text typed or scanned for the new plate; it stays plain text until ValidateBin
        /// resolves it and stores the bin on newLicensePlate.CurrentBin.
        /// </summary>
        public string NewLicensePlateBin { get; set; }

        public bool NewLicensePlateBinEnabled { get; private set; }

        /// <summary>
        /// False until a new plate number is accepted; it gates the list refresh in OnNavigatedTo,
        /// which reads newLicensePlate.
        /// </summary>
        public bool ItemListViewsEnabled { get; private set; }

        /// <summary>
        /// One row per item name and unit of measure on the original plate; rows are built in
        /// Initialize and their quantities recalculated by UpdateLicensePlateItemLists.
        /// </summary>
        public ObservableCollection<Models.LicensePlateItemListViewModel> ExistingLicensePlateItems { get; private set; }

        /// <summary>
        /// Assigning a row opens the split page for it; assigning null only clears the backing
        /// field, so the list can be deselected without navigating.
        /// </summary>
        public Models.LicensePlateItemListViewModel SelectedExistingLicensePlateItem
        {
            get
            {
                return selectedExistingLicensePlateItem;
            }
            set
            {
                selectedExistingLicensePlateItem = value;

                if (selectedExistingLicensePlateItem != null)
                {
                    // Called without barcode data or an alternate lookup because the row was
                    // picked by hand; scans call the method directly with those values.
                    ExistingLicensePlateItemSelected(null, null);
                }
            }
        }

        /// <summary>
        /// Rows for the new plate, rebuilt from scratch from newLicensePlate's operations on every
        /// refresh; its count decides whether Submit is enabled.
        /// </summary>
        public ObservableCollection<Models.LicensePlateItemListViewModel> NewLicensePlateItems { get; private set; }

        /// <summary>
        /// Picking a row here offers to remove it rather than opening the split page.
        /// </summary>
        public Models.LicensePlateItemListViewModel SelectedNewLicensePlateItem
        {
            get
            {
                return selectedNewLicensePlateItem;
            }
            set
            {
                selectedNewLicensePlateItem = value;

                if (selectedNewLicensePlateItem != null)
                {
                    NewLicensePlateItemSelected();
                }
            }
        }

        public DelegateCommand PrintCommand { get; private set; }

        public DelegateCommand CommitCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        private bool CanExecuteSubmit()
        {
            if (NewLicensePlateItems.Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// async void because DelegateCommand takes a void-returning action; the navigation is
        /// still awaited inside.
        /// </summary>
        private async void ShowSettings()
        {
            await NavigateToNewPage("LicensePlateSettingsPage");
        }

        /// <summary>
        /// Collects every starting line on the original plate that belongs to the chosen row and
        /// passes them to LicensePlateSplitItemPage with both plate models. Lines with a unit of
        /// measure must match the row's item name and unit ID; lines without one match on name
        /// alone. Example: a row for item A in Each pulls in both of A's lot lines in Each but not
        /// A's line in Case. The row is read from selectedExistingLicensePlateItem, so callers set
        /// that field before calling.
        /// </summary>
        private async void ExistingLicensePlateItemSelected(DataObjects.ParsedBarcodeData parsedBarcodeData, BrisaRex.DataObjects.AlternateLookup alternateLookup)
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            List<BrisaRex.DataObjects.LicensePlateItemData> existingLicensePlateItemData = new List<BrisaRex.DataObjects.LicensePlateItemData>();
            foreach (BrisaRex.DataObjects.LicensePlateItemData itemData in existingLicensePlate.ExistingItemData)
            {
                if (itemData.SelectedUnitOfMeasure != null)
                {
                    if (itemData.Item.Name.Equals(selectedExistingLicensePlateItem.ItemName))
                    {
                        if (itemData.SelectedUnitOfMeasure.InternalID.Equals(selectedExistingLicensePlateItem.SelectedUnitOfMeasure.InternalID))
                        {
                            existingLicensePlateItemData.Add(itemData);
                        }
                    }
                }
                else
                {
                    if (itemData.Item.Name.Equals(selectedExistingLicensePlateItem.ItemName))
                    {
                        existingLicensePlateItemData.Add(itemData);
                    }
                }
            }

            navigationParameters.Add("ExistingLicensePlateItem", existingLicensePlateItemData);
            navigationParameters.Add("ExistingLicensePlate", existingLicensePlate);
            navigationParameters.Add("NewLicensePlate", newLicensePlate);
            // Optional keys are added only when a value exists; a hand-picked row sends neither.
            if (alternateLookup != null)
            {
                navigationParameters.Add("AlternateLookup", alternateLookup);
            }
            if (parsedBarcodeData != null)
            {
                navigationParameters.Add("ParsedBarcodeData", parsedBarcodeData);
            }
            await NavigateToNewPage("LicensePlateSplitItemPage", navigationParameters);
        }

        /// <summary>
        /// Offers a single Remove Item action for a new-plate row. Removing deletes every operation
        /// for that item (and unit, where the operation has one) from both plate models, so the
        /// original plate's row goes back to its starting quantity and the new plate loses the row.
        /// Example: operations of 3 and 2 Each for item A are removed from both lists and item A's
        /// original row shows its full quantity again.
        /// </summary>
        private async void NewLicensePlateItemSelected()
        {
            // Any result other than the exact Remove Item string falls to the else branch and
            // changes no data.
            string result = await ShowActionSheetDialog("Select Action", "Cancel", null, "Remove Item");
            if (result.Equals("Remove Item"))
            {
                // Walks backwards so RemoveAt does not shift entries not yet visited; an operation
                // with a unit is removed only when name and unit ID both match, one without a unit
                // on name alone.
                for (int x = existingLicensePlate.LicensePlateOperations.Count - 1; x > -1; x--)
                {
                    if (existingLicensePlate.LicensePlateOperations[x].SelectedUnitOfMeasure != null)
                    {
                        if (existingLicensePlate.LicensePlateOperations[x].ItemName.Equals(selectedNewLicensePlateItem.ItemName))
                        {
                            if (existingLicensePlate.LicensePlateOperations[x].SelectedUnitOfMeasure.InternalID.Equals(selectedNewLicensePlateItem.SelectedUnitOfMeasure.InternalID))
                            {
                                existingLicensePlate.LicensePlateOperations.RemoveAt(x);
                            }
                        }
                    }
                    else
                    {
                        if (existingLicensePlate.LicensePlateOperations[x].ItemName.Equals(selectedNewLicensePlateItem.ItemName))
                        {
                            existingLicensePlate.LicensePlateOperations.RemoveAt(x);
                        }
                    }
                }

                // Same matching rule applied to the new plate's own operation list.
                for (int x = newLicensePlate.LicensePlateOperations.Count - 1; x > -1; x--)
                {
                    if (newLicensePlate.LicensePlateOperations[x].SelectedUnitOfMeasure != null)
                    {
                        if (newLicensePlate.LicensePlateOperations[x].ItemName.Equals(selectedNewLicensePlateItem.ItemName))
                        {
                            if (newLicensePlate.LicensePlateOperations[x].SelectedUnitOfMeasure.InternalID.Equals(selectedNewLicensePlateItem.SelectedUnitOfMeasure.InternalID))
                            {
                                newLicensePlate.LicensePlateOperations.RemoveAt(x);
                            }
                        }
                    }
                    else
                    {
                        if (newLicensePlate.LicensePlateOperations[x].ItemName.Equals(selectedNewLicensePlateItem.ItemName))
                        {
                            newLicensePlate.LicensePlateOperations.RemoveAt(x);
                        }
                    }
                }

                // The row is removed and the lists recalculated; CanExecute is refreshed because
                // this may have been the last row, which disables Submit.
                NewLicensePlateItems.Remove(selectedNewLicensePlateItem);
                CommitCommand.RaiseCanExecuteChanged();
                UpdateLicensePlateItemLists();
            }
            else
            {
                // Clears the selection and notifies the view so the list shows nothing selected
                // and a later tap on the same row sets a new value.
                selectedNewLicensePlateItem = null;
                RaisePropertyChanged("SelectedNewLicensePlateItem");                
            }            
        }

        /// <summary>
        /// Creates a number locally instead of taking one from the user; unlike ValidateLPNumber
        /// this path does not ask the server whether the number already exists. It then locks
        /// number entry, hides the generate button, enables the lists, replaces newLicensePlate
        /// with a fresh model and starts workflow printing without awaiting it.
        /// </summary>
        private void GenerateLicensePlateNumber()
        {
            // Format is LP, the date as yyyyMMdd, a hyphen and the time as hhmmss, where hh is the
            // 12-hour clock; LP is followed by 15 characters.
            NewLicensePlateNumber = "LP" + DateTime.Now.ToString("yyyyMMdd-hhmmss");
            GenerateLicensePlateButtonVisible = false;
            NewLicensePlateNumberEnabled = false;
            ItemListViewsEnabled = true;
            newLicensePlate = new Models.LicensePlateModel();
            newLicensePlate.LicensePlateNumber = NewLicensePlateNumber;

            RaisePropertyChanged("NewLicensePlateNumber");
            RaisePropertyChanged("NewLicensePlateNumberEnabled");
            RaisePropertyChanged("GenerateLicensePlateButtonVisible");
            RaisePropertyChanged("ItemListViewsEnabled");

            // Records a generation event tagged with the Split sub-workflow.
            Common.ApplicationCommon.LogAppCenterEvent("LicensePlateNumberGeneration", new Dictionary<string, string> { { "SubWorkflow", "Split" } });

            //Print the license plate being generated
            PrintLicensePlateNumber();
        }

        /// <summary>
        /// Builds the request from two lists and submits it. splitItems gets one entry per starting
        /// line on the original plate, carrying that line's quantity minus the first matching
        /// operation on the original plate, so it describes what stays behind; retainedItems gets
        /// one entry per operation on the new plate. The request also carries both plate numbers,
        /// the resolved location, the validated bin and IsPickable. On success the page returns to
        /// the navigation root; failures show a dialog and keep the session open.
        /// </summary>
        private async void SubmitLicensePlateSplit()
        {
            bool taskError = false;
            BrisaRex.ResponseMessageObjects.ResponseMessage processLicensePlateSplitResponseMessage = null;
            BrisaRex.DataObjects.LicensePlateItemData licensePlateItemData;
            Models.LicensePlateOperationModel matchingLicensePlateOperation;
            BrisaRex.DataObjects.Location location = null;
            List<BrisaRex.DataObjects.LicensePlateItemData> splitItems = new List<BrisaRex.DataObjects.LicensePlateItemData>();
            List<BrisaRex.DataObjects.LicensePlateItemData> retainedItems = new List<BrisaRex.DataObjects.LicensePlateItemData>();

            if (Common.ApplicationCommon.WorkingLocation != null)
            {
                location = Common.ApplicationCommon.WorkingLocation;
            }

            // Only used as the InBin value of the completion event; it records whether ValidateBin
            // stored a bin on the new plate.
            string binned;
            if (newLicensePlate.CurrentBin != null)
            {
                binned = "true";
            }
            else
            {
                binned = "false";
            }

            // With a location group the picked location replaces the working location, and a
            // missing pick stops submission with an alert; a pick that matches no location, or no
            // location at all, ends the method without a message.
            if (Common.ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Validation Error", "You must select a location for the new license plate that will hold the split items.", "OK");
                    return;
                }
                // Matches the location by exact name; a name not in the group yields null and ends
                // the method just below.
                location = Common.ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            if (location == null)
            {
                return;
            }

            // When no request can be sent only the connection status is shown and nothing is
            // built.
            if (CanSendNetworkRequest())
            {
                foreach (BrisaRex.DataObjects.LicensePlateItemData startingItemData in existingLicensePlate.ExistingItemData)
                {
                    // Copies the line into a new object so the subtraction below leaves
                    // ExistingItemData untouched for the list refresh and any later submit
                    // attempt.
                    licensePlateItemData = new BrisaRex.DataObjects.LicensePlateItemData();
                    licensePlateItemData.Bin = startingItemData.Bin;
                    licensePlateItemData.BinInternalID = startingItemData.BinInternalID;
                    licensePlateItemData.InventoryNumberInternalID = startingItemData.InventoryNumberInternalID;
                    licensePlateItemData.InventoryStatus = startingItemData.InventoryStatus;
                    licensePlateItemData.Item = startingItemData.Item;
                    licensePlateItemData.InventoryNumberInternalID = startingItemData.InventoryNumberInternalID;
                    licensePlateItemData.Quantity = startingItemData.Quantity;
                    licensePlateItemData.SelectedUnitOfMeasure = startingItemData.SelectedUnitOfMeasure;

                    // Chooses how strictly to match an operation to this line: lot lines match on
                    // name and lot plus status and unit when the line has them, serial lines on
                    // name and serial, other lines on name plus status and unit when present.
                    if (!string.IsNullOrWhiteSpace(startingItemData.LotNumber))
                    {
                        //If lot then check for unit of measure and unit status and adjust quantity accordingly
                        if (startingItemData.SelectedUnitOfMeasure != null)
                        {
                            //If lot and unit of measure then check for unit status and adjust quantity accordingly
                            if (startingItemData.InventoryStatus != null)
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.LotNumber.Equals(startingItemData.LotNumber) &&
                                    x.SelectedStatus.InternalID == startingItemData.InventoryStatus.InternalID && x.SelectedUnitOfMeasure.InternalID == startingItemData.SelectedUnitOfMeasure.InternalID);
                            }
                            else
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.LotNumber.Equals(startingItemData.LotNumber) &&
                                    x.SelectedUnitOfMeasure.InternalID == startingItemData.SelectedUnitOfMeasure.InternalID);
                            }
                        }
                        else
                        {
                            //If lot then check for unit status and adjust quantity accordingly
                            if (startingItemData.InventoryStatus != null)
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.LotNumber.Equals(startingItemData.LotNumber) &&
                                    x.SelectedStatus.InternalID == startingItemData.InventoryStatus.InternalID);
                            }
                            else
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.LotNumber.Equals(startingItemData.LotNumber));
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(startingItemData.SerialNumber))
                    {
                        //If serial then adjust for change in serial
                        matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.SerialNumber.Equals(startingItemData.SerialNumber));
                    }
                    else
                    {
                        //No lot or serial number to deal with so check for unit of measure and unit status and adjust quantity accordingly
                        if (startingItemData.SelectedUnitOfMeasure != null)
                        {
                            //Check for unit of measure and unit status
                            if (startingItemData.InventoryStatus != null)
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.SelectedStatus.InternalID == startingItemData.InventoryStatus.InternalID &&
                                    x.SelectedUnitOfMeasure.InternalID == startingItemData.SelectedUnitOfMeasure.InternalID);
                            }
                            else
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.SelectedUnitOfMeasure.InternalID == startingItemData.SelectedUnitOfMeasure.InternalID);
                            }
                        }
                        else
                        {
                            //Just check for unit status                            
                            if (startingItemData.InventoryStatus != null)
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name) && x.SelectedStatus.InternalID == startingItemData.InventoryStatus.InternalID);
                            }
                            else
                            {
                                matchingLicensePlateOperation = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(startingItemData.Item.Name));
                            }
                        }
                    }

                    // Only the first matching operation is subtracted. Example: a line of 10 with
                    // a matching operation of 4 is sent as 6; with no match the full 10 is sent.
                    if (matchingLicensePlateOperation != null)
                    {
                        licensePlateItemData.Quantity = licensePlateItemData.Quantity - matchingLicensePlateOperation.Quantity;
                    }

                    splitItems.Add(licensePlateItemData);
                }

                // Lines reduced to zero or below are dropped, walking backwards so removal does
                // not skip entries.
                for (int x = splitItems.Count - 1; x > -1; x--)
                {
                    if (splitItems[x].Quantity <= 0)
                    {
                        splitItems.RemoveAt(x);
                    }
                }

                // An empty list means nothing would remain on the original plate, which the alert
                // forbids, so submission stops here.
                if (splitItems.Count == 0)
                {
                    await ShowAlertDialog("Invalid Split", "You cannot split all items from the orginal license plate. At least one item must remain on the orginal license plate to submit the split.", "OK");
                    return;
                }

                // Each new-plate operation becomes one line: bin and item come from the original
                // line with the same name (and unit when the operation has one), while quantity,
                // status, unit and inventory number come from the operation. The code expects such
                // an original line to exist for every operation.
                foreach (Models.LicensePlateOperationModel newLicensePlateOperation in newLicensePlate.LicensePlateOperations)
                {
                    BrisaRex.DataObjects.LicensePlateItemData itemData;
                    if (newLicensePlateOperation.SelectedUnitOfMeasure != null)
                    {
                        itemData = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.Item.Name.Equals(newLicensePlateOperation.ItemName) && x.SelectedUnitOfMeasure.InternalID.Equals(newLicensePlateOperation.SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        itemData = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.Item.Name.Equals(newLicensePlateOperation.ItemName));
                    }

                    licensePlateItemData = new BrisaRex.DataObjects.LicensePlateItemData();
                    licensePlateItemData.Bin = itemData.Bin;
                    licensePlateItemData.BinInternalID = itemData.BinInternalID;
                    licensePlateItemData.InventoryNumberInternalID = newLicensePlateOperation.InventoryNumberInternalId;
                    licensePlateItemData.InventoryStatus = newLicensePlateOperation.SelectedStatus;
                    licensePlateItemData.Item = itemData.Item;
                    licensePlateItemData.Quantity = newLicensePlateOperation.Quantity;
                    licensePlateItemData.SelectedUnitOfMeasure = newLicensePlateOperation.SelectedUnitOfMeasure;

                    retainedItems.Add(licensePlateItemData);
                }

                //Async network call to process the split
                ShowDialog("StatusDialog");
                // The status dialog and its message appear before the request starts and stay up
                // until CloseStatusDialogEvent is published after the await.
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                {
                    Message = "Splitting the selected items from license plate " + existingLicensePlate.LicensePlateNumber + " onto license plate " + NewLicensePlateNumber
                });
                // Arguments in order: original number and internal ID, new number, resolved
                // location, validated bin (null when none was stored), IsPickable, the lines
                // staying behind and the new plate's lines.
                Task<BrisaRex.ResponseMessageObjects.ResponseMessage> task = dataCommunicationService.SubmitLicensePlateSplitAsync(existingLicensePlate.LicensePlateNumber,
                    existingLicensePlate.LicensePlateInternalID, newLicensePlate.LicensePlateNumber, location, newLicensePlate.CurrentBin, IsPickable, splitItems, retainedItems);

                // A thrown request is logged with both the caught message and the task's own
                // exception, and taskError then keeps the later No response alert from appearing
                // as well.
                try
                {
                    processLicensePlateSplitResponseMessage = await task;
                }
                catch(Exception ex)
                {
                    loggingService.LogEvent(nameof(LicensePlateSplitPageViewModel) + "." + nameof(SubmitLicensePlateSplit), "Exception occured during task execution of sending license plate split. caught exception: " + ex.Message + 
                        " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    processLicensePlateSplitResponseMessage = null;
                }
                

                // Published after the await on every path, whether the request succeeded, returned
                // an error or threw, so the status dialog is closed before any result dialog.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (processLicensePlateSplitResponseMessage != null)
                {
                    if (processLicensePlateSplitResponseMessage.Error == false)
                    {
                        // Duration is measured from SessionStartTime, set in Initialize, and
                        // formatted as hours:minutes:seconds; for example 75 minutes 5 seconds
                        // becomes 01:15:05.
                        Common.ApplicationCommon.LogAppCenterEvent("LicensePlateSplitSessionResults", new Dictionary<string, string> { { "Completed", "true" }, { "Duration", DateTime.Now.Subtract(Common.ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") }, { "InBin", binned } });
                        await ShowAlertDialog("License Plate Split", "Items from license plate " + existingLicensePlate.LicensePlateNumber + " have been split to license plate " + NewLicensePlateNumber + ".", "OK");
                        // Completion goes to the navigation root rather than to the previous page.
                        await NavigateToRoot();
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred submitting license plate split request.", 
                            processLicensePlateSplitResponseMessage);
                    }
                }
                else
                {
                    //server could be down
                    if (taskError == false)
                    {
                        // Only a null response without an exception gets this alert; an exception
                        // was already logged above.
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    }
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Asks for confirmation and, on Yes, goes back one page; nothing is sent to the server.
        /// </summary>
        private async void Cancel()
        {
            if (await ShowAlertDialog("Discard Split", "Do you want to discard your current session and return to the license plate status page?", "Yes", "No") == true)
            {
                await NavigateToPreviousPage();
            }
        }

        /// <summary>
        /// Opens PrintLabelPage with two printable entries, the original plate first and the new
        /// plate second, plus the company's available and default labels. The new plate's location
        /// is the picked location when there is one, otherwise the working location's name; the
        /// original plate keeps its own current location. Bins use ?. so an unassigned bin is
        /// passed as null. It reads newLicensePlate, so it expects a new number to have been
        /// accepted.
        /// </summary>
        private async void PrintLicensePlate()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            MelnoVan.DataObjects.LicensePlatePrintData printData;
            List<MelnoVan.DataObjects.LicensePlatePrintData> availableItems = new List<MelnoVan.DataObjects.LicensePlatePrintData>();

            //Existing License Plate
            printData = new MelnoVan.DataObjects.LicensePlatePrintData();
            printData.LicensePlateNumber = existingLicensePlate.LicensePlateNumber;
            printData.Location = existingLicensePlate.CurrentLocation;
            printData.Bin = existingLicensePlate.CurrentBin?.BinName;
            availableItems.Add(printData);

            //New License Plate
            printData = new MelnoVan.DataObjects.LicensePlatePrintData();
            printData.LicensePlateNumber = newLicensePlate.LicensePlateNumber;
            printData.Bin = newLicensePlate.CurrentBin?.BinName;
            if (!string.IsNullOrWhiteSpace(SelectedLocation))
            {
                printData.Location = SelectedLocation;
            }
            else
            {
                printData.Location = Common.ApplicationCommon.WorkingLocation.LocationName;
            }
            availableItems.Add(printData);

            navigationParameters.Add("AvailableLabels", configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels);
            navigationParameters.Add("DefaultLabel", configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultLabel);
            // Limits the print page to license plate data.
            navigationParameters.Add("SupportedPrintingData", new List<Common.ApplicationCommon.PrintingDataSupport> { Common.ApplicationCommon.PrintingDataSupport.LicensePlate } );
            navigationParameters.Add("AvailableLicensePlatePrintData", availableItems);

            await NavigateToNewPage("PrintLabelPage", navigationParameters);
        }

        /// <summary>
        /// Prints the new plate's label automatically when workflow printing is set up for it. The
        /// LicensePlate workflow setting must exist and be enabled; a user with no selected printer
        /// may be sent to PrinterSetupPage, which ends this call; otherwise the configured option
        /// is looked up by name, must be tied to the License Plate Number Assignment event, and its
        /// label must resolve to a template. Any unmet condition ends the call with nothing
        /// printed.
        /// </summary>
        private async void PrintLicensePlateNumber()
        {
            //Workflow driven printing
            DataObjects.WorkflowPrintingSettings workflowPrintingSettings;
            // Workflow printing settings are keyed by workflow name; without a LicensePlate entry
            // there is no automatic print.
            if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("LicensePlate", out workflowPrintingSettings))
            {
                if (workflowPrintingSettings.WorkflowPrintingEnabled == true)
                {
                    // Declining the prompt falls through to the next check, which also fails for a
                    // user without a printer, so nothing prints; accepting marks the print for a
                    // retry in OnNavigatedTo.
                    if (configurationService.AppSettings.UserSelectedPrinters.ContainsKey(Common.ApplicationCommon.CurrentUser) == false)
                    {
                        if (printerSetupPrompt == true)
                        {
                            bool answer = await ShowAlertDialog("Setup Printer", "Workflow printing options are available for the license plate " +
                                "workflow and no printer is setup. Do you want to setup a printer?", "Yes", "No");
                            if (answer == true)
                            {
                                printerSetupPrompt = false;
                                licensePlateAssignment = true;
                                await NavigateToNewPage("PrinterSetupPage", null);
                                return;
                            }
                        }
                    }

                    if (configurationService.AppSettings.UserSelectedPrinters.ContainsKey(Common.ApplicationCommon.CurrentUser) == true)
                    {
                        // The option is found by the name stored in the workflow settings, and the
                        // first option with that name is used.
                        BrisaRex.DataObjects.WorkflowPrintingOption workflowPrintingOption = configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(workflowPrintingSettings.WorkflowOptionToPrint));
                        if (workflowPrintingOption != null)
                        {
                            if (workflowPrintingOption.WorkflowEvent.Equals("License Plate Number Assignment"))
                            {
                                BrisaRex.DataObjects.LabelTemplate labelTemplate;
                                if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(workflowPrintingOption.Label,
                                    out labelTemplate))
                                {
                                    // The bin is whatever NewLicensePlateBin text exists when the
                                    // number is accepted and may be empty.
                                    MelnoVan.DataObjects.LicensePlatePrintData licensePlatePrintData = new MelnoVan.DataObjects.LicensePlatePrintData
                                    {
                                        LicensePlateNumber = NewLicensePlateNumber,
                                        Bin = NewLicensePlateBin
                                    };

                                    if (!string.IsNullOrWhiteSpace(SelectedLocation))
                                    {
                                        licensePlatePrintData.Location = SelectedLocation;
                                    }
                                    else
                                    {
                                        licensePlatePrintData.Location = Common.ApplicationCommon.WorkingLocation.LocationName;
                                    }

                                    DataObjects.WorkflowDrivenPrintData newWorkflowDrivenPrintData = new DataObjects.WorkflowDrivenPrintData
                                    {
                                        LicensePlateData = licensePlatePrintData,
                                        PrintOption = workflowPrintingOption,
                                        Template = labelTemplate
                                    };

                                    // Hands the data to the base class in a fixed order: register
                                    // the event data, set the two base flags, await the user data
                                    // for the first queued entry, then execute the print.
                                    CreateWorkflowDrivenPrintEventData(newWorkflowDrivenPrintData);
                                    navigateToRootPage = false;
                                    processingWorkflowDrivenPrintData = true;
                                    await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());
                                    ExecuteWorkflowDrivenPrint();

                                    // Builds one telemetry property per template tag: the tag's
                                    // values joined with ", " and the trailing separator cut off,
                                    // or the tag key itself when it has no values. Example: values
                                    // A and B build "A, B, " and the Substring trims it to "A, B".
                                    string formList = "";
                                    Dictionary<string, string> properties = new Dictionary<string, string>();
                                    foreach (KeyValuePair<string, List<string>> formData in labelTemplate.GetTemplateTags(labelTemplate.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields))
                                    {
                                        formList = "";
                                        if (formData.Value.Count > 0)
                                        {
                                            foreach (string form in formData.Value)
                                            {
                                                formList = formList + form + ", ";
                                            }
                                            formList = formList.Substring(0, formList.Length - 2);
                                        }
                                        else
                                        {
                                            formList = formData.Key;
                                        }
                                        properties.Add(formData.Key, formList);
                                    }
                                    // Fixed properties mark the workflow and that the print was
                                    // workflow driven.
                                    properties.Add("Workflow", "License Plate");
                                    properties.Add("PrintTrigger", "Workflow Driven");
                                    Common.ApplicationCommon.LogAppCenterEvent("PrintedLabelTemplateTags", properties);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for every scan, from the hardware scanner event or the camera dialog. Scans
        /// are dropped while any dialog is shown. A scan that maps to an action button runs Submit
        /// (only when allowed) or Cancel and stops; otherwise the scan is routed by the focused
        /// control on the main thread, filling the new plate number or bin, or else looking up an
        /// item on the original plate and opening it for splitting.
        /// </summary>
        private void BarcodeScanned(DataObjects.BarcodeScanData barcodeScanData)
        {
            if (DialogShown == true || pageDialogShown == true)
            {
                return;
            }

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out var actionButtonName) == true)
            {
                switch (actionButtonName)
                {
                    case "Submit":
                        {
                            // A Submit barcode is honoured only when CanExecute allows it,
                            // matching the button's enabled state.
                            if (CommitCommand.CanExecute() == true)
                            {
                                SubmitLicensePlateSplit();
                            }
                            break;
                        }
                    case "Cancel":
                        {
                            Cancel();
                            break;
                        }
                }

                return;
            }

            // The scanner can name the control it was aimed at, which then replaces the tracked
            // focus.
            if (barcodeScanData.UseSourceControlID == true)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // The routing runs on the main thread because it raises property changes and shows
            // dialogs.
            Device.BeginInvokeOnMainThread(async () =>
            {
                switch (controlWithFocus)
                {
                    case (int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl:
                        {
                            // Multi-part barcodes are ignored in the number and bin fields; only
                            // plain barcode text fills them.
                            if (barcodeScanData.MultiPartData == null)
                            {
                                // Publishes a focus request with false for the number entry before
                                // filling it, then validates the scanned number right away as if
                                // typing had been completed.
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, false));
                                NewLicensePlateNumber = barcodeScanData.BarcodeData;
                                RaisePropertyChanged("NewLicensePlateNumber");
                                ValidateLPNumber();
                            }
                            break;
                        }
                    case (int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl:
                        {
                            if (barcodeScanData.MultiPartData == null)
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl, false));
                                NewLicensePlateBin = barcodeScanData.BarcodeData;
                                RaisePropertyChanged("NewLicensePlateBin");
                                ValidateBin();
                            }
                            break;
                        }
                    default:
                        {
                            string itemId;
                            List<BrisaRex.DataObjects.LicensePlateItemData> itemModels;
                            List<BrisaRex.DataObjects.AlternateLookup> alternateLookups;
                            int locationID = 0;
                            BrisaRex.DataObjects.AlternateLookup lookup = null;
                            BrisaRex.DataObjects.LicensePlateItemData item = null;
                            int listViewCount = 0;

                            if (barcodeScanData.MultiPartData != null)
                            {
                                itemId = barcodeScanData.MultiPartData.ItemIdentifier;
                            }
                            else
                            {
                                itemId = barcodeScanData.BarcodeData;
                            }

                            // A multi-part barcode is used only when it carries an item
                            // identifier; a plain barcode is always tried.
                            if (barcodeScanData.MultiPartData == null || !string.IsNullOrWhiteSpace(itemId))
                            {
                                // The location ID starts from the working location and is replaced
                                // by the picked group location when one is picked and found; with
                                // neither it stays 0 and the scan does nothing.
                                itemModels = new List<BrisaRex.DataObjects.LicensePlateItemData>();
                                alternateLookups = new List<BrisaRex.DataObjects.AlternateLookup>();

                                //Find the location id
                                if (Common.ApplicationCommon.WorkingLocation != null)
                                {
                                    locationID = Common.ApplicationCommon.WorkingLocation.InternalID;
                                }
                                if (Common.ApplicationCommon.WorkingLocationGroup != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(SelectedLocation))
                                    {
                                        var location = Common.ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                                        if (location != null)
                                        {
                                            locationID = location.InternalID;
                                        }
                                    }
                                }

                                // Every starting line is tested against the scanned identifier
                                // using only that item's alternate lookups; a plate holding the
                                // same item on several lines, such as two lots, adds each of them,
                                // and each match that came through an alternate lookup also adds
                                // that lookup.
                                if (locationID > 0)
                                {
                                    //Build a list of line items that match the scanned barcode
                                    foreach (BrisaRex.DataObjects.LicensePlateItemData itemData in existingLicensePlate.ExistingItemData)
                                    {
                                        {
                                            if (Common.ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, locationID, itemData.Item, allAlternateLookups?.Where(x => x.ItemID == itemData.Item.InternalID), out lookup))
                                            {
                                                itemModels.Add(itemData);
                                                if (lookup != null)
                                                {
                                                    alternateLookups.Add(lookup);
                                                }
                                            }
                                        }
                                    }

                                    // Narrows the matches to one item. With several
                                    // alternate-lookup hits the user picks by item name; names are
                                    // deduplicated so two lots of one item show one button, and
                                    // the first lookup per name is kept. With exactly one hit the
                                    // matches are cut to that lookup's item. With no hits the
                                    // first direct match is used.
                                    if (itemModels.Count > 0)
                                    {
                                        //Build a list of alternate lookups for items that matched the scanned barcode
                                        if (alternateLookups.Count > 0)
                                        {
                                            if (alternateLookups.Count > 1)
                                            {
                                                //More than one item matched the barcode as an alternate lookup so ask user which one to select
                                                string selection = "";
                                                Dictionary<string, BrisaRex.DataObjects.AlternateLookup> buttonToItemMap = new Dictionary<string, BrisaRex.DataObjects.AlternateLookup>();
                                                foreach (BrisaRex.DataObjects.AlternateLookup alternateLookup in alternateLookups)
                                                {
                                                    if (!buttonToItemMap.ContainsKey(itemModels.FirstOrDefault(x => x.Item.InternalID == alternateLookup.ItemID).Item.Name))
                                                    {
                                                        buttonToItemMap.Add(itemModels.FirstOrDefault(x => x.Item.InternalID == alternateLookup.ItemID).Item.Name, alternateLookup);
                                                    }
                                                }
                                                selection = await ShowActionSheetDialog("Select Item", "Cancel", null, buttonToItemMap.Keys.ToArray());
                                                // A dismissed sheet or any text that is not a button
                                                // name leaves item null, so the scan ends without
                                                // navigation.
                                                if (buttonToItemMap.TryGetValue(selection, out lookup))
                                                {
                                                    itemModels.RemoveAll(x => x.Item.Name != selection);
                                                    item = itemModels.FirstOrDefault(x => x.Item.Name.Equals(selection));
                                                }
                                            }
                                            else
                                            {
                                                //Only one item matched the barcode as an alternate lookup so remove the rest
                                                itemModels.RemoveAll(x => x.Item.InternalID != alternateLookups.First().ItemID);
                                                item = itemModels.FirstOrDefault(x => x.Item.InternalID == alternateLookups.First().ItemID);
                                            }
                                        }
                                        else
                                        {
                                            item = itemModels.FirstOrDefault();
                                        }

                                        // The lookup passed on is chosen again below as the first
                                        // hit whose LookupName equals the scanned text, replacing
                                        // any lookup picked above; it is null when no alternate
                                        // lookup matched at all.
                                        if (item != null)
                                        {
                                            //Look for alternate lookup that matches the scanned barcode
                                            lookup = alternateLookups.FirstOrDefault(x => x.LookupName.Equals(itemId));

                                            //How many times does the selected item name show up in the list view you're working with
                                            foreach (Models.LicensePlateItemListViewModel existingListViewItem in ExistingLicensePlateItems)
                                            {
                                                if (existingListViewItem.ItemName.Equals(item.Item.Name))
                                                {
                                                    listViewCount++;
                                                }
                                            }

                                            // Rows are per item and unit, so one item can appear
                                            // on several rows; then the user picks the row,
                                            // otherwise the single row is selected directly. An
                                            // item with no row does nothing.
                                            if (listViewCount > 1)
                                            {
                                                // The prompt writes the chosen row into
                                                // selectedExistingLicensePlateItem before this
                                                // navigation reads it.
                                                bool answer = await PromptForItemToSplit(item.Item.Name);
                                                if (answer == true)
                                                {
                                                    ExistingLicensePlateItemSelected(barcodeScanData.MultiPartData, lookup);
                                                }
                                            }
                                            else if (listViewCount == 1)
                                            {
                                                foreach (Models.LicensePlateItemListViewModel listViewItem in ExistingLicensePlateItems)
                                                {
                                                    if (listViewItem.ItemName.Equals(item.Item.Name))
                                                    {
                                                        // Sets the backing field rather than the property so
                                                        // the setter does not navigate a second time without
                                                        // the scan data.
                                                        selectedExistingLicensePlateItem = listViewItem;
                                                        ExistingLicensePlateItemSelected(barcodeScanData.MultiPartData, lookup);
                                                        break;
                                                    }
                                                }                                                
                                            }                                            
                                        }
                                    }
                                }
                            }

                            break;
                        }
                }
            });
        }

        /// <summary>
        /// Shows one button per row of the named item, labelled with the name and, when present,
        /// the unit name on a second line, and stores the chosen row in
        /// selectedExistingLicensePlateItem. Returns false on Cancel; for any other text not among
        /// the buttons TryGetValue also returns false and sets the field to null.
        /// </summary>
        private async Task<bool> PromptForItemToSplit(string itemName)
        {
            string selection;
            List<string> buttons = new List<string>();
            Dictionary<string, Models.LicensePlateItemListViewModel> buttonToItemMap = new Dictionary<string, Models.LicensePlateItemListViewModel>();

            foreach (Models.LicensePlateItemListViewModel existingListViewItem in ExistingLicensePlateItems)
            {
                if (existingListViewItem.ItemName.Equals(itemName))
                {
                    string buttonText = existingListViewItem.ItemName;
                    if (!string.IsNullOrWhiteSpace(existingListViewItem.SelectedUnitOfMeasure?.UnitName))
                    {
                        buttonText = buttonText + Environment.NewLine + " Unit Of Measure: " + existingListViewItem.SelectedUnitOfMeasure.UnitName;
                    }
                    buttons.Add(buttonText);
                    buttonToItemMap.Add(buttonText, existingListViewItem);
                }
            }

            selection = await ShowActionSheetDialog("Select Item", "Cancel", null, buttons.ToArray());

            if (selection.Equals("Cancel"))
            {
                return false;
            }
            
            return buttonToItemMap.TryGetValue(selection, out selectedExistingLicensePlateItem);            
        }

        /// <summary>
        /// The payload is (control ID, has focus); a focus loss records -1 rather than keeping the
        /// last control.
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
        /// Called when the user finishes entry in a control. The number is always validated, so an
        /// empty number produces the required-number alert; the bin is validated only when some
        /// text was entered.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (controlID == (int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl)
            {
                ValidateLPNumber();
            }
            else if (controlID == (int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl)
            {
                if (!string.IsNullOrWhiteSpace(NewLicensePlateBin))
                {
                    ValidateBin();
                }
            }
        }

        /// <summary>
        /// Resolves the location the same way as submission, then asks the base ValidateEnteredBin
        /// to check the typed bin there with binTypesToExclude. A returned bin is stored on
        /// newLicensePlate and locks bin entry; otherwise the returned message is shown, the text
        /// cleared and focus sent back to the bin entry. It writes to newLicensePlate, so it
        /// expects a new plate number to have been accepted.
        /// </summary>
        private async void ValidateBin()
        {
            BrisaRex.DataObjects.Location location = null;
            if (Common.ApplicationCommon.WorkingLocation != null)
            {
                location = Common.ApplicationCommon.WorkingLocation;
            }

            if (Common.ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Validation Error", "You must select a location for this license plate.", "OK");
                    return;
                }
                location = Common.ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            if (location == null)
            {
                return;
            }

            if (CanSendNetworkRequest())
            {
                (BrisaRex.DataObjects.Location, BrisaRex.DataObjects.Bin, string, BrisaRex.ResponseMessageObjects.ValidateBinResponseMessage) validationResponse = (null, null, "", null);
                validationResponse = await ValidateEnteredBin(NewLicensePlateBin, false, location.LocationName, true, binTypesToExclude);
                // The bin in the second tuple slot decides success; the third slot carries the
                // message shown on failure.
                if (validationResponse.Item2 != null)
                {
                    newLicensePlate.CurrentBin = validationResponse.Item2;
                    NewLicensePlateBinEnabled = false;
                    RaisePropertyChanged("NewLicensePlateBinEnabled");
                }
                else
                {
                    await ShowAlertDialog("Bin Validation Error", validationResponse.Item3, "OK");
                    NewLicensePlateBin = "";
                    RaisePropertyChanged("NewLicensePlateBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl, true));
                }
            }
            else
            {
                DisplayConnectionStatus("Failed to validate bin");
            }
        }        

        /// <summary>
        /// Checks a typed or scanned number in order: not blank, not the original plate's number,
        /// and not already known to the server. Each failure clears the number and refocuses its
        /// entry. On acceptance a new plate model replaces any earlier one, number entry and the
        /// generate button are locked away, the lists are enabled and workflow printing is started.
        /// </summary>
        private async void ValidateLPNumber()
        {
            bool taskError = false;
            if (string.IsNullOrWhiteSpace(NewLicensePlateNumber))
            {
                await ShowAlertDialog("Validation Error", "New license plate number required.", "OK");
                NewLicensePlateNumber = "";
                RaisePropertyChanged("NewLicensePlateNumber");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                return;
            }

            // The comparison is an exact, case-sensitive string match, so numbers differing only
            // in case pass this check.
            if (OriginalLicensePlateNumber == NewLicensePlateNumber)
            {
                await ShowAlertDialog("Validation Error", "New license plate number to hold items split from the existing license plate cannot be the same as the existing license plate number.", "OK");
                NewLicensePlateNumber = "";
                RaisePropertyChanged("NewLicensePlateNumber");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                return;
            }

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog");
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                {
                    Message = "Validating license plate doesn't already exist"
                });
                Task<BrisaRex.ResponseMessageObjects.LicensePlateValidateResponseMessage> task = dataCommunicationService.LicensePlateValidateAsync(NewLicensePlateNumber);

                BrisaRex.ResponseMessageObjects.LicensePlateValidateResponseMessage licensePlateValidateResponse;
                try
                {
                    licensePlateValidateResponse = await task;
                }
                catch(Exception ex)
                {
                    loggingService.LogEvent(nameof(LicensePlateSplitPageViewModel) + "." + nameof(ValidateLPNumber), "Exception occured during task execution of sending validate license plate request. caught exception: " + ex.Message + 
                        " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    licensePlateValidateResponse = null;
                }
                
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (licensePlateValidateResponse != null)
                {
                    if (licensePlateValidateResponse.Error == false)
                    {
                        if (licensePlateValidateResponse.LicensePlateExists == true)
                        {
                            await ShowAlertDialog("Validation Error", "License plate " + NewLicensePlateNumber + " already exists. Provide a license plate number that doesn't exist.", "OK");
                            NewLicensePlateNumber = "";
                            RaisePropertyChanged("NewLicensePlateNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                        }
                        else
                        {
                            // Accepting the number creates the plate model here, which later bin
                            // validation, list refreshes and submission rely on.
                            newLicensePlate = new Models.LicensePlateModel();
                            newLicensePlate.LicensePlateNumber = NewLicensePlateNumber;
                            GenerateLicensePlateButtonVisible = false;
                            ItemListViewsEnabled = true;
                            NewLicensePlateNumberEnabled = false;

                            RaisePropertyChanged("NewLicensePlateNumberEnabled");
                            RaisePropertyChanged("GenerateLicensePlateButtonVisible");
                            RaisePropertyChanged("ItemListViewsEnabled");

                            //Print the license plate being generated                            
                            PrintLicensePlateNumber();
                        }
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred when validating that the new license plate number doesn't exist.", licensePlateValidateResponse);
                        NewLicensePlateNumber = "";
                        RaisePropertyChanged("NewLicensePlateNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                    }
                }
                else
                {
                    // A thrown request was already logged, so only a plain null response gets an
                    // alert; either way the number is cleared for another try.
                    if (taskError == false)
                    {
                        await ShowAlertDialog("Request Error", "No response from server when validating new license plate number", "OK");
                    }
                    NewLicensePlateNumber = "";
                    RaisePropertyChanged("NewLicensePlateNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                }
            }
            else
            {
                // Without a connection the number is left as entered and no plate model is
                // created.
                DisplayConnectionStatus("Failed to validate license plate number doesn't already exist");
            }
        }

        /// <summary>
        /// Recomputes both lists from the plate models. For each original row the starting quantity
        /// sums the original lines of that item (and unit, where a line has one), and the
        /// operations on the original plate are summed the same way and subtracted. Example: lines
        /// of 6 and 4 Each for item A with operations of 3 and 2 Each give a row showing 5 and the
        /// unit name. Because the sums start over from the original data each time, repeated calls
        /// give the same result.
        /// </summary>
        private void UpdateLicensePlateItemLists()
        {
            //Update existing items remaining on license plate after split from original list
            double startingQuantity;
            double amountRemovedFromLp;
            foreach (Models.LicensePlateItemListViewModel listViewItemModel in ExistingLicensePlateItems)
            {
                startingQuantity = 0;
                amountRemovedFromLp = 0;
                foreach (BrisaRex.DataObjects.LicensePlateItemData itemData in existingLicensePlate.ExistingItemData)
                {
                    if (itemData.SelectedUnitOfMeasure != null)
                    {
                        if (itemData.Item.Name.Equals(listViewItemModel.ItemName))
                        {
                            int unitId = itemData.SelectedUnitOfMeasure.InternalID;
                            if (unitId.Equals(listViewItemModel.SelectedUnitOfMeasure.InternalID))
                            {
                                startingQuantity = startingQuantity + itemData.Quantity;
                            }
                        }
                    }
                    else
                    {
                        if (itemData.Item.Name.Equals(listViewItemModel.ItemName))
                        {
                            startingQuantity = startingQuantity + itemData.Quantity;
                        }
                    }
                }

                foreach (Models.LicensePlateOperationModel operationModel in existingLicensePlate.LicensePlateOperations)
                {
                    if (operationModel.SelectedUnitOfMeasure != null)
                    {
                        if (operationModel.ItemName.Equals(listViewItemModel.ItemName))
                        {
                            int unitId = operationModel.SelectedUnitOfMeasure.InternalID;
                            if (unitId.Equals(listViewItemModel.SelectedUnitOfMeasure.InternalID))
                            {
                                amountRemovedFromLp = amountRemovedFromLp + operationModel.Quantity;
                            }
                        }
                    }
                    else
                    {
                        if (operationModel.ItemName.Equals(listViewItemModel.ItemName))
                        {
                            amountRemovedFromLp = amountRemovedFromLp + operationModel.Quantity;
                        }
                    }
                }

                // A result at or below zero marks the row as fully moved and pins its quantity to
                // 0; for example lines totalling 10 with operations totalling 12 show To be
                // removed.
                if ((startingQuantity - amountRemovedFromLp) <= 0)
                {
                    listViewItemModel.QuantityText = "To be removed";
                    listViewItemModel.Quantity = 0;
                }
                else
                {
                    listViewItemModel.Quantity = startingQuantity - amountRemovedFromLp;
                    listViewItemModel.QuantityText = listViewItemModel.Quantity.ToString() + " " + listViewItemModel?.SelectedUnitOfMeasure?.UnitName;
                }                
            }

            //Update new items on new license plate
            NewLicensePlateItems.Clear();
            // The new list is cleared and rebuilt by grouping newLicensePlate's operations by item
            // name and unit and summing their quantities; an operation without a unit joins the
            // first row with the same name whatever that row's unit.
            foreach (Models.LicensePlateOperationModel operationModel in newLicensePlate.LicensePlateOperations)
            {
                Models.LicensePlateItemListViewModel existingListViewItemModel;
                if (operationModel.SelectedUnitOfMeasure != null)
                {
                    existingListViewItemModel = NewLicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(operationModel.ItemName) && x.SelectedUnitOfMeasure.InternalID.Equals(operationModel.SelectedUnitOfMeasure.InternalID));
                }
                else
                {
                    existingListViewItemModel = NewLicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(operationModel.ItemName));
                }

                if (existingListViewItemModel == null)
                {
                    existingListViewItemModel = new Models.LicensePlateItemListViewModel();
                    existingListViewItemModel.ItemName = operationModel.ItemName;
                    existingListViewItemModel.Quantity = operationModel.Quantity;
                    existingListViewItemModel.QuantityText = operationModel.Quantity.ToString() + " " + operationModel?.SelectedUnitOfMeasure?.UnitName;
                    existingListViewItemModel.SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure;
                    NewLicensePlateItems.Add(existingListViewItemModel);
                }
                else
                {
                    existingListViewItemModel.Quantity = existingListViewItemModel.Quantity + operationModel.Quantity;
                    existingListViewItemModel.QuantityText = existingListViewItemModel.Quantity.ToString() + " " + existingListViewItemModel?.SelectedUnitOfMeasure?.UnitName;
                }
            }

            //Remove items from new list that have been decremented to 0
            for (int x = NewLicensePlateItems.Count - 1; x > -1; x--)
            {
                // Rows whose summed quantity is exactly zero are removed, walking backwards so
                // indices stay valid.
                if (NewLicensePlateItems[x].Quantity == 0)
                {
                    NewLicensePlateItems.RemoveAt(x);
                }
            }
        }        

        private void ServerReconnect()
        {
        }

        /// <summary>
        /// Camera scans come back as a dialog result carrying ScanComplete and are fed into
        /// BarcodeScanned, so camera and hardware scans share one path.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete") == true)
            {
                DataObjects.BarcodeScanData barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Prism's initialization hook for the incoming navigation parameters. It stores the
        /// alternate lookups, wraps the selected plate in existingLicensePlate, records its number
        /// and bin for display, sets IsPickable from configuration and groups the plate's lines
        /// into one row per item name and unit. Example: lines of A 6 Each, A 4 Each and A 1 Case
        /// give rows A 10 Each and A 1 Case.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // A missing AlternateLookupsList leaves the field null, so item scans pass null
            // lookups to the barcode check.
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            // Without SelectedLicensePlate nothing else is set up and existingLicensePlate stays
            // null.
            if (parameters.TryGetValue("SelectedLicensePlate", out BrisaRex.DataObjects.LicensePlate licensePlate))
            {
                existingLicensePlate = new Models.LicensePlateModel(licensePlate);

                OriginalLicensePlateNumber = licensePlate.LicensePlateNumber;
                OrginalLicensePlateBin = licensePlate.CurrentBin?.BinName;

                IsPickable = configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultIsPickableFlag;

                foreach (BrisaRex.DataObjects.LicensePlateItemData itemData in licensePlate.LicensePlateItems)
                {
                    Models.LicensePlateItemListViewModel existingListViewItemModel;
                    if (itemData.SelectedUnitOfMeasure != null)
                    {
                        // Row lookup follows the grouping rule: name and unit ID when the line has
                        // a unit, name alone otherwise, so a line without a unit joins the first
                        // row with its name.
                        existingListViewItemModel = ExistingLicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(itemData.Item.Name) && x.SelectedUnitOfMeasure.InternalID.Equals(itemData.SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        existingListViewItemModel = ExistingLicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(itemData.Item.Name));
                    }

                    if (existingListViewItemModel == null)
                    {
                        existingListViewItemModel = new Models.LicensePlateItemListViewModel();
                        existingListViewItemModel.ItemName = itemData.Item.Name;
                        existingListViewItemModel.Quantity = itemData.Quantity;
                        existingListViewItemModel.QuantityText = itemData.Quantity.ToString() + " " + itemData?.SelectedUnitOfMeasure?.UnitName;
                        existingListViewItemModel.SelectedUnitOfMeasure = itemData.SelectedUnitOfMeasure;
                        ExistingLicensePlateItems.Add(existingListViewItemModel);
                    }
                    else
                    {
                        existingListViewItemModel.Quantity = existingListViewItemModel.Quantity + itemData.Quantity;
                        existingListViewItemModel.QuantityText = existingListViewItemModel.Quantity.ToString() + " " + existingListViewItemModel?.SelectedUnitOfMeasure?.UnitName;
                    }
                }

                RaisePropertyChanged("IsPickable");
                RaisePropertyChanged("OriginalLicensePlateNumber");
                RaisePropertyChanged("OrginalLicensePlateBin");
            }

            // Set on every initialization, whether or not a plate was passed; submission reports
            // its duration from this time.
            Common.ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        /// <summary>
        /// Runs on first arrival and on every return from a page this one opened. Subscriptions are
        /// made only when the parameters carry ForwardNav or BackNav, and their tokens go onto the
        /// shared ViewModelEventSubscriptionTokens queue. Then selections are cleared, lists
        /// refreshed if enabled, a pending assignment print resumed or focus sent to an empty
        /// number entry, and Submit re-evaluated.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // The hardware scan event is only subscribed when the camera scanner is off;
                // camera results arrive through DialogClosed instead.
                if (CameraScannerEnabled == false)
                {
                    Common.ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned)
                    );
                }

                Common.ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                        eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused)
                    );

                Common.ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete)
                        );

                Common.ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                        eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect)
                        );
            }

            // Clears the backing fields instead of the properties so the setters' navigation and
            // action sheet are not triggered, then raises the changes so both lists show no
            // selection.
            selectedExistingLicensePlateItem = null;
            selectedNewLicensePlateItem = null;
            RaisePropertyChanged("SelectedExistingLicensePlateItem");
            RaisePropertyChanged("SelectedNewLicensePlateItem");

            // Recomputes the lists from the current operations; before a number is accepted this
            // flag is false and newLicensePlate is still null.
            if (ItemListViewsEnabled == true)
            {
                UpdateLicensePlateItemLists();
            }

            // After the printer setup prompt the flag is cleared first so the retry runs only
            // once, then the assignment label print is attempted again.
            if (licensePlateAssignment == true)
            {
                licensePlateAssignment = false;
                PrintLicensePlateNumber();
            }
            else
            {
                if (string.IsNullOrWhiteSpace(NewLicensePlateNumber))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, true));
                }
            }

            // Comes last so it sees NewLicensePlateItems after the rebuild above.
            CommitCommand.RaiseCanExecuteChanged();
        }
    }
}
