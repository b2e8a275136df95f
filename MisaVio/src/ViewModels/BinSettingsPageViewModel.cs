/*
 * The page shows a bin's type and lets the user change it. Initialize takes the bin and location
 * ID passed by the bin lookup page, decides whether the type is editable, and fills the choices
 * and current selection. SaveSettings sends the chosen type to the server, updates the bin's
 * BinType on success and navigates back, while DiscardChanges only navigates back. Barcode scans
 * naming the Submit or Cancel button trigger the same two actions.
 */
namespace MisaVio.ViewModels
{
    using MisaVio.Common;
    using MisaVio.DataObjects;
    using MisaVio.Events;
    using MisaVio.Services;
    using MisaVio.Views;
    using BrisaRex.DataObjects;
    using BrisaRex.ResponseMessageObjects;
    using BrisaRex.Services;
    using Prism.Commands;
    using Prism.Events;
    using Prism.Navigation;
    using Prism.Services;
    using Prism.Services.Dialogs;
    using System;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using MisaVio.Dialogs;

    /// <summary>
    /// View model for the BinSettingsPage page.
    /// </summary>
    public class BinSettingsPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// The bin.
        /// </summary>
        private Bin bin;

        /// <summary>
        /// The bin location ID.
        /// </summary>
        private int binLocationId;

        /// <summary>
        /// Initializes a new instance of the <see cref="BinSettingsPageViewModel"/> class.
        /// </summary>
        /// <param name="configurationService">Configuration service.</param>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="eventAggregator">Event aggregator.</param>
        /// <param name="dialogService">Dialog service.</param>
        /// <param name="pageDialogService">Page dialog service.</param>
        /// <param name="dataCommunicationService">Data communication service.</param>
        /// <param name="loggingService">Logging service.</param>
        public BinSettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // BinTypes starts empty; Initialize fills it once the bin's current type is known.
            this.BinTypes = new ObservableCollection<string>();
            this.SaveCommand = new DelegateCommand(this.SaveSettings);
            this.CancelCommand = new DelegateCommand(this.DiscardChanges);
        }

        /// <summary>
        /// Gets the bin types.
        /// </summary>
        public ObservableCollection<string> BinTypes { get; private set; }

        /// <summary>
        /// Gets or sets the selected bin type.
        /// </summary>
        public string SelectedBinType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not we can change the bin type.
        /// </summary>
        public bool CanChangeBinType { get; set; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public DelegateCommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Barcode scanned.
        /// </summary>
        /// <param name="barcodeScanData">Barcode scan data.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Check if a dialog is currently shown.
            if (this.DialogShown || this.pageDialogShown)
            {
                return;
            }

            // TriggerButtonActionForBarcodeScan reports whether the scan names a button and gives
            // its title; "Submit" saves, "Cancel" discards, and any other title does nothing.
            if (this.TriggerButtonActionForBarcodeScan(barcodeScanData, out string barcodeScanButtonTitle))
            {
                switch (barcodeScanButtonTitle)
                {
                    case "Submit":
                        this.SaveSettings();
                        break;
                    case "Cancel":
                        this.DiscardChanges();
                        break;
                }
            }
        }

        /// <summary>
        /// Saves bin settings.
        /// </summary>
        private async void SaveSettings()
        {
            // taskError suppresses the no-response alert when the exception path has already
            // handled the failure.
            bool taskError = false;

            // Check if we cannot change the bin type.
            if (!this.CanChangeBinType)
            {
                // Fixed-type bins, or a page initialized without a bin, send no request; saving
                // simply returns to the previous page.
                await this.NavigateToPreviousPage();
                return;                
            }

            // The status dialog opened here is closed right after the request finishes, before any
            // result dialog.
            this.ShowDialog(nameof(StatusDialog), null);

            // Send status message.
            this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating bin type" });

            // The selected type string is sent together with the bin's internal ID and the
            // location ID received in Initialize.
            Task<ResponseMessage> updateBinTypeTask = this.dataCommunicationService.UpdateBinType(this.bin.InternalID, this.SelectedBinType, this.binLocationId);
            ResponseMessage updateBinTypeResponse = null;

            try
            {
                updateBinTypeResponse = await updateBinTypeTask;
            }
            catch (Exception ex)
            {
                this.loggingService.LogEvent($"{nameof(BinSettingsPageViewModel)}.{nameof(this.SaveSettings)}", "Exception occured during task execution of sending update bin type request. " + $"caught exception: {ex.Message} task exception: {updateBinTypeTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                taskError = true;
            }

            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

            if (updateBinTypeResponse != null)
            {
                if (!updateBinTypeResponse.Error)
                {
                    // The bin's type is changed only after the server confirms, parsed from the
                    // same string that was sent; the user is then told and returned to the
                    // previous page.
                    this.bin.BinType = Bin.GetBinTypeFromString(this.SelectedBinType);
                    await this.ShowAlertDialog("Settings Saved", "Bin settings successfully saved.", "OK");
                    await this.NavigateToPreviousPage();
                }
                else
                {
                    // On a server error the page stays open, so the user can retry or cancel.
                    await this.ShowErrorDialog("Bin Update Error", $"Error updating bin type for bin {this.bin.BinName}.", updateBinTypeResponse);
                }
            }
            else
            {
                if (!taskError)
                {
                    await this.ShowAlertDialog("Bin Update Error", "No response received from the server for the bin update request.", "OK");
                }                
            }
        }

        /// <summary>
        /// Discards changes.
        /// </summary>
        private async void DiscardChanges()
        {
            await this.NavigateToPreviousPage();
        }

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public void Initialize(INavigationParameters parameters)
        {
            // Both keys must be found; the second lookup runs only if the first succeeds, and if
            // either fails no choices are added and CanChangeBinType keeps its default false.
            if (parameters.TryGetValue("SelectedBin", out this.bin) && parameters.TryGetValue("LocationID", out this.binLocationId))
            {
                // Virtual, SavedSession and LicensePlate bins are fixed; every other type can be
                // changed.
                switch (this.bin.BinType)
                {
                    case Bin.BinTypes.Virtual:
                    case Bin.BinTypes.SavedSession:
                    case Bin.BinTypes.LicensePlate:
                        this.CanChangeBinType = false;
                        break;
                    default:
                        this.CanChangeBinType = true;
                        break;
                }

                // Editable bins get the four assignable types; fixed bins get only their own type,
                // added in the next switch, so the picker can still show the current value.
                if (this.CanChangeBinType)
                {
                    this.BinTypes.Add("None");
                    this.BinTypes.Add("Staging");
                    this.BinTypes.Add("PickableStaging");
                    this.BinTypes.Add("Ignore");
                }

                // Maps the current enum value to its display string, for example Staging to
                // "Staging"; a type not listed leaves SelectedBinType unset.
                switch (this.bin.BinType)
                {
                    case Bin.BinTypes.None:
                        this.SelectedBinType = "None";
                        break;
                    case Bin.BinTypes.Staging:
                        this.SelectedBinType = "Staging";
                        break;
                    case Bin.BinTypes.PickableStaging:
                        this.SelectedBinType = "PickableStaging";
                        break;
                    case Bin.BinTypes.Virtual:
                        this.BinTypes.Add("Virtual");
                        this.SelectedBinType = "Virtual";
                        break;
                    case Bin.BinTypes.SavedSession:
                        this.BinTypes.Add("SavedSession");
                        this.SelectedBinType = "SavedSession";
                        break;
                    case Bin.BinTypes.LicensePlate:
                        this.BinTypes.Add("LicensePlate");
                        this.SelectedBinType = "LicensePlate";
                        break;
                    case Bin.BinTypes.Ignore:
                        this.SelectedBinType = "Ignore";
                        break;
                }
            }

            // Both properties are plain auto-properties, so the view is notified of them manually
            // after they are assigned.
            this.RaisePropertyChanged(nameof(this.SelectedBinType));
            this.RaisePropertyChanged(nameof(this.CanChangeBinType));
        }

        /// <summary>
        /// Occurs when the page navigates to this view model.
        /// </summary>
        /// <param name="parameters">Parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Check if this is forward/back navigation.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Subscribe to events.
                if (!this.CameraScannerEnabled)
                {
                    // Hardware scan events are subscribed only when the camera scanner is
                    // disabled, and only on forward or back navigation.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(this.BarcodeScanned));
                }
            }
        }
    }
}
