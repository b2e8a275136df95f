/*
 * Backs the receiving settings page, which edits scanning mode, workflow-driven label printing,
 * license plate defaults and the staging bin. Initialize fills every bound property from company
 * configuration, app settings and navigation parameters. SaveSettings writes the edits back, saves
 * app settings and returns to the previous page with parameters describing the choices. A typed or
 * scanned staging bin is checked by ValidateBin when control 0 finishes entry or receives a scan,
 * and the result is kept in a private copy of the staging locations that reaches app settings only
 * on save. Most properties are plain auto-properties, so the code raises PropertyChanged by name
 * after changing them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using static MisaVio.Common.ApplicationCommon;
using Location = BrisaRex.DataObjects.Location;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    public class ReceivingSettingsPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Backing field for NotUsingOzReceivingBin; true means the page's own ReceivingBin is
        /// used. For ToStaging, SaveSettings stores its inverse as UseOzReceivingBin.
        /// </summary>
        private bool notUsingOzReceivingBin;
        private bool receiveToLicensePlate;
        /// <summary>
        /// Workflow printing settings being edited: the session object passed in by the caller, the
        /// app's "Receiving" entry, or a new instance, chosen in Initialize. SaveSettings copies
        /// the page values into it.
        /// </summary>
        private WorkflowPrintingSettings currentWorkflowPrintingSettings;
        /// <summary>
        /// Read from the "ReceivingOperation" navigation parameter; it keeps its default value when
        /// that parameter is absent.
        /// </summary>
        private ReceivingOperation receivingOperation;
        private Location location;
        /// <summary>
        /// Working copy of the saved staging locations, rebuilt entry by entry in Initialize so
        /// that ValidateBin can add or change entries without touching AppSettings until
        /// SaveSettings assigns this list. It stays null when no "ReceivingOperation" parameter was
        /// passed, yet the Location and NotUsingOzReceivingBin setters read it.
        /// </summary>
        private List<StagingLocation> stagingLocations;
        /// <summary>
        /// Null when the caller passed no "OrderReceiveToLP". When it has a value, the
        /// receive-to-license-plate choice belongs to the order: SaveSettings returns it as a
        /// navigation parameter and does not store it in app settings.
        /// </summary>
        private bool? orderReceiveToLP;
        /// <summary>
        /// Id of the control that currently has focus, or -1 for none. Id 0 is the receiving bin
        /// entry: only that id triggers bin validation and accepts scanned barcodes.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// True when the caller supplied session printing settings; SaveSettings then leaves the
        /// app-level "Receiving" entry untouched.
        /// </summary>
        private bool hasSessionWorkflowPrintingSettings;
        /// <summary>
        /// Bin types passed to ValidateEnteredBin when a staging bin is checked.
        /// </summary>
        private readonly string[] binTypesToExclude;

        public ReceivingSettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService,
            IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, 
            BrisaRex.Services.IDataCommunicationService dataCommunicationService, ILoggingService loggingService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // No control is treated as focused until a ControlFocusEvent reports one.
            controlWithFocus = -1;

            // These display strings are matched literally in SaveSettings and Initialize to map to
            // and from the ReceivingConfiguration scanning mode constants.
            ScanningModes = new ObservableCollection<string>{ "Standard", "Fast Scan" };
            
            binTypesToExclude = new[] {"Ignore"};

            // The four option lists start empty and are filled in Initialize from the company's
            // workflow printing options.
            AvailableLicensePlateWorkflowPrintingOptions = new ObservableCollection<string>();
            AvailablePurchaseOrderWorkflowPrintingOptions = new ObservableCollection<string>();
            AvailableTransferOrderWorkflowPrintingOptions = new ObservableCollection<string>();
            AvailableReturnAuthorizationWorkflowPrintingOptions = new ObservableCollection<string>();

            
            // AvailableLocations stays null without a working location group. That null hides the
            // location picker and makes Initialize fall back to ApplicationCommon.WorkingLocation.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                var availLocations = new List<Location>();
                foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    availLocations.Add(location);
                }

                AvailableLocations = availLocations;
            }
            
            // Save is enabled through CanExecuteSaveCommand, so every change to the bin, the
            // toggle or the location must be followed by RaiseCanExecuteChanged.
            SaveCommand = new DelegateCommand(SaveSettings, CanExecuteSaveCommand);
            CancelCommand = new DelegateCommand(DiscardChanges);
        }

        public bool ShowLicensePlateSettings { get; set; }
        
        public ObservableCollection<string> ScanningModes { get; private set; }

        public string SelectedScanningMode { get; set; }

        /// <summary>
        /// Set in Initialize when the company defines at least one workflow printing option.
        /// </summary>
        public bool WorkflowPrintingConfigured { get; private set; }
        
        public bool EnableWorkflowPrinting { get; set; }
        
        public ObservableCollection<string> AvailableLicensePlateWorkflowPrintingOptions { get; private set; }

        public string LicensePlateWorkflowPrintOption { get; set; }
        /// <summary>
        /// True when any company option lists "PurchaseOrder". SaveSettings keeps the PurchaseOrder
        /// print entry only while this is true and removes it otherwise. The TransferOrder and
        /// ReturnAuthorization flags below work the same way.
        /// </summary>
        public bool WorkflowPrintingPurchaseOrders { get; private set; }

        public bool WorkflowPrintingOnPurchaseOrder { get; set; }
        
        public ObservableCollection<string> AvailablePurchaseOrderWorkflowPrintingOptions { get; private set; }
        
        public string PurchaseOrderWorkflowPrintOption { get; set; }
        
        public bool WorkflowPrintingTransferOrders { get; private set; }

        public bool WorkflowPrintingOnTransferOrder { get; set; }
        
        public ObservableCollection<string> AvailableTransferOrderWorkflowPrintingOptions { get; private set; }
        
        public string TransferOrderWorkflowPrintOption { get; set; }
        
        public bool WorkflowPrintingReturnAuthorizations { get; private set; }

        public bool WorkflowPrintingOnReturnAuthorization { get; set; }

        public ObservableCollection<string> AvailableReturnAuthorizationWorkflowPrintingOptions { get; private set; }
        
        public string ReturnAuthorizationWorkflowPrintOption { get; set; }
        
        /// <summary>
        /// Plain auto-property; every writer raises "ReceivingBin" itself.
        /// </summary>
        public string ReceivingBin { get; set; }
        
        
        /// <summary>
        /// Choosing the page's own bin also decides whether the location picker shows and reloads
        /// ReceivingBin from the saved staging bins.
        /// </summary>
        public bool NotUsingOzReceivingBin
        {
            get => notUsingOzReceivingBin;
            set
            {
                notUsingOzReceivingBin = value;
                if (notUsingOzReceivingBin)
                {

                    // The picker is shown only when the constructor built a location list.
                    if (AvailableLocations != null)
                    {
                        ShowLocations = true;
                    }
                    else
                    {
                        ShowLocations = false;
                    }

                    // The bin is cleared first, then refilled for ToStaging. For example, if
                    // Location is named "X" and a staging entry for "X" holds bin "B", turning the
                    // toggle on leaves ReceivingBin as "B". With no matching entry it stays empty.
                    ReceivingBin = "";
                    if (receivingOperation == ReceivingOperation.ToStaging)
                    {
                        // Reads Location.LocationName, so Location and stagingLocations must
                        // already be set. Initialize assigns Location before it sets this toggle.
                        var location = stagingLocations.FirstOrDefault(l => l.LocationName == Location.LocationName);
                        if (location != null)
                        {
                            ReceivingBin = location.StagingBin;
                        }
                    }
                }
                else
                {
                    ShowLocations = false;
                }
                // ReceivingBin and ShowLocations are auto-properties changed here, so their change
                // notifications are raised along with this property's.
                RaisePropertyChanged("NotUsingOzReceivingBin");
                RaisePropertyChanged("ReceivingBin");
                RaisePropertyChanged("ShowLocations");
                // Save availability depends on this toggle and on ReceivingBin.
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ShowStagingBinToggle { get; set; }

        public bool ReceiveToLicensePlate
        {
            get => receiveToLicensePlate;
            set
            {
                receiveToLicensePlate = value;
                RaisePropertyChanged("ReceiveToLicensePlate");
            }
        }

        public bool DefaultIsPickableForLicensePlate { get; set; }

        public bool ShowLocations { get; set; }

        public IEnumerable<Location> AvailableLocations { get; private set; }

        /// <summary>
        /// Changing the location loads that location's saved staging bin into ReceivingBin, or
        /// empties it when none is saved. Assigning null only stores the null and leaves the bin
        /// and the Save state unchanged. No change notification is raised for Location itself;
        /// Initialize raises it.
        /// </summary>
        public Location Location
        { 
            get => location;
            set
            {
                location = value;
                if (location != null)
                {
                    var stagingLocation = stagingLocations.FirstOrDefault(l => l.LocationName == value.LocationName);
                    if (stagingLocation == null)
                    {
                        ReceivingBin = "";
                    }
                    else
                    {
                        ReceivingBin = stagingLocation.StagingBin;
                    }
                    
                    RaisePropertyChanged("ReceivingBin");
                    SaveCommand.RaiseCanExecuteChanged();
                }
            }
        }


        public DelegateCommand SaveCommand { get; private set; }
        
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Save is blocked in only one case: a ToStaging operation that uses the page's own bin
        /// while ReceivingBin is blank or whitespace.
        /// </summary>
        private bool CanExecuteSaveCommand()
        {
            if (receivingOperation == ReceivingOperation.ToStaging && NotUsingOzReceivingBin && string.IsNullOrWhiteSpace(ReceivingBin))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Command handler: writes every edited setting to configuration and app settings, saves,
        /// then navigates back with parameters. It is async void because a DelegateCommand needs a
        /// void action.
        /// </summary>
        private async void SaveSettings()
        {
            // The analytics event includes DefinedStagingBin only when a bin is entered and the
            // staging toggle is visible, which is the ToStaging case.
            if (!string.IsNullOrWhiteSpace(ReceivingBin) && ShowStagingBinToggle)
            {
                ApplicationCommon.LogAppCenterEvent("ReceivingSettingChanged", new Dictionary<string,string>
                {
                    {"ScanningMode", SelectedScanningMode}, {"DefinedStagingBin", "true"}
                });
            }
            else
            {
                ApplicationCommon.LogAppCenterEvent("ReceivingSettingChanged", new Dictionary<string, string>
                {
                    {"ScanningMode", SelectedScanningMode}
                });
            }

            
            // Maps the display string back to the configuration constant. Any other value,
            // including null when Initialize recognised neither mode, leaves ScanningMode
            // unchanged.
            switch (SelectedScanningMode)
            {
                case "Standard":
                    configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode =
                        ReceivingConfiguration.StandardScanningMode;
                    break;
                case "Fast Scan":
                    configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode =
                        ReceivingConfiguration.FastScanScanningMode;
                    break;
            }

            // License plate printing uses the top-level settings; order types use the
            // OrderPrintOptions entries below.
            currentWorkflowPrintingSettings.WorkflowPrintingEnabled = EnableWorkflowPrinting;
            currentWorkflowPrintingSettings.WorkflowOptionToPrint = LicensePlateWorkflowPrintOption;

            // For each order type the company supports, the entry is created if missing and then
            // overwritten with the page values. For an unsupported type, any stale entry is
            // removed. For example, if the company drops all "TransferOrder" options, a saved
            // TransferOrder entry is deleted on the next save.
            if (WorkflowPrintingPurchaseOrders)
            {
                if (!currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("PurchaseOrder"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Add("PurchaseOrder", new OrderPrintOption());    
                }

                currentWorkflowPrintingSettings.OrderPrintOptions["PurchaseOrder"].LabelPrintEnabled = WorkflowPrintingOnPurchaseOrder;
                currentWorkflowPrintingSettings.OrderPrintOptions["PurchaseOrder"].WorkflowOptionToPrint = PurchaseOrderWorkflowPrintOption;
            }
            else
            {
                if (currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("PurchaseOrder"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Remove("PurchaseOrder");        
                }
            }
            
            if (WorkflowPrintingTransferOrders)
            {
                if (!currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("TransferOrder"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Add("TransferOrder", new OrderPrintOption());    
                }

                currentWorkflowPrintingSettings.OrderPrintOptions["TransferOrder"].LabelPrintEnabled = WorkflowPrintingOnTransferOrder;
                currentWorkflowPrintingSettings.OrderPrintOptions["TransferOrder"].WorkflowOptionToPrint = TransferOrderWorkflowPrintOption;
            }
            else
            {
                if (currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("TransferOrder"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Remove("TransferOrder");        
                }
            }
            
            if (WorkflowPrintingReturnAuthorizations)
            {
                if (!currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("ReturnAuthorization"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Add("ReturnAuthorization", new OrderPrintOption());    
                }

                currentWorkflowPrintingSettings.OrderPrintOptions["ReturnAuthorization"].LabelPrintEnabled = WorkflowPrintingOnReturnAuthorization;
                currentWorkflowPrintingSettings.OrderPrintOptions["ReturnAuthorization"].WorkflowOptionToPrint = ReturnAuthorizationWorkflowPrintOption;
            }
            else
            {
                if (currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("ReturnAuthorization"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Remove("ReturnAuthorization");        
                }
            }
            
            // Session settings supplied by the caller are not stored under the app's "Receiving"
            // key.
            if (!hasSessionWorkflowPrintingSettings)
            {
                if (configurationService.AppSettings.WorkflowDrivenPrinting.ContainsKey("Receiving"))
                {
                    configurationService.AppSettings.WorkflowDrivenPrinting["Receiving"] = currentWorkflowPrintingSettings;
                }
                else
                {
                    configurationService.AppSettings.WorkflowDrivenPrinting.Add("Receiving", currentWorkflowPrintingSettings);
                }
            }
            
            // Only staging operations change the bin setting. The staging list is replaced with
            // the working copy only when the page's own bin is in use, so bins validated while the
            // toggle is off are discarded.
            if (receivingOperation == ReceivingOperation.ToStaging)
            {
                if (NotUsingOzReceivingBin)
                {
                    configurationService.AppSettings.Receiving.UseOzReceivingBin = false;
                    configurationService.AppSettings.StagingLocations = stagingLocations;
                }
                else
                {
                    configurationService.AppSettings.Receiving.UseOzReceivingBin = true;
                }    
            }

            // The app-level default changes only when the choice is not order-specific.
            if (!orderReceiveToLP.HasValue)
            {
                configurationService.AppSettings.Receiving.ReceiveToLicensePlate = ReceiveToLicensePlate;
            }

            // Settings are saved before navigating away, so the previous page reads the new
            // values.
            configurationService.SaveApplicationSettings();
            
            var navParams = new NavigationParameters();
            navParams.Add("DefaultIsPickableForLP", DefaultIsPickableForLicensePlate);
            // The previous page receives the pickable default and the operation, whatever was
            // edited.
            navParams.Add("ReceivingOperation", receivingOperation);

            // OrderReceiveToLP is sent back only when it was received, carrying the possibly
            // changed ReceiveToLicensePlate.
            if (orderReceiveToLP.HasValue)
            {
                navParams.Add("OrderReceiveToLP", ReceiveToLicensePlate);
            }
            await NavigateToPreviousPage(navParams);
        }

        /// <summary>
        /// Navigates back without saving. The staging list copy and the page values are dropped,
        /// and currentWorkflowPrintingSettings is left as it was, because only SaveSettings writes
        /// to it.
        /// </summary>
        private async void DiscardChanges()
        {
            await NavigateToPreviousPage(null);
        }

        /// <summary>
        /// Checks ReceivingBin against the server for the relevant location. On success it records
        /// the bin and its InternalID in the working staging list. On failure it shows the error,
        /// clears the bin and refocuses the bin entry.
        /// </summary>
        private async void ValidateBin()
        {
            if (CanSendNetworkRequest())
            {
                // Initialised with typed nulls so the tuple variable gets named, typed elements;
                // the awaited call below replaces the value.
                var validateBinResult = (locationFrom: (Location) null, bin: (Bin) null, errorMessage: "", validateBinResponse: (ValidateBinResponseMessage) null);
                
                Location binLocation = null;
                // The picked Location is used only while the picker is visible; otherwise the
                // app's working location is used.
                if (ShowLocations)
                {
                    binLocation = Location;
                }
                else
                {
                    binLocation = ApplicationCommon.WorkingLocation;
                }
                validateBinResult = await ValidateEnteredBin(ReceivingBin, false, binLocation.LocationName, true, binTypesToExclude);
                if (validateBinResult.bin != null)
                {
                    // Finds the entry for the location, adding a new one for a location that had
                    // no staging bin, then stores the entered text and the validated bin's id.
                    var savedStagingLocation = stagingLocations.FirstOrDefault(location => location.LocationName == binLocation.LocationName);
                    if (savedStagingLocation == null)
                    {
                        savedStagingLocation = new StagingLocation
                        {
                            LocationName = binLocation.LocationName
                        };
                        
                        stagingLocations.Add(savedStagingLocation);
                    }

                    savedStagingLocation.StagingBin = ReceivingBin;
                    savedStagingLocation.StagingBinId = validateBinResult.bin.InternalID;
                    
                }
                else
                {
                    // The bin is cleared and a (0, true) focus request sends the user back to the
                    // bin entry. With the toggle on in ToStaging, the empty bin disables Save.
                    await ShowErrorDialog("Request Error", validateBinResult.errorMessage, validateBinResult.validateBinResponse);
                    ReceivingBin = "";
                    RaisePropertyChanged("ReceivingBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
                
            }
            else
            {
                // Without a network connection only the status is shown; the entered bin is
                // neither validated nor cleared.
                DisplayConnectionStatus();
            }
            
            // Runs on every path, because the bin may have been cleared or the staging list
            // changed.
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Handles UserDataEntryCompleteEvent; only completing the bin entry (id 0) starts
        /// validation.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (controlID == 0)
            {
                ValidateBin();
            }
        }
        
        /// <summary>
        /// A focus loss reported by any control resets the tracked focus to -1, even if another
        /// control had gained it.
        /// </summary>
        private void ControlFocused((int controlID, bool focusReceived) eventData)
        {
            if (eventData.focusReceived)
            {
                controlWithFocus = eventData.controlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Handles hardware and camera scans. Scans are ignored while any dialog is shown.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown) return;
            
            // A scan mapped to a page button is consumed here. Only "Cancel" has an effect, and
            // other mapped buttons do nothing further.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonForScan))
            {
                if (buttonForScan == "Cancel")
                {
                    DiscardChanges();
                }

                return;
            }
            
            // A scan that names its source control overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }
            
            // Scans are accepted only when the bin entry is the target; otherwise they are
            // dropped.
            if (controlWithFocus == 0)
            {
                ReceivingBin = barcodeScanData.BarcodeData;
                RaisePropertyChanged("ReceivingBin");
                
                // On the main thread, publishes a (0, false) focus request for the bin entry, then
                // validates the scanned bin.
                Device.BeginInvokeOnMainThread(() =>
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                    ValidateBin();
                });
            }
        }

        /// <summary>
        /// Camera scans come back as dialog results and go through the same path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);
            
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Runs once with the navigation parameters and loads every bound property. It also sets up
        /// stagingLocations and the Location and bin state only when a "ReceivingOperation"
        /// parameter is present.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // If the configured mode matches neither constant, SelectedScanningMode stays null.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.StandardScanningMode)
            {
                SelectedScanningMode = "Standard";
            }
            else if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode)
            {
                SelectedScanningMode = "Fast Scan";
            }
            
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions != null
                && configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions.Count > 0)
            {
                WorkflowPrintingConfigured = true;
                
                foreach (var workflowPrintingOption in configurationService.CompanyConfiguration.ReceivingConfiguration
                    .WorkflowPrintingOptions)
                {
                    // Options with order types are listed under each type they name, so an option
                    // naming both "PurchaseOrder" and "TransferOrder" appears in both lists.
                    // Unrecognised types are ignored. Options with no order types are license
                    // plate options.
                    if (workflowPrintingOption.OrderTypes.Count > 0)
                    {
                        foreach (var orderType in workflowPrintingOption.OrderTypes)
                        {
                            switch (orderType)
                            {
                                case "PurchaseOrder":
                                    WorkflowPrintingPurchaseOrders = true;
                                    AvailablePurchaseOrderWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                                    break;
                                case "TransferOrder":
                                    WorkflowPrintingTransferOrders = true;
                                    AvailableTransferOrderWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                                    break;
                                case "ReturnAuthorization":
                                    WorkflowPrintingReturnAuthorizations = true;
                                    AvailableReturnAuthorizationWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                                    break;
                            }    
                        }
                    }
                    else
                    {
                        AvailableLicensePlateWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                    }
                }

                // A single available option is preselected. A saved choice read further down
                // overwrites it.
                if (AvailablePurchaseOrderWorkflowPrintingOptions.Count == 1)
                {
                    PurchaseOrderWorkflowPrintOption = AvailablePurchaseOrderWorkflowPrintingOptions.First();
                }

                if (AvailableTransferOrderWorkflowPrintingOptions.Count == 1)
                {
                    TransferOrderWorkflowPrintOption = AvailableTransferOrderWorkflowPrintingOptions.First();
                }

                if (AvailableReturnAuthorizationWorkflowPrintingOptions.Count == 1)
                {
                    ReturnAuthorizationWorkflowPrintOption = AvailableReturnAuthorizationWorkflowPrintingOptions.First();
                }
            }

            // Caller-supplied session settings take precedence over the app-level "Receiving"
            // entry; a new empty settings object is the last fallback.
            if (parameters.TryGetValue("SessionWorkflowPrintingSettings", out WorkflowPrintingSettings workflowPrintingSettings))
            {
                currentWorkflowPrintingSettings = workflowPrintingSettings;
                hasSessionWorkflowPrintingSettings = true;
            }
            else
            {
                hasSessionWorkflowPrintingSettings = false;
                if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Receiving", out WorkflowPrintingSettings appWorkflowPrintingSettings))
                {
                    currentWorkflowPrintingSettings = appWorkflowPrintingSettings;
                }
                else
                {
                    currentWorkflowPrintingSettings = new WorkflowPrintingSettings();
                }
            }
            
            

            EnableWorkflowPrinting = currentWorkflowPrintingSettings.WorkflowPrintingEnabled;
            LicensePlateWorkflowPrintOption = currentWorkflowPrintingSettings.WorkflowOptionToPrint;
            
            // Only the three known order type keys are read into the page; any other keys are
            // ignored here.
            foreach (var orderPrintOption in currentWorkflowPrintingSettings.OrderPrintOptions)
            {
                switch (orderPrintOption.Key)
                {
                    case "PurchaseOrder":
                        WorkflowPrintingOnPurchaseOrder = orderPrintOption.Value.LabelPrintEnabled;
                        PurchaseOrderWorkflowPrintOption = orderPrintOption.Value.WorkflowOptionToPrint;
                        break;
                    case "TransferOrder":
                        WorkflowPrintingOnTransferOrder = orderPrintOption.Value.LabelPrintEnabled;
                        TransferOrderWorkflowPrintOption = orderPrintOption.Value.WorkflowOptionToPrint;
                        break;
                    case "ReturnAuthorization":
                        WorkflowPrintingOnReturnAuthorization = orderPrintOption.Value.LabelPrintEnabled;
                        ReturnAuthorizationWorkflowPrintOption = orderPrintOption.Value.WorkflowOptionToPrint;
                        break;
                }
            }

            // Without this parameter, receivingOperation keeps its default and stagingLocations
            // stays null.
            if (parameters.TryGetValue("ReceivingOperation", out receivingOperation))
            {
                stagingLocations = new List<StagingLocation>();
                // Each saved entry is copied into a new StagingLocation so that edits stay local
                // until save.
                configurationService.AppSettings.StagingLocations.ForEach(sl =>
                {
                    stagingLocations.Add(new StagingLocation
                    {
                        LocationName = sl.LocationName,
                        StagingBin = sl.StagingBin,
                        StagingBinId = sl.StagingBinId
                    });
                });
                
                StagingLocation selectedStagingLocation = null;
                
                // stagingLocations must be assigned before this, because the Location setter reads
                // it. The first listed location is selected by default, and the setter loads its
                // saved bin.
                if (AvailableLocations != null)
                {
                    Location = AvailableLocations.First();
                }
                else
                {
                    Location = ApplicationCommon.WorkingLocation;
                }

                // Looks up the saved staging entry for the selected location, but only for staging
                // operations.
                if (receivingOperation == ReceivingOperation.ToStaging && stagingLocations.Any())
                {
                    selectedStagingLocation = stagingLocations.FirstOrDefault(sl =>
                        sl.LocationName == Location.LocationName);
                }

                switch (receivingOperation)
                {
                    // Receiving to a bin hides the toggle, forces the page's own bin on and starts
                    // with an empty bin. With this operation the setter skips the staging lookup.
                    case ReceivingOperation.ToBin:
                        ShowStagingBinToggle = false;
                        NotUsingOzReceivingBin = true;
                        ReceivingBin = "";
                        RaisePropertyChanged("NotUsingOzReceivingBin");
                        RaisePropertyChanged("ReceivingBin");
                        break;
                    case ReceivingOperation.ToStaging:
                        ShowStagingBinToggle = true;
                        // The toggle starts as the inverse of the saved UseOzReceivingBin.
                        if (configurationService.AppSettings.Receiving.UseOzReceivingBin)
                        {
                            NotUsingOzReceivingBin = false;
                            ReceivingBin = "";
                            RaisePropertyChanged("NotUsingOzReceivingBin");
                            RaisePropertyChanged("ReceivingBin");
                        }
                        else
                        {
                            // The setter already loads the bin for Location. The lines below set
                            // the same value again from selectedStagingLocation, or empty when
                            // there is no entry.
                            NotUsingOzReceivingBin = true;
                            if (selectedStagingLocation == null)
                            {
                                ReceivingBin = "";    
                            }
                            else
                            {
                                ReceivingBin = selectedStagingLocation.StagingBin;
                            }
                            RaisePropertyChanged("NotUsingOzReceivingBin");
                            RaisePropertyChanged("ReceivingBin");
                        }
                        
                        break;
                }
            }

            // An order-specific value from the caller takes precedence over the app-level default
            // and marks the choice as order-specific for SaveSettings.
            if (parameters.TryGetValue("OrderReceiveToLP", out bool orderReceiveToLP))
            {
                this.orderReceiveToLP = orderReceiveToLP;
                ReceiveToLicensePlate = orderReceiveToLP;
            }
            else
            {
                this.orderReceiveToLP = null;
                ReceiveToLicensePlate = configurationService.AppSettings.Receiving.ReceiveToLicensePlate;

            }

            // The caller's value wins; otherwise the company's license plate configuration gives
            // the default.
            if (parameters.TryGetValue("DefaultIsPickableForLP", out bool defaultIsPickableForLP))
            {
                DefaultIsPickableForLicensePlate = defaultIsPickableForLP;
            }
            else
            {
                DefaultIsPickableForLicensePlate = configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultIsPickableFlag;
            }
            
            if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled)
            {
                ShowLicensePlateSettings = true;
            }
            else
            {
                ShowLicensePlateSettings = false;
            }
            
            // Most of these properties are auto-properties set without notification above, so the
            // bindings are refreshed here in one pass.
            RaisePropertyChanged("SelectedScanningMode");

            RaisePropertyChanged("WorkflowPrintingConfigured");
            RaisePropertyChanged("EnableWorkflowPrinting");
            RaisePropertyChanged("LicensePlateWorkflowPrintOption");
            
            RaisePropertyChanged("WorkflowPrintingPurchaseOrders");
            RaisePropertyChanged("WorkflowPrintingOnPurchaseOrder");
            RaisePropertyChanged("PurchaseOrderWorkflowPrintOption");
            
            RaisePropertyChanged("WorkflowPrintingTransferOrders");
            RaisePropertyChanged("WorkflowPrintingOnTransferOrder");
            RaisePropertyChanged("TransferOrderWorkflowPrintOption");

            RaisePropertyChanged("WorkflowPrintingReturnAuthorizations");
            RaisePropertyChanged("WorkflowPrintingOnReturnAuthorization");
            RaisePropertyChanged("ReturnAuthorizationWorkflowPrintOption");

            RaisePropertyChanged("ShowStagingBinToggle");
            RaisePropertyChanged("Location");

            RaisePropertyChanged("ReceiveToLicensePlate");
            RaisePropertyChanged("DefaultIsPickableForLicensePlate");

            RaisePropertyChanged("ShowLicensePlateSettings");
            
            // CanExecuteSaveCommand depends on the operation, toggle and bin that were just
            // loaded.
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Subscribes to focus, entry-complete and, unless the camera scanner is on, hardware
        /// barcode events. This happens only when the parameters contain "ForwardNav" or "BackNav".
        /// Tokens go into the shared ApplicationCommon queue. With the camera scanner, scans arrive
        /// through DialogClosed instead.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>()
                        .Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>()
                    .Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>()
                    .Subscribe(ControlEntryComplete));
            }
        }
    }
}
