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
using System;
using System.Collections.ObjectModel;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model for the scanner settings page. Scanner, device and symbology visibility are read
    /// from app settings when the page is built and re-read whenever a dialog closes.
    /// </summary>
    public class ScannerSettingsPageViewModel : ViewModelBase
    {
        public ScannerSettingsPageViewModel(IConfigurationService configurationService,
                                            IEventAggregator eventAggregator,
                                            INavigationService navigationService,
                                            IPageDialogService pageDialogService,
                                            IDialogService dialogService)
            : base(eventAggregator: eventAggregator,
                   navigationService: navigationService,
                   configurationService: configurationService,
                   dialogService: dialogService,
                   pageDialogService: pageDialogService)
        {
            // Only the "Honeywell" scanner shows the symbology settings button, and the match is
            // case-sensitive.
            CurrentScanner = configurationService.AppSettings.SelectedScanner;
            if (CurrentScanner == "Honeywell")
            {
                ShowSymbologySettings = true;
            }
            // A blank or whitespace device name leaves ShowCurrentDevice false and CurrentDevice
            // null.
            if (!string.IsNullOrWhiteSpace(configurationService.AppSettings.SelectedScannerDevice))
            {
                CurrentDevice = configurationService.AppSettings.SelectedScannerDevice;
                ShowCurrentDevice = true;
            }

            ScanData = new ObservableCollection<BarcodeScanModel>();

            ChangeScannerCommand = new DelegateCommand(ChangeScanner);
            ShowSymbologySettingsCommand = new DelegateCommand(ShowSymbologySettingsPage);
        }

        /// <summary>
        /// Gets current scanner to bind to page.
        /// </summary>
        public string CurrentScanner { get; private set; }

        /// <summary>
        /// Gets whether to show the current scanner's device to bind to page.
        /// </summary>
        public bool ShowCurrentDevice { get; private set; }

        /// <summary>
        /// Gets the current device.
        /// </summary>
        public string CurrentDevice { get; private set; }

        /// <summary>
        /// Gets current connection status to bind to page.
        /// </summary>
        public string ConnectionStatus { get; private set; }

        /// <summary>
        /// Gets the scanned data.
        /// </summary>
        public ObservableCollection<BarcodeScanModel> ScanData { get; private set; }

        /// <summary>
        /// Gets whether there is a camera scanner not enabled.
        /// </summary>
        public bool CameraScannerNotEnabled
        {
            get
            {
                // This is the inverse of IsCameraScanner. Because it is computed, it only
                // refreshes in the view when DialogClosed raises its change notification.
                if (ApplicationCommon.IsCameraScanner)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets the change scanner command.
        /// </summary>
        public DelegateCommand ChangeScannerCommand { get; private set; }

        /// <summary>
        /// Gets the show symbology settings page command.
        /// </summary>
        public DelegateCommand ShowSymbologySettingsCommand { get; private set; }

        /// <summary>
        /// Gets whether to show symbology settings.
        /// </summary>
        public bool ShowSymbologySettings { get; private set; }

        /// <summary>
        /// Event handler delegate for changing the scanner button.
        /// </summary>
        private void ChangeScanner()
        {
            // No parameters are passed. The new selection is read back from app settings in
            // DialogClosed.
            ShowDialog("ChangeScannerDialog", null);
        }

        /// <summary>
        /// Event handler delegate for showing the symbology settings button.
        /// </summary>
        private async void ShowSymbologySettingsPage()
        {
            await NavigateToNewPage("ScannerSymbologyListPage", null);
        }

        /// <summary>
        /// Event handler for the ScannerConnectionStatusEvent event.
        /// </summary>
        private void UpdateConnectionStatus(string status)
        {
            // The property has no notifying setter, so the change is raised by hand.
            ConnectionStatus = status;
            RaisePropertyChanged("ConnectionStatus");
        }

        /// <summary>
        /// Event handler for the BarcodeScanEvent event.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData scanData)
        {
            // The list keeps growing until the scanner changes, which is the only place it is
            // cleared.
            ScanData.Add(new BarcodeScanModel(scanData));
        }

        /// <summary>
        /// Event handler for when a dialog is closed.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // check if scanner setting has changed
            if (CurrentScanner != configurationService.AppSettings.SelectedScanner)
            {
                CurrentScanner = configurationService.AppSettings.SelectedScanner;
                if (configurationService.AppSettings.SelectedScanner == "Honeywell")
                {
                    ShowSymbologySettings = true;
                }
                else
                {
                    ShowSymbologySettings = false;
                }
                // The selection is published before the list is cleared, so other subscribers
                // switch to the new scanner. Codes from the old scanner are then dropped.
                eventAggregator.GetEvent<ScannerSelectEvent>().Publish(CurrentScanner);
                ScanData.Clear();
                RaisePropertyChanged("CameraScannerNotEnabled");
            }

            // check if scanner device has changed
            if (!string.IsNullOrWhiteSpace(configurationService.AppSettings.SelectedScannerDevice))
            {
                // When the setting is blank, CurrentDevice keeps its old value and is only hidden.
                CurrentDevice = configurationService.AppSettings.SelectedScannerDevice;
                ShowCurrentDevice = true;
            }
            else
            {
                ShowCurrentDevice = false;
            }

            // These are raised on every dialog close, even when nothing changed, because the
            // setters do not notify.
            RaisePropertyChanged("CurrentScanner");
            RaisePropertyChanged("ShowSymbologySettings");
            RaisePropertyChanged("CurrentDevice");
            RaisePropertyChanged("ShowCurrentDevice");
        }

        /// <summary>
        /// Event handler for when this page is navigated to.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // This is a one-shot flag. The first navigation after it is set is skipped entirely,
            // including the base call, and the flag is reset.
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }
            base.OnNavigatedTo(parameters);

            // Handlers are subscribed only when a ForwardNav or BackNav parameter is present.
            // Their tokens are queued centrally so they can be released later. A navigation that
            // carries both keys still subscribes only once.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // set up scanner event handlers
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<ScannerConnectionStatusEvent>().Subscribe(UpdateConnectionStatus));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
            }

            // determine the connection status
            if (!string.IsNullOrWhiteSpace(configurationService.AppSettings.SelectedScanner) &&
                !configurationService.AppSettings.SelectedScanner.Equals("No Scanner"))
            {
                // The status is requested rather than read, and the reply arrives through
                // UpdateConnectionStatus. It is skipped when no scanner is set or the scanner is
                // "No Scanner".
                eventAggregator.GetEvent<RequestScannerConnectionStatusEvent>().Publish();
            }
        }
    }
}
