/*
 * Lets the user check the stored printer, pick a company pre-configured printer or discover
 * printers over Bluetooth, network or, on Android, USB, and save the choice for the current user.
 * Printer work goes through the event aggregator: discovery and status requests are published, and
 * results arrive through three handlers that Initialize subscribes and OnNavigatedFrom removes,
 * each running its UI work on the main thread. Each request shows a status dialog, which is closed
 * when a result or error arrives. After a save, printerSaved turns the next status or error reply
 * into a confirmation and a navigation back with PrinterSelected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using Xamarin.Essentials;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;

namespace MisaVio.ViewModels
{
    public class PrinterSetupPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// True until the first OnNavigatedTo, which uses it to run a single status check of the
        /// stored printer.
        /// </summary>
        private bool initialStatusCheck;
        /// <summary>
        /// Set by SavePrinter and not cleared in this class, so every later status or error reply
        /// ends by navigating back.
        /// </summary>
        private bool printerSaved;
        /// <summary>
        /// False from the start of a discovery until PrinterDiscoveryFinished; the discover
        /// command's CanExecute reads it.
        /// </summary>
        private bool canExecuteDiscovery;
        private string selectedPrinter;
        /// <summary>
        /// Copy of selectedPrinter taken when a status check starts; DialogClosed puts it back into
        /// SelectedPrinter after the status dialog closes.
        /// </summary>
        private string currentSelectedPrinter;
        /// <summary>
        /// Records the connection type last published with StartPrinterDiscoveryEvent.
        /// </summary>
        ApplicationCommon.PrinterConnectionType currentDiscoveryConnectionType;
        private DiscoveredPrinterData selectedDiscoveredPrinter;

        /// <summary>
        /// Inverse of DiscoveringPrinters, exposed as its own property for binding; the two are
        /// always updated together.
        /// </summary>
        public bool NotDiscoveringPrinters
        {
            get; private set;
        } = true;

        public PrinterSetupPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService,
            IConfigurationService configurationService, IDialogService dialogService,
            Prism.Services.IPageDialogService pageDialogService, ILoggingService loggingService) : base(eventAggregator, navigationService,
            configurationService, dialogService, pageDialogService, null, loggingService)
        {
            canExecuteDiscovery = true;
            initialStatusCheck = true;

            CheckCurrentPrinterStatusCommand = new DelegateCommand(CheckPrinterStatus, CanExecuteCheckCurrentPrinterStatusCommand);
            DiscoverPrintersCommand = new DelegateCommand(DiscoverPrinters, CanExecuteDiscoverPrintersCommand);
            DiscoveredPrinters = new ObservableCollection<DiscoveredPrinterData>();
            SavePrinterCommand = new DelegateCommand(SavePrinter, CanExecuteSavePrinterCommand);
            DoneDiscoveringPrintersCommand = new DelegateCommand(DoneDiscoveringPrinters);
        }

        public string CurrentPrinter{get; private set;}
        public string PrinterStatus { get; private set; }
        public DelegateCommand CheckCurrentPrinterStatusCommand { get; private set; }
        public bool PreConfiguredPrinters { get; private set; }
        public List<string> AvailablePrinters { get; private set;}
        /// <summary>
        /// Both commands re-query CanExecute because saving in pre-configured mode depends on this
        /// selection.
        /// </summary>
        public string SelectedPrinter 
        {
            get
            {
                return selectedPrinter;
            }
            set
            {
                selectedPrinter = value;
                SavePrinterCommand.RaiseCanExecuteChanged();
                CheckCurrentPrinterStatusCommand.RaiseCanExecuteChanged();
            }
        }
        public DelegateCommand DiscoverPrintersCommand { get; private set; }
        public bool DiscoveringPrinters { get; private set; }
        public ObservableCollection<DiscoveredPrinterData> DiscoveredPrinters { get; private set; }
        /// <summary>
        /// Saving in discovery mode depends on this selection, so both commands re-query
        /// CanExecute.
        /// </summary>
        public DiscoveredPrinterData SelectedDiscoveredPrinter 
        {
            get
            {
                return selectedDiscoveredPrinter;
            }
            set
            {
                selectedDiscoveredPrinter = value;
                CheckCurrentPrinterStatusCommand.RaiseCanExecuteChanged();
                SavePrinterCommand.RaiseCanExecuteChanged();
            }
        }
        public bool ShowSavePrinterButton { get; private set; }
        public DelegateCommand SavePrinterCommand { get; private set; }
        public DelegateCommand DoneDiscoveringPrintersCommand { get; private set; }


        private bool CanExecuteDiscoverPrintersCommand() => canExecuteDiscovery;

        /// <summary>
        /// Depends only on CurrentPrinter, which Initialize sets from the stored printer's name, or
        /// from its address when the name is blank; with no stored printer the check command stays
        /// disabled.
        /// </summary>
        private bool CanExecuteCheckCurrentPrinterStatusCommand()
        {
            if (!String.IsNullOrWhiteSpace(CurrentPrinter))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Discovery mode is tested first, so while discovering, only a selected discovered printer
        /// enables save, even if a pre-configured name is also selected; outside discovery a
        /// pre-configured name is needed, and with neither mode save is disabled.
        /// </summary>
        private bool CanExecuteSavePrinterCommand()
        {
            if (DiscoveringPrinters)
            {
                if(SelectedDiscoveredPrinter == null)
                {
                    // No printer in the list is selected
                    return false;
                }

                return true;
            }

            if (PreConfiguredPrinters)
            {
                if (String.IsNullOrWhiteSpace(selectedPrinter))
                {
                    // No printer in the list is selected
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on the thread that raised the event, so UI work is posted to the main thread while
        /// the discover command is re-enabled at once, possibly before the alert appears.
        /// </summary>
        private void PrinterDiscoveryFinished((IEnumerable<DiscoveredPrinterData> Printers, string ErrorMessage) eventData)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (String.IsNullOrWhiteSpace(eventData.ErrorMessage))
                {
                    await ShowAlertDialog("Discovery Complete", "Discovery of available printers complete.", "OK");
                }
                else
                {
                    await ShowAlertDialog("Discovery Error", $"Error occured while attempting to discover available printer, {eventData.ErrorMessage}.", "OK");
                }

                // Printers are added only after the alert is dismissed, and they are added even
                // when an error message came back.
                foreach (DiscoveredPrinterData printer in eventData.Printers)
                {
                    DiscoveredPrinters.Add(printer);
                }
            });

            canExecuteDiscovery = true;
            DiscoverPrintersCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// After a save, the reply confirms it and navigates back with PrinterSelected so the
        /// previous page can print at once; otherwise the status text is shown on this page.
        /// </summary>
        private void PrinterStatusRetrieved(string status)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                //Send back to previous page to allow fast printing with the selected printer
                if (printerSaved)
                {
                    var navParams = new NavigationParameters();
                    navParams.Add("PrinterSelected", true);

                    await ShowAlertDialog("Printer Saved", $"Selected printer saved, current status of printer {status}.", "OK");
                    await NavigateToPreviousPage(navParams);
                }
                else
                {
                    PrinterStatus = status;

                    RaisePropertyChanged("PrinterStatus");
                }
            });
        }

        /// <summary>
        /// Like the other two handlers, this subscription is removed in OnNavigatedFrom.
        /// </summary>
        private void PrinterError((string Message, int ErrorCode, int ErrorSource) data)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                //Send back to previous page to allow fast printing with the selected printer
                if (printerSaved)
                {
                    var navParams = new NavigationParameters();
                    navParams.Add("PrinterSelected", true);

                    await ShowAlertDialog("Printer Saved", $"Selectd printer saved, unable to retrieve current status of printer. {data.Message}.", "OK");
                    await NavigateToPreviousPage(navParams);
                }
                else
                {
                    await ShowAlertDialog("Status Retrival Error", $"Error occured retrieving status of current printer, {data.Message}.", "OK");
                }
            });
        }

        /// <summary>
        /// Queries the printer stored in ApplicationCommon.SelectedPrinter, not the one highlighted
        /// in the picker; with no stored printer or a blank address nothing is published and no
        /// dialog opens.
        /// </summary>
        private void CheckPrinterStatus()
        {
            string printerAddress = "";
            if(ApplicationCommon.SelectedPrinter != null)
            {
                printerAddress = ApplicationCommon.SelectedPrinter.Address;
            }

            if (!String.IsNullOrWhiteSpace(printerAddress))
            {
                // Snapshot taken before the status dialog opens; DialogClosed restores it.
                currentSelectedPrinter = selectedPrinter;

                ShowDialog("StatusDialog");

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Checking status of printer" });
                // The reply comes back through PrinterStatusEvent or PrintingErrorEvent, and
                // either handler closes the status dialog.
                eventAggregator.GetEvent<RequestPrinterStatusEvent>().Publish(printerAddress);
            }
        }

        private async void DiscoverPrinters()
        {
            // USB is offered only when Device.RuntimePlatform is Android.
            var connectionTypes = new List<String> { "Bluetooth", "Network" };

            if(Device.RuntimePlatform == "Android")
            {
                connectionTypes.Add("USB");
            }

            var discoveryConnectionType = await ShowActionSheetDialog("Discovery Mode", "Cancel", null, connectionTypes.ToArray());

            // A dismissed sheet or Cancel changes nothing; any other choice clears earlier results
            // and switches the page into discovery mode before starting.
            if (!String.IsNullOrWhiteSpace(discoveryConnectionType) && discoveryConnectionType != "Cancel")
            {
                DiscoveredPrinters.Clear();
                ShowSavePrinterButton = true;
                DiscoveringPrinters = true;
                NotDiscoveringPrinters = false;
                RaisePropertyChanged("ShowSavePrinterButton");
                RaisePropertyChanged("DiscoveringPrinters");
                RaisePropertyChanged("NotDiscoveringPrinters");

                switch (discoveryConnectionType)
                {
                    case "Bluetooth":
                        StartBluetoothDiscovery();
                        break;
                    case "Network":
                        StartNetworkDiscovery();
                        break;
                    case "USB":
                        StartUSBDiscovery();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Disables the discover command until PrinterDiscoveryFinished re-enables it, shows the
        /// status dialog with a message, then publishes the start request for Bluetooth.
        /// </summary>
        private void StartBluetoothDiscovery()
        {
            canExecuteDiscovery = false;
            DiscoverPrintersCommand.RaiseCanExecuteChanged();

            ShowDialog("StatusDialog");

            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Searching for Bluetooth Printers" });
            currentDiscoveryConnectionType = ApplicationCommon.PrinterConnectionType.Bluetooth;
            eventAggregator.GetEvent<StartPrinterDiscoveryEvent>().Publish(currentDiscoveryConnectionType);
        }

        /// <summary>
        /// Same sequence as the Bluetooth start, for network printers.
        /// </summary>
        private void StartNetworkDiscovery()
        {
            canExecuteDiscovery = false;
            DiscoverPrintersCommand.RaiseCanExecuteChanged();

            ShowDialog("StatusDialog");

            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Searching for Network Printers" });
            currentDiscoveryConnectionType = ApplicationCommon.PrinterConnectionType.Network;
            eventAggregator.GetEvent<StartPrinterDiscoveryEvent>().Publish(currentDiscoveryConnectionType);
        }

        /// <summary>
        /// Same sequence as the Bluetooth start, for a USB printer.
        /// </summary>
        private void StartUSBDiscovery()
        {
            canExecuteDiscovery = false;
            DiscoverPrintersCommand.RaiseCanExecuteChanged();

            ShowDialog("StatusDialog");

            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Searching for USB Printer" });
            currentDiscoveryConnectionType = ApplicationCommon.PrinterConnectionType.USB;
            eventAggregator.GetEvent<StartPrinterDiscoveryEvent>().Publish(currentDiscoveryConnectionType);
        }

        /// <summary>
        /// In discovery mode a new Printer of type LinkOS is built from the discovered address and
        /// friendly name; otherwise the company printer object is stored as found. Either way the
        /// entry for ApplicationCommon.CurrentUser is added or replaced, settings are saved, and
        /// the printer becomes ApplicationCommon.SelectedPrinter.
        /// </summary>
        private void SavePrinter()
        {
            BrisaRex.ConfigurationObjects.Printer printerToSave = null;
            if (DiscoveringPrinters)
            {
                if (selectedDiscoveredPrinter != null)
                {
                    // The user's entry is replaced with a new Printer object, so any shared
                    // object previously stored there keeps its address and name.
                    if (configurationService.AppSettings.UserSelectedPrinters.TryGetValue(ApplicationCommon.CurrentUser, out printerToSave))
                    {
                        printerToSave = new BrisaRex.ConfigurationObjects.Printer();
                        printerToSave.Address = selectedDiscoveredPrinter.Address;
                        printerToSave.Name = selectedDiscoveredPrinter.FriendlyName;
                        printerToSave.Type = "LinkOS";
                        configurationService.AppSettings.UserSelectedPrinters[ApplicationCommon.CurrentUser] = printerToSave;
                    }
                    else
                    {
                        printerToSave = new BrisaRex.ConfigurationObjects.Printer();
                        printerToSave.Address = selectedDiscoveredPrinter.Address;
                        printerToSave.Name = selectedDiscoveredPrinter.FriendlyName;
                        printerToSave.Type = "LinkOS";
                        
                        configurationService.AppSettings.UserSelectedPrinters.Add(ApplicationCommon.CurrentUser, printerToSave);
                    }
                    configurationService.SaveApplicationSettings();

                    ApplicationCommon.SelectedPrinter = printerToSave;
                }
            }
            else
            {
                // Names are compared with string Equals, so matching is case-sensitive and the
                // first match wins; with no match printerToSave stays null and nothing is stored.
                printerToSave = configurationService.CompanyConfiguration.PrintingConfiguration.AvailablePrinters.FirstOrDefault(x => x.Name.Equals(selectedPrinter));

                if(printerToSave != null)
                {
                    if (!configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser))
                    {
                        configurationService.AppSettings.UserSelectedPrinters.Add(ApplicationCommon.CurrentUser, printerToSave);
                    }
                    else
                    {
                        configurationService.AppSettings.UserSelectedPrinters[ApplicationCommon.CurrentUser] = printerToSave;
                    }
                    configurationService.SaveApplicationSettings();

                    ApplicationCommon.SelectedPrinter = printerToSave;
                }
            }
            // A successful save starts a status check whose reply, with printerSaved set,
            // navigates back; with nothing chosen the page simply stays.
            if (printerToSave != null)
            {
                printerSaved = true;
                CheckPrinterStatus();
            }
        }

        /// <summary>
        /// Leaves discovery mode and clears the results; the save button stays visible only when
        /// pre-configured printers exist, since only the picker can then supply a save.
        /// </summary>
        private void DoneDiscoveringPrinters()
        {
            DiscoveringPrinters = false;
            NotDiscoveringPrinters = true;
            if (PreConfiguredPrinters)
            {
                ShowSavePrinterButton = true;
            }
            else
            {
                ShowSavePrinterButton = false;
            }
            DiscoveredPrinters.Clear();
            SavePrinterCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged("DiscoveringPrinters");
            RaisePropertyChanged("NotDiscoveringPrinters");
            RaisePropertyChanged("ShowSavePrinterButton");
        }

        /// <summary>
        /// Runs after any dialog closes; when a status check took a snapshot, SelectedPrinter is
        /// set back to it and rebound.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);
            if (!String.IsNullOrWhiteSpace(currentSelectedPrinter))
            {
                SelectedPrinter = currentSelectedPrinter;
                RaisePropertyChanged("SelectedPrinter");
            }
        }

        /// <summary>
        /// The three result handlers are subscribed here, before the first status check in
        /// OnNavigatedTo can produce a reply.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            eventAggregator.GetEvent<PrinterDiscoveryFinishedEvent>().Subscribe(PrinterDiscoveryFinished);
            eventAggregator.GetEvent<PrinterStatusEvent>().Subscribe(PrinterStatusRetrieved);
            eventAggregator.GetEvent<PrintingErrorEvent>().Subscribe(PrinterError);

            if(ApplicationCommon.SelectedPrinter != null)
            {
                if (!String.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                {
                    CurrentPrinter = ApplicationCommon.SelectedPrinter.Name;
                }
                else
                {
                    CurrentPrinter = ApplicationCommon.SelectedPrinter.Address;
                }

                RaisePropertyChanged("CurrentPrinter");
            }

            // With pre-configured printers the picker is filled with their names and save is
            // shown; without them AvailablePrinters stays null and save stays hidden until
            // discovery starts.
            if (configurationService.CompanyConfiguration.PrintingConfiguration.AvailablePrinters.Count > 0)
            {
                PreConfiguredPrinters = true;
                ShowSavePrinterButton = true;
                AvailablePrinters = new List<string>();

                foreach (BrisaRex.ConfigurationObjects.Printer printer in configurationService.CompanyConfiguration.PrintingConfiguration.AvailablePrinters)
                {
                    AvailablePrinters.Add(printer.Name);
                }

                RaisePropertyChanged("PreConfiguredPrinters");
                RaisePropertyChanged("ShowSavePrinterButton");
                RaisePropertyChanged("AvailablePrinters");
            }
        }

        /// <summary>
        /// The discovery, status and printing error handlers are removed here. The printing error
        /// handler is subscribed again in OnNavigatedTo.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            eventAggregator.GetEvent<PrinterDiscoveryFinishedEvent>().Unsubscribe(PrinterDiscoveryFinished);
            eventAggregator.GetEvent<PrinterStatusEvent>().Unsubscribe(PrinterStatusRetrieved);
            eventAggregator.GetEvent<PrintingErrorEvent>().Unsubscribe(PrinterError);
        }

        /// <summary>
        /// The Contains check avoids a second PrinterError subscription on the first visit, when
        /// Initialize has already added it.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (!eventAggregator.GetEvent<PrintingErrorEvent>().Contains(PrinterError))
            {
                eventAggregator.GetEvent<PrintingErrorEvent>().Subscribe(PrinterError);
            }

            if (initialStatusCheck)
            {
                CheckPrinterStatus();
                initialStatusCheck = false;
            }
        }
    }
}
