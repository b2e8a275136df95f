/*
 * Runs the screen where a user builds a new license plate: accepting or generating a plate number,
 * optionally giving it a bin and memo, adding contents item by item or by loading a whole bin,
 * then printing labels and submitting the plate to the server. Typed entries, hardware scans and
 * camera scans all arrive through event or dialog handlers and are routed by a numeric control ID
 * to the matching validation or lookup. Items are held twice, as models in licensePlateItems and
 * as display rows in LicensePlateItems, paired by item name. The item detail page edits a model
 * and hands it back on navigation, where the rows are reconciled and queued serial validations are
 * resolved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using BrisaRex.RequestMessageObjects;
using MelnoVan.DataObjects;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Prism view model for the build page. The constructor passes the services to the base class,
    /// which also supplies the dialog helpers, navigation helpers and workflow print state used
    /// below. IInitialize lets Initialize read the navigation parameters for the page.
    /// </summary>
    public class LicensePlateBuildPageViewModel : ViewModelBase, IInitialize
    {
        //////////////////////////////////////////////////////////////////////////////
        //
        //  Datamembers
        //
        //////////////////////////////////////////////////////////////////////////////

        #region Datamembers

        private bool printerSetupPrompt;
        /// <summary>
        /// Set when the user accepts printer setup from PrintLicensePlateNumber. On the next
        /// OnNavigatedTo it is cleared and the plate number is printed again, so the assignment
        /// label still prints after the detour to the setup page.
        /// </summary>
        private bool licensePlateAssignment;

        /// <summary>
        /// True when the plate is filled from a whole bin (control 4) and false when it is filled
        /// item by item (control 2). It is read from the BinMode navigation parameter on every
        /// OnNavigatedTo, and Prism's TryGetValue writes false when the key is absent. It is also
        /// forwarded to the item page.
        /// </summary>
        private bool binMode;

        /// <summary>
        /// Backing field for SelectedLocation. It holds a location name from the working location
        /// group, or null until the user picks one.
        /// </summary>
        private string selectedLocation;
        /// <summary>
        /// Internal ID of the plate's own bin. ValidateLicensePlateBin sets it and
        /// SubmitLicensePlateBuild sends it. It stays 0 when the bin was left empty or never
        /// validated.
        /// </summary>
        private int binInternalID;

        /// <summary>
        /// ID of the entry control that has focus, or -1 for none. BarcodeScanned uses it to decide
        /// which field a scan fills. The IDs are 0 plate number, 1 plate bin, 2 item to add, 3 memo
        /// and 4 bin to add.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Records which server operation failed while the connection was closed. ServerReconnect
        /// replays the recorded operation and then resets it to None.
        /// </summary>
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Bin type names passed to ValidateEnteredBin as exclusions, both for the plate bin and
        /// for the bin to add.
        /// </summary>
        private string[] binTypesToExclude;

        /// <summary>
        /// When true, SetControlFocus skips the plate number field even if it is blank. It is set
        /// once a number is accepted by the server or generated.
        /// </summary>
        private bool ignoreLicensePlateFocus;
        /// <summary>
        /// When true, SetControlFocus skips the plate bin field. It is set once the bin is
        /// validated, or when its entry is finished with the field left blank.
        /// </summary>
        private bool ignoreLicensePlateBinFocus;
        /// <summary>
        /// When true, SetControlFocus skips the memo field. It is set after the memo is typed or
        /// scanned, so an intentionally empty memo does not keep pulling focus.
        /// </summary>
        private bool ignoreMemoFocus;

        /// <summary>
        /// Cleared while a submit request is in flight, so CanExecuteSubmitCommand returns false.
        /// This keeps a second tap or a Submit trigger barcode from starting another submit before
        /// the first one finishes.
        /// </summary>
        private bool canExecuteSubmitCommand = true;

        /// <summary>
        /// Backing field for SelectedLicensePlateItem. Its setter navigates to the item page
        /// whenever the value is non-null.
        /// </summary>
        private LicensePlateItemListViewModel selectedLicensePlateItem;

        /// <summary>
        /// Model list behind the display rows in LicensePlateItems. Each model holds operations
        /// carrying bin, lot or serial, quantity, status and unit; these become the submit rows and
        /// the print data. Rows and models are paired by comparing the row's ItemName with the
        /// model's Item.Name.
        /// </summary>
        private List<LicensePlateItemModel> licensePlateItems;

        #endregion

        //////////////////////////////////////////////////////////////////////////////
        //
        //  Interface Methods
        //
        //////////////////////////////////////////////////////////////////////////////

        #region Interface Methods

        #region Constructor

        public LicensePlateBuildPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
                                        IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // -1 means no entry control has focus. A scan that arrives before any focus event
            // therefore falls to the default case in BarcodeScanned and shows an alert.
            controlWithFocus = -1;

            // Replaces the shared queue of serial number validation requests, so anything left
            // queued by an earlier build is dropped when this view model is created.
            // CheckQueuedSerialNumberValidation drains this queue when the page is shown and again
            // before a submit.
            LicensePlateWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();
            // Lets PrintLicensePlateNumber offer printer setup. The flag is cleared once the user
            // accepts, so the offer is not repeated for this build.
            printerSetupPrompt = true;

            licensePlateItems = new List<LicensePlateItemModel>();

            // The plate number field starts editable. ValidateLicensePlate or
            // GenerateLicensePlateNumber locks it once a number is in use.
            CanEnterLicensePlate = true;

            LicensePlateItems = new ObservableCollection<LicensePlateItemListViewModel>();

            // With a working location group, the picker is filled with the group's location names
            // and enabled, and the user must choose a location. Without a group the picker stays
            // disabled, and later code uses ApplicationCommon.WorkingLocation instead.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> availableLocations = new List<string>();
                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    availableLocations.Add(location.LocationName);
                }

                AvailableLocations = availableLocations;
                CanSelectLocation = true;
            }

            binTypesToExclude = new string[] { "Ignore" };

            ShowSettingsCommand = new DelegateCommand(ShowSettings);
            // Generate can run only while LicensePlateNumber is blank, as decided by
            // CanExecuteGenerateLicensePlateNumberCommand.
            GenerateLicensePlateNumberCommand = new DelegateCommand(GenerateLicensePlateNumber, CanExecuteGenerateLicensePlateNumberCommand);
                PrintCommand = new DelegateCommand(LPBuildPrint);
            CancelCommand = new DelegateCommand(CancelLicensePlateBuild);
            // Submit can run only when there is at least one item model and no submit is in
            // flight, as decided by CanExecuteSubmitCommand.
            SubmitCommand = new DelegateCommand(SubmitLicensePlateBuild, CanExecuteSubmitCommand);
        }

        #endregion

        #region Properties

        /// <summary>
        /// This gets the ICommand to show the settings page
        /// </summary>
        public DelegateCommand ShowSettingsCommand { get; private set; }

        /// <summary>
        /// This gets the boolean to determine if the license plate is able to be entered
        /// </summary>
        public bool CanEnterLicensePlate { get; private set; }

        /// <summary>
        /// This gets or sets the license plate number
        /// </summary>
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// This gets the ICommand for the generate button
        /// </summary>
        public DelegateCommand GenerateLicensePlateNumberCommand { get; private set; }

        /// <summary>
        /// This gets the boolean that gets whether or not the location picker should show
        /// </summary>
        public bool UsingWorkingLocationGroup
        {
            get
            {
                // The result is computed on each read, so it reflects the current working location
                // group rather than the state at construction.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    return (true);
                }

                return (false);
            }
        }

        /// <summary>
        /// This gets or sets the locations that are selectable
        /// </summary>
        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// This gets whether or not the location selection is enabled
        /// </summary>
        public bool CanSelectLocation { get; private set; }

        /// <summary>
        /// This gets or sets the selected location
        /// </summary>
        public string SelectedLocation
        {
            get
            {
                return (selectedLocation);
            }
            set
            {
                selectedLocation = value;

                // Once a non-blank location is chosen, the picker is disabled for the rest of the
                // build. Assigning a blank value later does not enable it again.
                if (!string.IsNullOrWhiteSpace(selectedLocation))
                {
                    CanSelectLocation = false;
                    RaisePropertyChanged("CanSelectLocation");
                }
            }
        }

        /// <summary>
        /// This gets the boolean to determine if the bin can be entered
        /// </summary>
        public bool CanEnterBin { get; private set; }

        /// <summary>
        /// This gets or sets the license plate bin name
        /// </summary>
        public string LicensePlateBin { get; set; }

        /// <summary>
        /// This gets whether or not the add item controls should show
        /// </summary>
        public bool ShowAddItemControls { get; private set; }

        /// <summary>
        /// This gets or sets whether or not to show the add by bin controls
        /// </summary>
        public bool ShowAddByBinControls { get; set; }

        /// <summary>
        /// This gets or sets the item to use when attempting to lookup and add an item to the license plate
        /// </summary>
        public string ItemToAdd { get; set; }

        /// <summary>
        /// This gets or sets the bin to use when attempting to lookup and add items to the license plate
        /// </summary>
        public string BinToAdd { get; set; }

        /// <summary>
        /// This gets or sets the current bin loaded
        /// </summary>
        public string CurrentBin { get; set; }

        /// <summary>
        /// This gets or sets the license plate memo data
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// This gets or sets the whether or not the license plate is pickable
        /// </summary>
        public bool IsPickable { get; set; }

        /// <summary>
        /// This gets the collection of license plate items to display
        /// </summary>
        public ObservableCollection<LicensePlateItemListViewModel> LicensePlateItems { get; private set; }

        /// <summary>
        /// This gets or sets the item for the user to select to show item detail
        /// </summary>
        public LicensePlateItemListViewModel SelectedLicensePlateItem
        {
            get
            {
                return (selectedLicensePlateItem);
            }
            set
            {
                selectedLicensePlateItem = value;

                // Only a non-null selection triggers navigation. OnNavigatedFrom can therefore
                // reset the selection to null without opening the detail page.
                if (selectedLicensePlateItem != null)
                {
                    SelectedItemNavigate();
                }
            }
        }

        /// <summary>
        /// This gets the ICommand to call when the print button is clicked
        /// </summary>
        public DelegateCommand PrintCommand { get; private set; }

        /// <summary>
        /// This gets the ICommand to call when the submit button is clicked
        /// </summary>
        public DelegateCommand SubmitCommand { get; private set; }

        /// <summary>
        /// This gets the ICommand to call when the cancel button is clicked
        /// </summary>
        public DelegateCommand CancelCommand { get; private set; }

        #endregion

        #endregion

        //////////////////////////////////////////////////////////////////////////////
        //
        //  Interface Method Implementation
        //
        //////////////////////////////////////////////////////////////////////////////

        #region Interface Method Implementation

        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // A camera scan returns as a dialog result carrying ScanComplete. Its decoded data is
            // sent through BarcodeScanned, the same path that hardware scans take through
            // BarcodeScanEvent.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData;

                barcodeScanData = GetCameraScanResults(result);
                // Nothing is routed when the camera results cannot be read, so a failed camera
                // scan leaves every field untouched.
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// This method is called when the navigation service navigates to this view model and is passed the navigation parameters
        /// </summary>
        /// <param name="parameters">The parameters passed to this view model on navigation</param>
        public void Initialize(INavigationParameters parameters)
        {
            // IsPickable starts from the company-configured default and is raised so the toggle
            // shows it. Later changes by the user are kept in the property.
            IsPickable = configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultIsPickableFlag;
            RaisePropertyChanged("IsPickable");

            // Start of the build session. Cancel and submit measure their logged Duration from
            // this time.
            ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        /// <summary>
        /// This method is called when the view navigates from view model 
        /// </summary>
        /// <param name="parameters">The parameters passed to the view model on navigation</param>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Clearing the selection lets the same row be chosen again after returning. Because
            // the setter ignores null, the reset does not navigate. ItemToAdd is blanked so the
            // lookup field is empty on return.
            SelectedLicensePlateItem = null;
            ItemToAdd = "";

            RaisePropertyChanged("ItemToAdd");
            RaisePropertyChanged("SelectedLicensePlateItem");
        }

        /// <summary>
        /// This method is called when the view navigates to the view model
        /// </summary>
        /// <param name="parameters">The parameters passed to the view model on navigation</param>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            LicensePlateItemModel itemToRemove = null;
            LicensePlateItemListViewModel listViewModelToRemove = null;

            // ignoreNavigatedTo is a base-class flag. When it is set, this one arrival is skipped
            // entirely, including base handling, subscriptions and the list refresh, and the flag
            // is reset.
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);

            // Read on every arrival, so the mode follows the parameters of the latest navigation.
            parameters.TryGetValue("BinMode", out binMode);

            // Event subscriptions are added only on navigations that carry ForwardNav or BackNav.
            // Their tokens go into the shared ApplicationCommon queue rather than into fields of
            // this class.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, scans arrive through DialogClosed instead, so
                // the hardware scan event is not subscribed.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // The item page returns the edited model under LicensePlateItem. A model not already
            // in the list is added only if its quantity is positive, so a new item left at zero
            // never appears on the plate.
            if (parameters.TryGetValue("LicensePlateItem", out LicensePlateItemModel newLicensePlateItem))
            {
                if (!licensePlateItems.Contains(newLicensePlateItem))
                {
                    if (newLicensePlateItem.Quantity > 0)
                    {
                        licensePlateItems.Add(newLicensePlateItem);
                    }
                }

                // Every model is reconciled with its display row by item name. A missing row is
                // created when the quantity is positive, an existing row gets fresh quantity text,
                // and a row whose model dropped to 0 prompts the user to remove it.
                foreach (LicensePlateItemModel licensePlateItem in licensePlateItems)
                {
                    LicensePlateItemListViewModel viewModel = LicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(licensePlateItem.Item.Name));
                    if (viewModel == null)
                    {
                        if (licensePlateItem.Quantity > 0)
                        {
                            viewModel = new LicensePlateItemListViewModel();
                            viewModel.ItemName = licensePlateItem.Item.Name;
                            viewModel.Quantity = licensePlateItem.Quantity;

                            // The quantity text adds the stock unit name when there is one.
                            // Example: quantity 12 with a unit named Each gives "12 Each"; with no
                            // stock unit it is just "12".
                            if (licensePlateItem.Item.StockUnitOfMeasure == null)
                            {
                                viewModel.QuantityText = licensePlateItem.Quantity.ToString();
                            }
                            else
                            {
                                viewModel.QuantityText = licensePlateItem.Quantity.ToString() + " " + licensePlateItem.Item.StockUnitOfMeasure.UnitName;
                            }

                            LicensePlateItems.Add(viewModel);
                        }
                    }
                    else
                    {
                        if (licensePlateItem.Item.StockUnitOfMeasure == null)
                        {
                            viewModel.QuantityText = licensePlateItem.Quantity.ToString();
                        }
                        else
                        {
                            viewModel.QuantityText = licensePlateItem.Quantity.ToString() + " " + licensePlateItem.Item.StockUnitOfMeasure.UnitName;
                        }

                        if (licensePlateItem.Quantity == 0)
                        {
                            if (await ShowAlertDialog("Remove Item", "Item " + licensePlateItem.Item.Name + " has no more remaining quantity on the license plate. Do you wish to remove the item from the license plate?", 
                                                      "Yes", "No"))
                            {
                                // The confirmed removal is only recorded here because
                                // licensePlateItems is being enumerated; changing a List inside
                                // its foreach would throw. Both the model and its row are removed
                                // after the loop.
                                itemToRemove = licensePlateItem;
                                listViewModelToRemove = viewModel;
                            }
                        }
                    }
                }

                if (itemToRemove != null)
                {
                    licensePlateItems.Remove(itemToRemove);
                    LicensePlateItems.Remove(listViewModelToRemove);
                }
            }

            // Queued serial validations are resolved each time the page is shown. The returned
            // result is not used here; failures only produce an alert listing the removed numbers.
            await CheckQueuedSerialNumberValidation(false);

            // Resumes after printer setup: the plate number label is printed now that a printer
            // may be configured.
            if (licensePlateAssignment)
            {
                licensePlateAssignment = false;
                PrintLicensePlateNumber();
            }
            else if (!parameters.ContainsKey("LabelTemplateToPrint"))
            {
                // Unless the arrival carries LabelTemplateToPrint, item mode puts focus back on
                // the item field (control 2) once the add controls are visible.
                if (ShowAddItemControls)
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                }
            }

            // The item list may have changed above, so Submit's availability is re-evaluated.
            SubmitCommand.RaiseCanExecuteChanged();
        }

        #endregion
        
        //////////////////////////////////////////////////////////////////////////////
        //
        //  Functions
        //
        //////////////////////////////////////////////////////////////////////////////

        #region Functions

        /// <summary>
        /// This method attempts to show the detail page for the selected license plate item
        /// </summary>
        private async void SelectedItemNavigate()
        {
            // Finds the model for the tapped row by name. If no model matches, nothing happens.
            LicensePlateItemModel licensePlateItem = licensePlateItems.FirstOrDefault(x => x.Item.Name.Equals(selectedLicensePlateItem.ItemName));
            if (licensePlateItem != null)
            {
                Location location = null;

                if (ApplicationCommon.WorkingLocation != null)
                {
                    location = ApplicationCommon.WorkingLocation;
                }

                // With a location group, the location sent to the item page is the group location
                // matching SelectedLocation. This overrides the working location and is null when
                // nothing matches.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                }

                NavigationParameters navigationParameters = new NavigationParameters();
                navigationParameters.Add("SelectedLocation", location);
                navigationParameters.Add("LicensePlateItem", licensePlateItem);
                navigationParameters.Add("BinMode", binMode);

                await NavigateToNewPage("LicensePlateBuildItemPage", navigationParameters);
            }
        }

        /// <summary>
        /// This method determines whether the license plate generate command can execute
        /// </summary>
        /// <returns>True if the command can execute, otherwise false</returns>
        private bool CanExecuteGenerateLicensePlateNumberCommand()
        {
            // Example: a blank or whitespace number gives true; once a number such as one from
            // Generate is set, it gives false.
            if (string.IsNullOrWhiteSpace(LicensePlateNumber))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// This method determines whether the submit command can execute
        /// </summary>
        /// <returns>True if the command can execute, otherwise false</returns>
        private bool CanExecuteSubmitCommand()
        {
            // Example: with one item model and no submit running, the count of 1 gives true. An
            // empty or null list, or canExecuteSubmitCommand set to false during a submit, gives
            // false.
            if (canExecuteSubmitCommand)
            {
                if (licensePlateItems != null)
                {
                    if (licensePlateItems.Count > 0)
                    {
                        return (true);
                    }

                    return (false);
                }

                return (false);
            }

            return (false);
        }

        /// <summary>
        /// This method attempts to show the settings page
        /// </summary>
        private async void ShowSettings()
        {
            await NavigateToNewPage("LicensePlateSettingsPage", null);
        }

        /// <summary>
        /// This method attempts to validate the license plate
        /// </summary>
        private async void ValidateLicensePlate()
        {
            bool taskError = false;

            // An empty number is rejected before any network call, and focus returns to the plate
            // number field (control 0).
            if (string.IsNullOrWhiteSpace(LicensePlateNumber))
            {
                await ShowAlertDialog("License Plate Number Required", "You must provide a license plate number.", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return;
            }

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog", null);

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage {Message = "Check for license plate number already existing"});
                // The server reports whether the number already exists. Only a number that does
                // not exist yet is accepted for the build.
                Task<LicensePlateValidateResponseMessage> licensePlateValidateTask = dataCommunicationService.LicensePlateValidateAsync(LicensePlateNumber);

                LicensePlateValidateResponseMessage licensePlateValidateResponse;

                try
                {
                    licensePlateValidateResponse = await licensePlateValidateTask;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("LicensePlateBuildPageViewModel.ValidateLicensePlate", "Exception occured during task execution of license plate validation request. " +
                                            "caught exception: " + ex.Message + " task exception: " + licensePlateValidateTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    // taskError marks that the exception was already logged. The later "no
                    // response" alert is then skipped, but the number is still cleared and focus
                    // returned.
                    taskError = true;
                    licensePlateValidateResponse = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (licensePlateValidateResponse != null)
                {
                    if (!licensePlateValidateResponse.Error)
                    {
                        // An existing number is cleared and focus returned, so the user can type
                        // another or use Generate.
                        if (licensePlateValidateResponse.LicensePlateExists)
                        {
                            await ShowAlertDialog("License Plate Exists", "License Plate " + LicensePlateNumber + " already exists. Provide a number that " +
                                                  "doesn't already exist or use the generate option.", "OK");
                            LicensePlateNumber = "";
                            RaisePropertyChanged("LicensePlateNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                        else
                        {
                            // Accepting the number locks it, opens the plate bin field, stops
                            // SetControlFocus from returning to control 0, and shows either the
                            // bin-to-add or the item-to-add controls depending on binMode.
                            // GenerateLicensePlateNumber performs the same steps.
                            CanEnterLicensePlate = false;
                            CanEnterBin = true;
                            ignoreLicensePlateFocus = true;

                            if (binMode)
                            {
                                ShowAddByBinControls = true;
                            }
                            else
                            {
                                ShowAddItemControls = true;
                            }

                            RaisePropertyChanged("LicensePlateNumber");
                            RaisePropertyChanged("CanEnterLicensePlate");
                            RaisePropertyChanged("CanEnterBin");
                            RaisePropertyChanged("ShowAddItemControls");
                            RaisePropertyChanged("ShowAddByBinControls");

                            // When workflow printing is configured for this user, this prints the
                            // plate label at the moment the number is assigned.
                            PrintLicensePlateNumber();
                        }
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred when checking for the license plate number already existing.", licensePlateValidateResponse);
                        LicensePlateNumber = "";
                        RaisePropertyChanged("LicensePlateNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    // When the task threw, the exception was already logged and no alert is shown;
                    // when it returned null, the user is told there was no response. Both cases
                    // clear the number.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "Failed to validate license number doesn't already exist, no response from server.", "OK");
                    }

                    LicensePlateNumber = "";
                    RaisePropertyChanged("LicensePlateNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // A closed connection records the check, so ServerReconnect runs
                // ValidateLicensePlate again once the server is back.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.LicensePlateCheck;
                }

                DisplayConnectionStatus("Failed to validate license plate number doesn't already exist");
            }
        }

        /// <summary>
        /// This method attempts to add items to the license plate by bin
        /// </summary>
        private async void AddBinItems()
        {
            bool taskError = false;
            Location lpLocation = null;

            // The location is resolved the same way as in ItemLookup: the working location first,
            // replaced by the group location matching SelectedLocation. When a group is in use, a
            // location must already be selected.
            if (ApplicationCommon.WorkingLocation != null)
            {
                lpLocation = ApplicationCommon.WorkingLocation;
            }

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Validation Error", "You must select a location for this license plate.", "OK");
                    return;
                }

                lpLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            // A bin to add is required; without one the user is alerted and focus goes back to the
            // bin-to-add field (control 4).
            if (string.IsNullOrWhiteSpace(BinToAdd))
            {
                await ShowAlertDialog("Invalid Bin", "An bin number or string to search for must be provided", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                return;
            }

            // A different bin is entered while one is already loaded. Confirming replaces the
            // loaded contents; declining restores the field to the loaded bin and keeps the
            // current items. Entering the same bin again reloads it without asking.
            if (!string.IsNullOrWhiteSpace(CurrentBin))
            {
                if (CurrentBin != BinToAdd)
                {
                    if (!await ShowAlertDialog("Bin Loaded", "Bin " + CurrentBin + " is already loaded. Switch to " + BinToAdd + "?",
                                               "Yes", "No"))
                    {
                        BinToAdd = CurrentBin;
                        RaisePropertyChanged("BinToAdd");
                        return;
                    }
                }
            }

            // The item models are dropped here, before the bin is validated. The display rows are
            // only rebuilt further down, after a lookup that returns items.
            licensePlateItems.Clear();

            Task<BinLookupResponseMessage> binLookupTask;

            if (CanSendNetworkRequest())
            {
                (Location location, Bin bin, string messages, ValidateBinResponseMessage responseMessage) binValidationResult = (null, null, "", null);

                // Validates the entered bin in the resolved location, using the excluded bin
                // types. A null bin in the result means validation failed, and messages holds the
                // text shown to the user below.
                binValidationResult = await ValidateEnteredBin(BinToAdd, false, lpLocation.LocationName, true, binTypesToExclude);
                if (binValidationResult.bin != null)
                {
                    if (CanSendNetworkRequest())
                    {
                        // Loads the validated bin's contents. The returned items supply names,
                        // available quantities, inventory numbers, status and stock unit.
                        binLookupTask = dataCommunicationService.LoadBinLookupDataAsync(binValidationResult.location, binValidationResult.bin.InternalID, true);

                        BinLookupResponseMessage binLookupResponse;

                        try
                        {
                            binLookupResponse = await binLookupTask;
                        }
                        catch (Exception ex)
                        {
                            loggingService.LogEvent("BinLookupPageViewModel.AddBinItems", "Exception occured during task execution of sending bin lookup request. caught exception: " +
                                                    ex.Message + " task exception: " + binLookupTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            taskError = true;
                            binLookupResponse = null;
                        }

                        if (binLookupResponse != null)
                        {
                            if (!binLookupResponse.Error)
                            {
                                // A bin is refused when it holds no items or already holds a
                                // license plate. In either case the status dialog is closed, the
                                // field cleared and focus returned to control 4.
                                if (binLookupResponse.BinLookupItems == null || binLookupResponse.BinLookupItems.Count() == 0)
                                {
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await ShowAlertDialog("Invalid Bin", "No items currently exist in the provided bin.", "OK");
                                    BinToAdd = "";
                                    RaisePropertyChanged("BinToAdd");
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                                    return;
                                }
                                else if (binLookupResponse.BinLookupLicensePlates != null && binLookupResponse.BinLookupLicensePlates.Count() > 0)
                                {
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await ShowAlertDialog("Invalid Bin", "Bin already contains a license plate. Only bins without license plates can be used to build a license plate from a bin.", "OK");
                                    BinToAdd = "";
                                    RaisePropertyChanged("BinToAdd");
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                                    return;
                                }

                                // The display rows are rebuilt from scratch, and each bin item
                                // becomes one model and one row.
                                LicensePlateItems.Clear();
                                foreach (BinLookupItem binLookupData in binLookupResponse.BinLookupItems)
                                {
                                    // Items loaded from a bin are marked as binned and start with
                                    // the bin's available quantity.
                                    LicensePlateItemModel itemModel = new LicensePlateItemModel(new InventoryItem {InternalID = binLookupData.InternalID, Name = binLookupData.Name, IsBinnedItem = true, IsLotItem = binLookupData.IsLotItem, IsSerialItem = binLookupData.IsSerialItem }, binLookupData.QuantityAvailable);

                                    if (binLookupData.StockUnitOfMeasure != null)
                                    {
                                        // The item takes its unit type and stock unit from the bin
                                        // data, so the quantity text and the operations use the
                                        // bin's unit.
                                        itemModel.Item.UnitOfMeasureType = binLookupData.StockUnitOfMeasure.ParentUnitType;
                                        itemModel.Item.StockUnitOfMeasure = binLookupData.StockUnitOfMeasure;
                                    }

                                    itemModel.LicensePlateNumber = LicensePlateNumber;
                                    itemModel.Quantity = binLookupData.QuantityAvailable;

                                    LicensePlateItemListViewModel viewModel = new LicensePlateItemListViewModel();
                                    viewModel.ItemName = binLookupData.Name;
                                    viewModel.Quantity = binLookupData.QuantityAvailable;

                                    // Items with inventory numbers get one operation per number,
                                    // each with that number's available quantity. Example: a lot
                                    // item holding lots of 5 and 3 gives two operations of 5 and
                                    // 3. Items without numbers get a single operation for the
                                    // whole available quantity.
                                    if (binLookupData.InventoryNumbers.Count() > 0)
                                    {
                                        foreach (InventoryNumber number in binLookupData.InventoryNumbers)
                                        {
                                            LicensePlateOperationModel operationModel = new LicensePlateOperationModel();
                                            operationModel.Quantity = number.QuantityAvailable;

                                            // The number's name goes into SerialNumber or
                                            // LotNumber according to the item flags. An item
                                            // flagged as neither keeps only the inventory number's
                                            // internal ID.
                                            if (binLookupData.IsSerialItem)
                                            {
                                                operationModel.SerialNumber = number.Name;
                                            }
                                            else if (binLookupData.IsLotItem)
                                            {
                                                operationModel.LotNumber = number.Name;
                                            }

                                            operationModel.InventoryNumberInternalId = number.InternalID;
                                            // Every operation points at the validated bin and its
                                            // location and carries the bin item's status and stock
                                            // unit. Submit and label printing later read these
                                            // operations.
                                            operationModel.OrginalLicensePlateNumber = itemModel.LicensePlateNumber;
                                            operationModel.LocationName = binValidationResult.location.LocationName;
                                            operationModel.ItemBin = binValidationResult.bin.BinName;
                                            operationModel.ItemBinInternalID = binValidationResult.bin.InternalID;
                                            operationModel.SelectedStatus = binLookupData.InventoryStatus;
                                            operationModel.SelectedUnitOfMeasure = binLookupData.StockUnitOfMeasure;
                                        
                                            itemModel.LicensePlateOperations.Add(operationModel);
                                        }
                                    }
                                    else
                                    {
                                        LicensePlateOperationModel operationModel = new LicensePlateOperationModel();
                                        operationModel.Quantity = binLookupData.QuantityAvailable;
                                        operationModel.OrginalLicensePlateNumber = itemModel.LicensePlateNumber;
                                        operationModel.LocationName = binValidationResult.location.LocationName;
                                        operationModel.ItemBin = binValidationResult.bin.BinName;
                                        operationModel.ItemBinInternalID = binValidationResult.bin.InternalID;
                                        operationModel.SelectedStatus = binLookupData.InventoryStatus;
                                        operationModel.SelectedUnitOfMeasure = binLookupData.StockUnitOfMeasure;
                                     
                                        itemModel.LicensePlateOperations.Add(operationModel);
                                    }

                                    // Same display format as OnNavigatedTo: the quantity, followed
                                    // by the stock unit name when there is one.
                                    if (binLookupData.StockUnitOfMeasure == null)
                                    {
                                        viewModel.QuantityText = binLookupData.QuantityAvailable.ToString();
                                    }
                                    else
                                    {
                                        viewModel.QuantityText = binLookupData.QuantityAvailable.ToString() + " " + binLookupData.StockUnitOfMeasure.UnitName;
                                    }

                                    LicensePlateItems.Add(viewModel);
                                    licensePlateItems.Add(itemModel);
                                }
                            }
                            else
                            {
                                await ShowAlertDialog("Bin Load Error", "Error loading bin data. " + binLookupResponse.ErrorMessage + " Error code: " + binLookupResponse.ErrorCode.ToString() + ".", "OK");
                            }

                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        }
                        else if (!taskError)
                        {
                            await ShowAlertDialog("Request Error", "No response received from server when loading bin data.", "OK");
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        DisplayConnectionStatus();
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await ShowAlertDialog("Bin Validation Error", binValidationResult.messages, "OK");
                    BinToAdd = "";
                    RaisePropertyChanged("BinToAdd");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.BinLookup;
                }

                DisplayConnectionStatus();
            }

            // Reached on every path that does not return early. CurrentBin therefore follows
            // BinToAdd even after a failed validation cleared the field, and an empty CurrentBin
            // lets the next bin load without the switch prompt.
            CurrentBin = BinToAdd;
            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// This method attempts to perform the item lookup
        /// </summary>
        private async void ItemLookup(ParsedBarcodeData parsedBarcodeData)
        {
            bool taskError = false;
            bool itemExistsInPage = false;
            Location location = null;
            LicensePlateItemModel licensePlateItem = null;
            InventoryItemResponseMessage itemLoadResponse = null;
            Task<InventoryItemResponseMessage> itemLoadTask = null;

            // parsedBarcodeData is non-null only for multi-part scans and is forwarded unchanged
            // to the item page.
            if (string.IsNullOrWhiteSpace(ItemToAdd))
            {
                await ShowAlertDialog("Invalid Item", "An item name or string to search for must be provided", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                return;
            }

            // Holds the existing models that match the entered text according to
            // ApplicationCommon.ValidateInventoryItemBarcodeScan. A model from this list is reused
            // later instead of loading the same item again.
            List<LicensePlateItemModel> itemModels = new List<LicensePlateItemModel>();

            if (ApplicationCommon.WorkingLocation != null)
            {
                location = ApplicationCommon.WorkingLocation;
            }

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Validation Error", "You must select a location for the license plate to lookup items to be added to it.", "OK");
                    return;
                }

                location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            // An exact name match on an existing model ends the search and skips the server
            // entirely. A match that is not exact is only kept as a candidate. Example: typing the
            // name of an item already on the plate opens its page directly.
            foreach (LicensePlateItemModel itemModel in licensePlateItems)
            {
                if (ApplicationCommon.ValidateInventoryItemBarcodeScan(ItemToAdd, location.InternalID, itemModel.Item))
                {
                    itemModels.Add(itemModel);
                    if (itemModel.Item.Name.Equals(ItemToAdd))
                    {
                        itemExistsInPage = true;
                        licensePlateItem = itemModel;
                        break;
                    }
                }
            }

            // The server search runs only when no exact match was found on the plate.
            if (!itemExistsInPage)
            {
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog", null);

                    Task<ItemSearchResponseMessage> itemSearchTask = dataCommunicationService.SearchItemsDataAsync(ItemToAdd);

                    ItemSearchResponseMessage itemSearchResponseMessage;

                    try
                    {
                        itemSearchResponseMessage = await itemSearchTask;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("LicensePlateBuildPageViewModel.ItemLookup", "Exception occured during task execution of item search request. caught exception: " +
                                                ex.Message + " task exception: " + itemSearchTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                        itemSearchResponseMessage = null;
                    }

                    if (itemSearchResponseMessage != null)
                    {
                        if (!itemSearchResponseMessage.Error)
                        {
                            if (itemSearchResponseMessage.InventoryItems != null)
                            {
                                if (itemSearchResponseMessage.InventoryItems.Count() > 0)
                                {
                                    // Search results are reduced to distinct names. Example:
                                    // results named A, A and B give [A, B], and the user is asked
                                    // to pick one; results all named A give [A] and no prompt.
                                    List<string> itemNames = new List<string>();

                                    if (itemSearchResponseMessage.InventoryItems.Count() == 1)
                                    {
                                        if (!itemNames.Contains(itemSearchResponseMessage.InventoryItems.First().Name))
                                            itemNames.Add(itemSearchResponseMessage.InventoryItems.First().Name);
                                    }
                                    else if (itemSearchResponseMessage.InventoryItems.Count() > 1)
                                    {
                                        foreach (InventoryItem newItem in itemSearchResponseMessage.InventoryItems)
                                        {
                                            if (!itemNames.Contains(newItem.Name))
                                                itemNames.Add(newItem.Name);
                                        }
                                    }

                                    if (itemNames.Count > 1)
                                    {
                                        // A result equal to "Cancel" leaves both licensePlateItem
                                        // and itemLoadTask null, so nothing is loaded and no page
                                        // is opened.
                                        string selectedItem = await ShowActionSheetDialog("Select An Item", "Cancel", null, itemNames.ToArray());

                                        if (!selectedItem.Equals("Cancel"))
                                        {
                                            // A chosen item already on the plate reuses its model,
                                            // so its operations are kept. Otherwise full item data
                                            // is requested for the first search result with that
                                            // name.
                                            if (itemModels.Any(x => x.Item.Name.Equals(selectedItem)))
                                            {
                                                licensePlateItem = itemModels.FirstOrDefault(x => x.Item.Name.Equals(selectedItem));
                                            }
                                            else
                                            {
                                                itemLoadTask = dataCommunicationService.GetInventoryItemDataAsync(itemSearchResponseMessage.InventoryItems.FirstOrDefault(x => x.Name.Equals(selectedItem)));
                                            }
                                        }
                                    }
                                    else if (itemModels.Any(x => x.Item.Name.Equals(itemNames.First())))
                                    {
                                        licensePlateItem = itemModels.FirstOrDefault(x => x.Item.Name.Equals(itemNames.First()));
                                    }
                                    else
                                    {
                                        itemLoadTask = dataCommunicationService.GetInventoryItemDataAsync(itemSearchResponseMessage.InventoryItems.FirstOrDefault(x => x.Name.Equals(itemNames.First())));
                                    }

                                    // itemLoadTask is null when an existing model was reused or
                                    // the user cancelled.
                                    if (itemLoadTask != null)
                                    {
                                        try
                                        {
                                            itemLoadResponse = await itemLoadTask;
                                        }
                                        catch (Exception ex)
                                        {
                                            loggingService.LogEvent("LicensePlateBuildPageViewModel.ItemLookup", "Exception occured during task execution of item load request. caught exception: " +
                                                                    ex.Message + " task exception: " + itemLoadTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                                        }

                                        if (itemLoadResponse != null)
                                        {
                                            if (!itemLoadResponse.Error && itemLoadResponse.InventoryItems != null)
                                            {
                                                // Only binned items can go on a plate. For those,
                                                // the item's inventory in the plate's location is
                                                // loaded and must come back with at least one
                                                // location; otherwise the item is reported as
                                                // missing from the working or selected location.
                                                if (itemLoadResponse.InventoryItems.First().IsBinnedItem)
                                                {
                                                    string[] binTypesExcluded = {"Ignore"};
                                                    (List<InventoryItem> items, List<Location> locations) results;

                                                    results = await ApplicationCommon.LoadItemInventoryData(false, location.LocationName, itemLoadResponse.InventoryItems, null, binTypesExcluded, dataCommunicationService, 
                                                                                                            pageDialogService, configurationService, loggingService);

                                                    if (results.locations.Count > 0)
                                                    {
                                                        // A new model starts at quantity 0, tagged with the
                                                        // plate number and the loaded inventory. The item
                                                        // page assigns the quantities.
                                                        licensePlateItem = new LicensePlateItemModel(itemLoadResponse.InventoryItems.First(), 0);
                                                        licensePlateItem.LicensePlateNumber = LicensePlateNumber;
                                                        licensePlateItem.ItemInventoryData = results.locations;
                                                    }
                                                    else
                                                    {
                                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                                        if (ApplicationCommon.WorkingLocation != null)
                                                        {
                                                            await ShowAlertDialog("Invalid Item", "Item does not exist in your working location.", "OK");
                                                        }

                                                        if (ApplicationCommon.WorkingLocationGroup != null)
                                                        {
                                                            await ShowAlertDialog("Invalid Item", "Item does not exist in your selected location.", "OK");
                                                        }

                                                        ItemToAdd = "";
                                                        RaisePropertyChanged("ItemToAdd");
                                                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                                    }
                                                }
                                                else
                                                {
                                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                                    await ShowAlertDialog("Invalid Item", "Non-binned items cannot be added to license plates.", "OK");

                                                    ItemToAdd = "";
                                                    RaisePropertyChanged("ItemToAdd");
                                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await ShowAlertDialog("No Item(s) Found", "No inventory found when searching for " + ItemToAdd + ".", "OK");

                                    ItemToAdd = "";
                                    RaisePropertyChanged("ItemToAdd");
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                }
                            }
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowAlertDialog("No Item(s) Found", "No inventory returned when searching for " + ItemToAdd + ".", "OK");

                                ItemToAdd = "";
                                RaisePropertyChanged("ItemToAdd");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowErrorDialog("Request Error", "Error occurred searching for inventory item.", itemSearchResponseMessage);

                            ItemToAdd = "";
                            RaisePropertyChanged("ItemToAdd");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        if (!taskError)
                        {
                            await ShowAlertDialog("Request Error", "Failed to lookup item, no response received from server.", "OK");
                        }

                        ItemToAdd = "";
                        RaisePropertyChanged("ItemToAdd");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    }
                }
                else
                {
                    DisplayConnectionStatus("Failed to lookup item");
                }
            }

            // The success paths above leave the status dialog open, so it is closed here before
            // any further request or navigation.
            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            if (licensePlateItem != null)
            {
                // Only a model with inventory data opens the item page. Alternate lookups for the
                // item are loaded first, and an error or missing response stops without
                // navigating.
                if (licensePlateItem.ItemInventoryData.Count > 0)
                {
                    IEnumerable<AlternateLookup> alternateLookups = null;
                    LoadAlternateLookupDataResponseMessage resMessage;
                    try
                    {
                        resMessage = await dataCommunicationService.LoadAlternateLookupData(new int[] {licensePlateItem.Item.InternalID});
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("LicensePlateBuildPageViewModel.ItemLookup", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        resMessage = null;
                    }
                    if(resMessage is not null)
                    {
                        if (!resMessage.Error)
                        {
                            alternateLookups = resMessage.AlternateLookups;
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowErrorDialog("Request Error", "Error loading alternate lookup data for items.", resMessage);
                            return;
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                        return;
                    }

                    NavigationParameters navigationParameters = new NavigationParameters();
                    navigationParameters.Add("SelectedLocation", location);
                    navigationParameters.Add("LicensePlateItem", licensePlateItem);
                    // If the entered text equals an alternate lookup name, that lookup is passed
                    // to the item page along with the model and location.
                    AlternateLookup alternateLookup = alternateLookups != null ? alternateLookups.FirstOrDefault(x => x.LookupName.Equals(ItemToAdd)) : null;
                    if (alternateLookup is not null)
                    {
                        navigationParameters.Add("AlternateLookup", alternateLookup);
                    }

                    if (parsedBarcodeData != null)
                    {
                        navigationParameters.Add("ParsedBarcodeData", parsedBarcodeData);
                    }

                    await NavigateToNewPage("LicensePlateBuildItemPage", navigationParameters);
                }
            }
        }

        /// <summary>
        /// This method attempts to validate the bin
        /// </summary>
        private async void ValidateLicensePlateBin()
        {
            Location location = null;
            
            // The location is resolved as in AddBinItems. With a group, a location must be
            // selected; if nothing resolves, the method returns without any message.
            if (ApplicationCommon.WorkingLocation != null)
            {
                location = ApplicationCommon.WorkingLocation;
            }

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Validation Error", "You must select a location for this license plate.", "OK");
                    return;
                }

                location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            if (location == null)
            {
                return;
            }

            if (CanSendNetworkRequest())
            {
                (Location location, Bin bin, string messages, ValidateBinResponseMessage responseMessage) binValidationResult = new(null, null, "", null);
                // The plate bin is validated with the same excluded bin types used for bins to
                // add.
                binValidationResult = await ValidateEnteredBin(LicensePlateBin, false, location.LocationName, true, binTypesToExclude);
                if (binValidationResult.bin != null)
                {
                    // The bin ID is kept for the submit, the field is locked and skipped by
                    // SetControlFocus, and focus moves to the bin-to-add field in bin mode or to
                    // the item field otherwise.
                    binInternalID = binValidationResult.bin.InternalID;
                    CanEnterBin = false;
                    ignoreLicensePlateBinFocus = true;

                    if (binMode)
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                    }
                    else
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    }

                    RaisePropertyChanged("CanEnterBin");
                    RaisePropertyChanged("ShowAddItemControls");
                }
                else
                {
                    // On failure the validation messages and any server response are shown, the
                    // field is cleared and focus returns to control 1.
                    await ShowErrorDialog("Validation Error", "Error occurred validating bin for license plate." + binValidationResult.messages, binValidationResult.responseMessage);
                    LicensePlateBin = "";
                    RaisePropertyChanged("LicensePlateBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                }
            }
            else
            {
                DisplayConnectionStatus("Failed to validate bin for license plate");
            }
        }
        
        /// <summary>
        /// This method attempts to generate a license plate number
        /// </summary>
        private void GenerateLicensePlateNumber()
        {
            // The number is built from the clock: "LP", then the date as yyyyMMdd, a dash, and the
            // time as hhmmss with the hour on a 12-hour clock. Unlike a typed number, it is not
            // checked against the server.
            LicensePlateNumber = "LP" + DateTime.Now.ToString("yyyyMMdd-hhmmss");

            CanEnterLicensePlate = false;
            CanEnterBin = true;
            ignoreLicensePlateFocus = true;

            if (binMode)
            {
                ShowAddByBinControls = true;
            }
            else
            {
                ShowAddItemControls = true;
            }

            RaisePropertyChanged("LicensePlateNumber");
            RaisePropertyChanged("CanEnterLicensePlate");
            RaisePropertyChanged("CanEnterBin");
            RaisePropertyChanged("ShowAddByBinControls");
            RaisePropertyChanged("ShowAddItemControls");

            // Records an analytics event marking that a number was generated within the Build
            // workflow.
            ApplicationCommon.LogAppCenterEvent("LicensePlateNumberGeneration", new Dictionary<string, string>()
                                                                                {
                                                                                    {"SubWorkflow", "Build"}
                                                                                });

            PrintLicensePlateNumber();
            // Moves focus to the next unfilled field. Because the plate number is now skipped, a
            // blank memo (control 3) is chosen first.
            SetControlFocus();
        }

        /// <summary>
        /// This method attempts to cancel the license plate build and return to the main menu
        /// </summary>
        private async void CancelLicensePlateBuild()
        {
            // Nothing is discarded unless the user confirms. On Yes, the build is logged as not
            // completed and the app returns to the root page.
            if (await ShowAlertDialog("Cancel Build", "Do you want to discard your current license plate build and return to the main menu?", "Yes", "No"))
            {
                string operation;

                if (binMode)
                {
                    operation = "From Bin";
                }
                else
                {
                    operation = "From Items";
                }

                // Duration is the time since Initialize, formatted as hours, minutes and seconds.
                // Example: 1 hour 2 minutes 3 seconds logs "01:02:03"; whole days do not appear in
                // this format.
                ApplicationCommon.LogAppCenterEvent("LicensePlateBuildResults", new Dictionary<string, string>()
                                                                                {
                                                                                    {"Completed", "false"},
                                                                                    {"Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss")},
                                                                                    {"Operation", operation}
                                                                                });

                await NavigateToRoot();
            }
        }

        /// <summary>
        /// This method attempts to submit the license plate build
        /// </summary>
        private async void SubmitLicensePlateBuild()
        {
            double itemCount = 0;
            bool taskError = false;
            int locationID = 0;

            // Outstanding serial validations are processed first. If processing fails, the submit
            // is blocked and the connection status page is offered; if the user declines to
            // continue after operations were removed, the submit also stops.
            if (LicensePlateWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                (bool success, bool continueSubmit) queueValResult = await CheckQueuedSerialNumberValidation(true);
                if (!queueValResult.success)
                {
                    if (await ShowAlertDialog("Cannot Submit", "Unable to process serial numbers that needed validation, license plate submit cannot be performed. " +
                                              "Do you want to view the connection status page to verify the connection with the server?", "Yes", "No"))
                    {
                        await NavigateToNewPage("ConnectionStatusPage", null);
                    }

                    return;
                }
                else if (!queueValResult.continueSubmit)
                {
                    return;
                }
            }

            string operation;

            if (binMode)
            {
                operation = "From Bin";
            }
            else
            {
                operation = "From Items";
            }

            string binned;

            if (string.IsNullOrWhiteSpace(LicensePlateBin))
            {
                binned = "true";
            }
            else
            {
                binned = "false";
            }

            if (CanSendNetworkRequest())
            {
                // Submit stays disabled from here until the request finishes, whatever the
                // outcome; it is re-enabled at the end of this branch.
                canExecuteSubmitCommand = false;
                SubmitCommand.RaiseCanExecuteChanged();

                // locationID starts from the working location and is replaced by the group
                // location matching SelectedLocation when one is found. It stays 0 if neither
                // applies.
                if (ApplicationCommon.WorkingLocation != null)
                {
                    locationID = ApplicationCommon.WorkingLocation.InternalID;
                }

                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    Location location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                    if (location != null)
                    {
                        locationID = location.InternalID;
                    }
                }

                // Each operation of each model becomes one submit row, and itemCount sums their
                // quantities for analytics. Example: one item with operations of 2 and 3 plus
                // another item with 1 gives three rows and an itemCount of 6.
                List<LicensePlateItemData> lpData = new List<LicensePlateItemData>();

                foreach (LicensePlateItemModel licensePlateItem in licensePlateItems)
                {
                    foreach (LicensePlateOperationModel operationModel in licensePlateItem.LicensePlateOperations)
                    {
                        itemCount += operationModel.Quantity;

                        lpData.Add(new LicensePlateItemData 
                        {
                            Item = licensePlateItem.Item,
                            Bin = operationModel.ItemBin,
                            BinInternalID = operationModel.ItemBinInternalID,
                            LotNumber = operationModel.LotNumber,
                            SerialNumber = operationModel.SerialNumber,
                            InventoryNumberInternalID = operationModel.InventoryNumberInternalId,
                            SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure,
                            Quantity = operationModel.Quantity,
                            InventoryStatus = operationModel.SelectedStatus
                        });
                    }
                }

                ShowDialog("StatusDialog", null);

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage {Message = "Submitting the license plate " + LicensePlateNumber});
                // binInternalID is 0 unless the plate bin was validated; the memo and the pickable
                // flag are sent as entered.
                Task<ResponseMessage> licensePlateSubmitTask = 
                    dataCommunicationService.SubmitLicensePlateData(LicensePlateNumber, locationID, LicensePlateBin, binInternalID, Memo, IsPickable, 
                                                                    true, false, lpData);

                ResponseMessage licensePlateSubmitResponse;
                try
                {
                    licensePlateSubmitResponse = await licensePlateSubmitTask;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("LicensePlateBuildPageViewModel.SubmitLicensePlateBuild", "Exception occured during task execution of license plate build submit. " +
                                            "caught exception: " + ex.Message + " task exception: " + licensePlateSubmitTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    licensePlateSubmitResponse = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (licensePlateSubmitResponse != null)
                {
                    if (licensePlateSubmitResponse.Error)
                    {
                        await ShowErrorDialog("Submit Error", "Error occurred submitting new license plate build.", licensePlateSubmitResponse);
                    }
                    else
                    {
                        ApplicationCommon.LogAppCenterEvent("LicensePlateBuildResults", new Dictionary<string, string>()
                                                                                        {
                                                                                            {"Completed", "true"},
                                                                                            {"Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss")},
                                                                                            {"Operation", operation},
                                                                                            {"InBin", binned},
                                                                                            {"ItemCount", itemCount.ToString()}
                                                                                        });

                        await ShowAlertDialog("Submit Successful", "New license plate build submitted.", "OK");
                        await NavigateToRoot();
                    }
                }
                else
                {
                    // A thrown exception was already logged, so only a null response without an
                    // exception shows the "no response" alert.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Submit Error", "No response received from server.", "OK");
                    }
                }

                // Runs on every outcome of the request, including after a successful submit has
                // already navigated to the root page.
                canExecuteSubmitCommand = true;
                SubmitCommand.RaiseCanExecuteChanged();
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// This method processes the barcode scan
        /// </summary>
        /// <param name="barcodeScanData">The barcode scan data</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans that arrive while any dialog is shown are dropped, not queued.
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // Some barcodes act as buttons. Submit runs only when SubmitCommand can execute, and
            // Cancel still asks for confirmation. Any other action is ignored, and a trigger
            // barcode never fills a field.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggerButtonAction))
            {
                switch (triggerButtonAction)
                {
                    case "Submit":
                        if (SubmitCommand.CanExecute())
                        {
                            SubmitLicensePlateBuild();
                        }
                        break;

                    case "Cancel":
                        CancelLicensePlateBuild();
                        break;
                }
                return;
            }

            // A scan that names its source control overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Field updates, validation calls and alerts run on the main thread through
            // Device.BeginInvokeOnMainThread, and this method returns before they finish.
            Device.BeginInvokeOnMainThread
                   (async () =>
                   {
                       // Each case publishes a focus request with false for its control, sets the
                       // field from the scan, then starts the matching validation or lookup. Those
                       // methods are async void and are not awaited here.
                       switch (controlWithFocus)
                       {
                           case 0:
                               // make sure not the item portion of a multi-part barcode
                               if (barcodeScanData.MultiPartData == null)
                               {
                                   eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                                   LicensePlateNumber = barcodeScanData.BarcodeData;
                                   RaisePropertyChanged("LicensePlateNumber");
                                   ValidateLicensePlate();
                               }
                               break;

                           case 1:
                               // make sure not the item portion of a multi-part barcode
                               if (barcodeScanData.MultiPartData == null)
                               {
                                   eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                                   LicensePlateBin = barcodeScanData.BarcodeData;
                                   RaisePropertyChanged("LicensePlateBin");
                                   ValidateLicensePlateBin();
                               }
                               break;

                           case 3:
                               if (barcodeScanData.MultiPartData == null)
                               {
                                   eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, false));
                                   Memo = barcodeScanData.BarcodeData;
                                   ignoreMemoFocus = true;
                                   RaisePropertyChanged("Memo");
                               }
                               break;

                           // The item field accepts multi-part barcodes: the item identifier part
                           // fills the field, and the whole parsed data is passed to ItemLookup
                           // for the item page.
                           case 2:
                               if (barcodeScanData.MultiPartData == null)
                               {
                                   ItemToAdd = barcodeScanData.BarcodeData;
                               }
                               else
                               {
                                   ItemToAdd = barcodeScanData.MultiPartData.ItemIdentifier;
                               }

                               eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, false));
                               RaisePropertyChanged("ItemToAdd");
                               ItemLookup(barcodeScanData.MultiPartData);
                               break;

                           case 4:
                               // make sure not the item portion of a multi-part barcode
                               if (barcodeScanData.MultiPartData == null)
                               {
                                   eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, false));
                                   BinToAdd = barcodeScanData.BarcodeData;
                                   RaisePropertyChanged("BinToAdd");
                                   AddBinItems();
                               }
                               break;

                           default:
                               await ShowAlertDialog("Invalid Barcode Scan", "Entry field must have focus to receive barcode scan data.", "OK");
                               break;
                       }

                       // Runs right after the validation or lookup has started, before it
                       // completes, so focus is chosen from the field values as they are at this
                       // moment.
                       SetControlFocus();
                   });
        }

        /// <summary>
        /// This method processes the published control focus event
        /// </summary>
        /// <param name="eventData">The event data</param>
        private void ControlFocused((int controlID, bool focused) eventData)
        {
            // Any control reporting lost focus resets the tracking to -1. A control that gains
            // focus afterwards sets it again through its own event.
            if (eventData.focused)
            {
                controlWithFocus = eventData.controlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// This method processes the published control entry complete event
        /// </summary>
        /// <param name="controlID"></param>
        private void ControlEntryComplete(int controlID)
        {
            // Entry completion uses the same per-control routing as scans. The memo (3) only stops
            // being a focus target.
            if (controlID == 0)
            {
                ValidateLicensePlate();
            }
            else if (controlID == 1)
            {
                if (!string.IsNullOrWhiteSpace(LicensePlateBin))
                {
                    ValidateLicensePlateBin();
                }
                else
                {
                    // Finishing the plate bin field while it is blank means the plate has no bin:
                    // the field is locked, skipped by SetControlFocus, and binInternalID stays 0.
                    CanEnterBin = false;
                    ignoreLicensePlateBinFocus = true;
                    RaisePropertyChanged("CanEnterBin");
                }
            }
            else if (controlID == 3)
            {
                ignoreMemoFocus = true;
            }
            else if (controlID == 2)
            {
                ItemLookup(null);
            }
            else if (controlID == 4)
            {
                AddBinItems();
            }

            SetControlFocus();
        }

        /// <summary>
        /// This method attempts to set the control focus
        /// </summary>
        public void SetControlFocus()
        {
            bool focusSet = false;

            // Focus goes to the first blank field in this order: plate number, memo, plate bin,
            // then the add field for the mode. A field is skipped once its ignore flag is set.
            if (!ignoreLicensePlateFocus && string.IsNullOrWhiteSpace(LicensePlateNumber))
            {
                focusSet = true;
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }
            else if (!ignoreMemoFocus && string.IsNullOrWhiteSpace(Memo))
            {
                focusSet = true;
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
            }
            else if (!ignoreLicensePlateBinFocus && string.IsNullOrWhiteSpace(LicensePlateBin))
            {
                focusSet = true;
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
            }

            // Example: after the bin is validated with a number and memo set, no earlier field
            // applies, so focus goes to the bin-to-add field (4) in bin mode or to the item field
            // (2) otherwise, but only if that field is blank.
            if (!focusSet)
            {
                if (binMode)
                {
                    if (string.IsNullOrWhiteSpace(BinToAdd))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(ItemToAdd))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This method is called when the connection to the server is restored and updates the UI 
        /// based on what operation the user tried last
        /// </summary>
        private void ServerReconnect()
        {
            // Replays the recorded plate number check or item lookup, then resets the record to
            // None.
            switch (lastServerOperation)
            {
                case ServerOperation.LicensePlateCheck:
                    ValidateLicensePlate();
                    lastServerOperation = ServerOperation.None;
                    break;

                case ServerOperation.ItemLookup:
                    ItemLookup(null);
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// This method attempts to show the label print selection to the user
        /// </summary>
        public async void LPBuildPrint()
        {
            // Builds every kind of label data the print page can offer: one plate record, one item
            // record per operation, and per-serial or per-lot number records. It then navigates to
            // PrintLabelPage.
            InventoryNumber inventoryNumber;
            NavigationParameters parameters = new();

            LicensePlatePrintData licensePlatePrintData;
            InventoryItemPrintData inventoryItemPrintData;
            List<InventoryItemPrintData> itemsPrintData = new();
            List<InventoryNumberPrintData> uniqueNumberPrintData = new();

            // first make sure all the data is present
            if (string.IsNullOrEmpty(LicensePlateNumber))
            {
                await ShowAlertDialog("Missing Print Data", "A valid license plate number must be entered before any labels can be printed.", "OK");
                return;
            }

            #region Print Data Load

            // this section creates all the data objects needed to print labels
            // and sends the user to the print label page to select it

            licensePlatePrintData = new();
            licensePlatePrintData.LicensePlateNumber = LicensePlateNumber;
            licensePlatePrintData.Bin = LicensePlateBin;
            // A selected group location is used when present; otherwise the working location's
            // name is used.
            if (!string.IsNullOrWhiteSpace(SelectedLocation))
            {
                licensePlatePrintData.Location = SelectedLocation;
            }
            else
            {
                licensePlatePrintData.Location = ApplicationCommon.WorkingLocation.LocationName;
            }

            foreach (LicensePlateItemModel item in licensePlateItems)
            {
                foreach (LicensePlateOperationModel operationModel in item.LicensePlateOperations)
                {
                    // Reset for each operation, so a number found for a previous operation is not
                    // reused.
                    inventoryNumber = null;

                    // create inventory item data object, quantity property here is the total quantity of
                    // the inventory item across all the inventory numbers that represent that quantity
                    inventoryItemPrintData = new();
                    inventoryItemPrintData.LicensePlate = LicensePlateNumber;
                    inventoryItemPrintData.Name = item.Item.Name;
                    inventoryItemPrintData.Description = item.Item.Description;
                    inventoryItemPrintData.UPC = item.Item.UPC;
                    inventoryItemPrintData.UnitOfMeasure = operationModel.SelectedUnitOfMeasure;
                    inventoryItemPrintData.InventoryStatus = operationModel.InventoryStatusName;
                    inventoryItemPrintData.Quantity = operationModel.Quantity;
                    inventoryItemPrintData.CustomFields = item.Item.CustomFields;
                    itemsPrintData.Add(inventoryItemPrintData);

                    InventoryNumberPrintData uniqueNumberData;

                    if (item.Item.IsSerialItem)
                    {
                        // Searches the bins cached in the model's inventory data for the serial to
                        // get its receipt date and custom fields. The first bin holding it wins,
                        // and both loops stop.
                        foreach (Location location in item.ItemInventoryData)
                        {
                            foreach (Bin bin in location.GetBinsForItem(item.Item.InternalID))
                            {
                                inventoryNumber = bin.BinData[item.Item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
                                if (inventoryNumber != null)
                                {
                                    break;
                                }
                            }

                            if (inventoryNumber != null)
                            {
                                break;
                            }
                        }

                        // create inventory number data object, each unique serial is its own label, so 
                        // quantity on these will all be one
                        uniqueNumberData = new();
                        // Each serial gets its own record with quantity 1. Date and custom fields
                        // are filled only when the search found the number.
                        uniqueNumberData.ItemName = item.Item.Name;
                        uniqueNumberData.Number = operationModel.SerialNumber;
                        uniqueNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                        uniqueNumberData.InventoryStatus = operationModel.InventoryStatusName;
                        uniqueNumberData.Quantity = 1;
                        if (inventoryNumber != null)
                        {
                            uniqueNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                            uniqueNumberData.CustomFields = inventoryNumber.CustomFields;
                        }
                        uniqueNumberPrintData.Add(uniqueNumberData);
                    }
                    else if (item.Item.IsLotItem)
                    {
                        // guard against lot numbers with multiple rows
                        uniqueNumberData = uniqueNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber) && x.ItemName.Equals(item.Item.Name));
                        // Lot records are keyed by lot number and item name. Example: two
                        // operations on the same lot with quantities 4 and 6 produce one record
                        // with quantity 10.
                        if (uniqueNumberData == null)
                        {
                            foreach (Location location in item.ItemInventoryData)
                            {
                                foreach (Bin bin in location.GetBinsForItem(item.Item.InternalID))
                                {
                                    inventoryNumber = bin.BinData[item.Item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
                                    if (inventoryNumber != null)
                                    {
                                        break;
                                    }
                                }

                                if (inventoryNumber != null)
                                {
                                    break;
                                }
                            }

                            // create inventory number data object, each unique lot is its own label, quantity
                            // is the quantity of the lot line
                            uniqueNumberData = new();
                            uniqueNumberData.ItemName = item.Item.Name;
                            uniqueNumberData.Number = operationModel.LotNumber;
                            uniqueNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                            uniqueNumberData.InventoryStatus = operationModel.InventoryStatusName;
                            uniqueNumberData.Quantity = operationModel.Quantity;
                            if (inventoryNumber != null)
                            {
                                uniqueNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                uniqueNumberData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
                                uniqueNumberData.CustomFields = inventoryNumber.CustomFields;
                            }

                            uniqueNumberPrintData.Add(uniqueNumberData);
                        }
                        else // lot number line seen before, just add quantity onto existing label
                        {
                            // The record is already in uniqueNumberPrintData, so increasing its
                            // quantity updates the list entry directly.
                            uniqueNumberData.Quantity += operationModel.Quantity;
                        }
                    }
                }
            }

            #endregion

            // The print page receives the company's labels and default label, the supported data
            // kinds, and the data built above.
            parameters.Add("AvailableLabels", configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels);
            parameters.Add("DefaultLabel", configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultLabel);
            parameters.Add("SupportedPrintingData",
                            new List<ApplicationCommon.PrintingDataSupport>
                            {
                                ApplicationCommon.PrintingDataSupport.LicensePlate,
                                ApplicationCommon.PrintingDataSupport.InventoryItem,
                                ApplicationCommon.PrintingDataSupport.InventoryNumber
                            });
            parameters.Add("AvailableLicensePlatePrintData", new List<LicensePlatePrintData>
                           {
                               licensePlatePrintData
                           });
            parameters.Add("AvailableInventoryItemPrintData", itemsPrintData);
            parameters.Add("AvailableInventoryNumberPrintData", uniqueNumberPrintData);

            await NavigateToNewPage("PrintLabelPage", parameters);
        }

        /// <summary>
        /// This method attempts to print the license plate number
        /// </summary>
        private async void PrintLicensePlateNumber()
        {
            // Workflow printing applies only when the app settings have an entry for LicensePlate
            // with printing enabled; otherwise the method does nothing.
            if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("LicensePlate", 
                                                                                     out WorkflowPrintingSettings printingSettings))
            {
                if (printingSettings.WorkflowPrintingEnabled)
                {
                    // The user is prompted only when they have no printer and the offer has not
                    // been accepted yet. Declining leaves no printer, so the next check fails and
                    // nothing prints.
                    if (!configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser) && printerSetupPrompt)
                    {
                        if (await ShowAlertDialog("Setup Printer", "Workflow printing options are available for the license plate workflow and no printer is setup. Do you want to setup a printer?", "Yes", "No"))
                        {
                            printerSetupPrompt = false;
                            licensePlateAssignment = true;
                            await NavigateToNewPage("PrinterSetupPage", null);
                            return;
                        }
                    }

                    if (configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser))
                    {
                        WorkflowPrintingOption printOption;

                        // The configured option must exist and be tied to the "License Plate
                        // Number Assignment" event, and its label must be a known template;
                        // otherwise nothing prints.
                        printOption = configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(printingSettings.WorkflowOptionToPrint));
                        if (printOption != null && printOption.WorkflowEvent.Equals("License Plate Number Assignment"))
                        {
                            if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(printOption.Label, out LabelTemplate template))
                            {
                                LicensePlatePrintData printData;
                                WorkflowDrivenPrintData workflowPrintData;

                                printData = new();
                                printData.LicensePlateNumber = LicensePlateNumber;
                                printData.Bin = LicensePlateBin;
                                // A selected group location is used when present; otherwise the
                                // working location's name is used, as in LPBuildPrint.
                                if (!string.IsNullOrWhiteSpace(SelectedLocation))
                                {
                                    printData.Location = SelectedLocation;
                                }
                                else
                                {
                                    printData.Location = ApplicationCommon.WorkingLocation.LocationName;
                                }

                                workflowPrintData = new WorkflowDrivenPrintData();
                                workflowPrintData.LicensePlateData = printData;
                                workflowPrintData.PrintOption = printOption;
                                workflowPrintData.Template = template;

                                // These base-class steps run in order: build the print event data,
                                // mark that printing is in progress without returning to the root
                                // page, collect any user input for the first print event, then
                                // print.
                                CreateWorkflowDrivenPrintEventData(workflowPrintData);
                                navigateToRootPage = false;
                                processingWorkflowDrivenPrintData = true;
                                await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());
                                ExecuteWorkflowDrivenPrint();

                                string displayTags = "";
                                Dictionary<string, string> analyticsData = new();
                                // Logs each template tag with its values joined by ", ". Example:
                                // values A and B give "A, B, ", which is trimmed to "A, B". A tag
                                // with no values logs its own key as the value.
                                foreach (KeyValuePair<string, List<string>> templateTags in template.GetTemplateTags(template.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields))
                                {
                                    displayTags = "";
                                    if (templateTags.Value.Count > 0)
                                    {
                                        foreach (string tagValue in templateTags.Value)
                                        {
                                            displayTags += tagValue + ", ";
                                        }

                                        displayTags = displayTags.Substring(0, displayTags.Length - 2);
                                    }
                                    else
                                    {
                                        displayTags = templateTags.Key;
                                    }

                                    analyticsData.Add(templateTags.Key, displayTags);
                                }
                                analyticsData.Add("Workflow", "License Plate");
                                analyticsData.Add("PrintTrigger", "Workflow Driven");
                                ApplicationCommon.LogAppCenterEvent("PrintedLabelTemplateTags", analyticsData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method attempts to submit the queued validations for serial numbers
        /// </summary>
        /// <param name="promptForContinue">A flag indicating whether or not to prompt the user to continue with the submit</param>
        /// <returns><b>success</b> is true when the processing of the queue succeeded, and <b>continueSubmit</b> is true when the 
        /// <paramref name="promptForContinue"/> is false, or when the user wants to continue with the submit</returns>
        private async Task<(bool success, bool continueSubmit)> CheckQueuedSerialNumberValidation(bool promptForContinue)
        {
            (bool success, bool continueSubmit) result = (false, true);
            // The result starts as not successful with continuing allowed. success becomes true
            // only when results come back, so a null or empty result leaves it false.
            Location location = null;

            if (LicensePlateWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                IEnumerable<(string serialNumber, ValidateInventoryNumberResponseMessage response)> validationResults =
                                await ProcessQueuedSerialNumberValidationRequest(LicensePlateWorkflowCommon.QueuedInventoryNumberValidations);

                if (validationResults != null && validationResults.Any())
                {
                    List<string> failedNumbers = new();
                    foreach ((string serialNumber, ValidateInventoryNumberResponseMessage response) validationResult in validationResults)
                    {
                        foreach (LicensePlateItemModel itemModel in licensePlateItems)
                        {
                            // Iterates from the end so that, if the removal call drops the
                            // operation at i, the indexes still to be visited are unaffected.
                            for (int i = itemModel.LicensePlateOperations.Count - 1; i >= 0; i--)
                            {
                                if (itemModel.Item.IsSerialItem && itemModel.LicensePlateOperations[i].SerialNumber == validationResult.serialNumber)
                                {
                                    // The location comes from the model's own inventory data: the
                                    // working location by ID, or with a group, the one named
                                    // SelectedLocation.
                                    if (ApplicationCommon.WorkingLocation != null)
                                    {
                                        location = itemModel.ItemInventoryData.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
                                    }

                                    if (ApplicationCommon.WorkingLocationGroup != null)
                                    {
                                        location = itemModel.ItemInventoryData.FirstOrDefault(x => x.LocationName == SelectedLocation);
                                    }

                                    // An errored or invalid number is listed, and its operation is
                                    // removed through LicensePlateWorkflowCommon. The row then
                                    // shows the model's new quantity, or is removed once the
                                    // quantity reaches 0.
                                    if (validationResult.response.Error || !validationResult.response.IsValid)
                                    {
                                        failedNumbers.Add(validationResult.serialNumber);
                                        LicensePlateWorkflowCommon.RemoveLicensePlateOperation(validationResult.serialNumber, location, itemModel,
                                                                                               itemModel.LicensePlateOperations[i], loggingService);

                                        LicensePlateItemListViewModel viewModel = LicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(itemModel.Item.Name));
                                        if (viewModel != null)
                                        {
                                            if (itemModel.Quantity > 0)
                                            {
                                                viewModel.Quantity = itemModel.Quantity;

                                                if (itemModel.Item.StockUnitOfMeasure == null)
                                                {
                                                    viewModel.QuantityText = itemModel.Quantity.ToString();
                                                }
                                                else
                                                {
                                                    viewModel.QuantityText = itemModel.Quantity.ToString() + " " + itemModel.Item.StockUnitOfMeasure.UnitName;
                                                }
                                            }
                                            else
                                            {
                                                LicensePlateItems.Remove(viewModel);
                                            }
                                        }
                                    }
                                    else if (validationResult.response.IsValid)
                                    {
                                        Bin bin = null;
                                        // The matching bin is the response's first bin, also
                                        // matched on status when inventory status is enabled.
                                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                        {
                                            bin = location.GetBinsForItem(itemModel.Item.InternalID)
                                                          .FirstOrDefault(x => x.InternalID == validationResult.response.Bins.First().BinInternalId &&
                                                                               x.InventoryStatus.InternalID == validationResult.response.Bins.First().StatusId);
                                        }
                                        else
                                        {
                                            bin = location.GetBinsForItem(itemModel.Item.InternalID)
                                                          .FirstOrDefault(x => x.InternalID == validationResult.response.Bins.First().BinInternalId);
                                        }

                                        // Only when the bin is cached: the operation gets the
                                        // server's inventory number ID and defaults its status to
                                        // the bin's status, and the number is added to the bin
                                        // cache so LPBuildPrint's serial search can find it.
                                        if (bin != null)
                                        {
                                            itemModel.LicensePlateOperations[i].InventoryNumberInternalId = validationResult.response.InventoryNumberInternalId;
                                            if (itemModel.LicensePlateOperations[i].SelectedStatus == null)
                                            {
                                                itemModel.LicensePlateOperations[i].SelectedStatus = bin.InventoryStatus;
                                            }

                                            bin.BinData[itemModel.Item.InternalID].InventoryNumbers.Add(new InventoryNumber
                                                                                                        {
                                                                                                            InternalID = validationResult.response.InventoryNumberInternalId,
                                                                                                            Name = validationResult.response.InventoryNumber,
                                                                                                            QuantityAvailable = validationResult.response.TotalQuantityAvailable,
                                                                                                            QuantityOnHand = validationResult.response.TotalQuantityOnHand
                                                                                                        });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // we are successful whenever we actually got the validation results in places
                    result.success = true;

                    if (failedNumbers.Count > 0)
                    {
                        string displayString = "Validation of the following inventory numbers failed, put away operations in relation to these " +
                                               "inventory numbers have been removed." + Environment.NewLine;
                        foreach (string serialNumber in failedNumbers)
                        {
                            displayString += Environment.NewLine + serialNumber;
                        }

                        // On page return the removed numbers are only reported. Before a submit,
                        // the user chooses whether to continue, and that choice becomes
                        // continueSubmit.
                        if (!promptForContinue)
                        {
                            await ShowAlertDialog("Operations Removed", displayString, "OK");
                        }
                        else
                        {
                            bool submitContinue = await ShowAlertDialog("Operations Removed", displayString + Environment.NewLine + Environment.NewLine + "Do you wish to continue with the submit?",
                                                                        "Yes", "No");
                            result.continueSubmit = submitContinue;
                        }
                    }
                }
            }

            return (result);
        }

        #endregion

        /// <summary>
        /// Server operations that can be recorded in lastServerOperation when the connection is
        /// closed. None means there is nothing to replay.
        /// </summary>
        private enum ServerOperation
        {
            None,
            LicensePlateCheck,
            ItemLookup,
            BinLookup
        }
    }
}
