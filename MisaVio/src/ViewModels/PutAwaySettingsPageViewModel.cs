using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model class for the Put Away Settings page.
    /// </summary>
    public class PutAwaySettingsPageViewModel : ViewModelBase, IInitialize
    {
        #region Constructors

        /// <summary>
        /// Constructor for the PutAwaySettingsPageViewModel class.
        /// </summary>
        /// <param name="configurationService">Reference to the configuration service.</param>
        /// <param name="navigationService">Reference to the Navigation service.</param>
        /// <param name="eventAggregator">Reference to the Event Aggregator service.</param>
        /// <param name="dialogService">Reference to the dialog service.</param>
        /// <param name="pageDialogService">Reference to the page dialog service.</param>
        /// <param name="dataCommunicationService">Reference to the data communication service.</param>
        /// <param name="loggingService">Reference to the logging service.</param>
        public PutAwaySettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService,
            IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
            IDataCommunicationService dataCommunicationService, ILoggingService loggingService)
            :base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // These display strings are also the keys matched in SaveSettings and set in
            // Initialize, so renaming one here without changing both places leaves that mode
            // unsaveable and unselected.
            ScanningModes = new ObservableCollection<string>()
            {
                "Standard", "Fast Scan"
            };

            // Both commands return to the previous page; only Save writes the configuration before
            // leaving.
            SaveCommand = new DelegateCommand(SaveSettings);
            CancelCommand = new DelegateCommand(DiscardChanges);
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Returns a collection of the putaway scanning modes that are available.
        /// </summary>
        public ObservableCollection<string> ScanningModes { get; private set; }
        /// <summary>
        /// Gets or sets the scanning mode that is selected.
        /// </summary>
        public string SelectedScanningMode { get; set; }
        /// <summary>
        /// Returns the save command.
        /// </summary>
        public DelegateCommand SaveCommand { get; private set; }
        /// <summary>
        /// Returns the cancel command.
        /// </summary>
        public DelegateCommand CancelCommand { get; private set; }

        #endregion

        #region Private methods
        /// <summary>
        /// Saves the putaway scanning mode setting.
        /// </summary>
        private async void SaveSettings()
        {
            // A null or unrecognised selection matches no case, so the stored scanning mode is
            // left as it was while the settings are still saved and the page still closes.
            switch (SelectedScanningMode)
            {
                case "Standard":
                    configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode = PutAwayConfiguration.StandardScanningMode;
                    break;
                case "Fast Scan":
                    configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode = PutAwayConfiguration.FastScanScanningMode;
                    break;
            }

            // The mode is saved even if the selection was never changed, so Save with no edits
            // rewrites the current configuration.
            configurationService.SaveApplicationSettings();
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Discards any changes to the scanning mode.
        /// </summary>
        private async void DiscardChanges()
        {
            await NavigateToPreviousPage();
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Barcode scan received event handler.
        /// </summary>
        /// <param name="barcodeScanData">BarcodeScanData instance containing the barcode information.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans are ignored while any dialog is open so a scan cannot trigger navigation
            // behind it.
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // Check for any button actions
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonAction))
            {
                // Only cancel is supported for this page
                if (buttonAction == "Cancel")
                {
                    // Any other button action decoded from the barcode is swallowed here without
                    // effect, since this page only maps Cancel.
                    DiscardChanges();
                }
            }
        }
        #endregion

        #region IInitialize implementation

        /// <summary>
        /// Performs initialization tasks for the view model.
        /// </summary>
        /// <param name="parameters">Navigation parameters.</param>
        public void Initialize(INavigationParameters parameters)
        {
            // A stored mode other than Standard or FastScan leaves SelectedScanningMode unset, so
            // the picker shows no selection.
            if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.StandardScanningMode)
            {
                SelectedScanningMode = "Standard";
            }
            else if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.FastScanScanningMode)
            {
                SelectedScanningMode = "Fast Scan";
            }

            // Notify the binding engine that the value has changed
            RaisePropertyChanged("SelectedScanningMode");
        }
        #endregion

        #region INavigationAware implementation

        /// <summary>
        /// This method executes when the view is navigated to and provides the navigation parameters.
        /// </summary>
        /// <param name="parameters">NavigationParameters instance containing the parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // The barcode subscription is only made on forward or back navigation and its token is
            // queued in the shared token queue, which is where it can be released later.
            base.OnNavigatedTo(parameters);

            // If this is a backward or forward navigation...
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // If the camera scanner is not being used then subscribe to the barcode scanner events
                if (!CameraScannerEnabled)
                {
                    // Subscribe to the BarcodeScanEvent event
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
            }
        }
        #endregion
    }
}
