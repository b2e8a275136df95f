/*
 * Lets the user view and change the manufacture scanning mode and the workflow-driven label
 * printing for work order issue and completion events. Initialize reads company configuration to
 * pick the scanning mode and to fill the print options offered for each event. It then overlays
 * the stored "Manufacture" entry of the app's workflow printing settings and raises change notices
 * so bound controls refresh. SaveSettings writes the choices into that same settings object,
 * stores it under "Manufacture", saves application settings and navigates back, while
 * DiscardChanges only navigates back. Initialize must run before SaveSettings, because it is what
 * creates currentWorkflowPrintingSettings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    public class ManufactureSettingsPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Holds the "Manufacture" settings object, either taken from
        /// AppSettings.WorkflowDrivenPrinting or newly created in Initialize; SaveSettings edits it
        /// and stores it back, and it stays null until Initialize runs.
        /// </summary>
        private WorkflowPrintingSettings currentWorkflowPrintingSettings;

        public ManufactureSettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService,
            IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService) 
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // These display strings are mapped to and from the ManufactureConfiguration scanning
            // mode constants by the switches in SaveSettings and Initialize, so renaming a label
            // here means changing both places.
            ScanningModes = new ObservableCollection<string>()
            {
                "Standard", "Fast Scan"
            };

            // Both lists start empty and are filled in Initialize from company configuration
            // entries whose WorkflowEvent matches; they stay empty when no options are configured.
            AvailableIssueWorkflowPrintingOptions = new ObservableCollection<string>();
            AvailableCompletionWorkflowPrintingOptions = new ObservableCollection<string>();

            SaveCommand = new DelegateCommand(SaveSettings);
            CancelCommand = new DelegateCommand(DiscardChanges);
        }

        public ObservableCollection<string> ScanningModes { get; private set; }
        /// <summary>
        /// The settable properties below have plain setters with no change notification; Initialize
        /// raises PropertyChanged for them itself once every value is set.
        /// </summary>
        public string SelectedScanningMode { get; set; }
        
        /// <summary>
        /// True only when company configuration holds at least one workflow printing option.
        /// </summary>
        public bool WorkflowPrintingConfigured { get; private set; }
        public bool EnableWorkflowPrinting { get; set; }
        
        /// <summary>
        /// Set in Initialize only when at least one issue option exists, and cleared again when
        /// navigation asks for completion options only; SaveSettings writes issue settings only
        /// while this is true.
        /// </summary>
        public bool ShowWorkflowPrintingIssueOptions { get; private set; }
        public bool WorkflowPrintingOnIssue { get; set; }
        public ObservableCollection<string> AvailableIssueWorkflowPrintingOptions { get; private set; }
        public string IssueWorkflowPrintOption { get; set; }
        
        public bool ShowWorkflowPrintingCompletionOptions { get; private set; }
        public bool WorkflowPrintingOnCompletion { get; set; }
        public ObservableCollection<string> AvailableCompletionWorkflowPrintingOptions { get; private set; }
        public string CompletionWorkflowPrintOption { get; set; }

        public DelegateCommand SaveCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Scans are ignored while any dialog is open; a scan that matches a button action named
        /// Cancel discards the changes, and any other scan has no effect on this page.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            string result;
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out result))
            {
                // Cancel goes back to the previous screen
                if (result == "Cancel")
                {
                    DiscardChanges();
                }

                return;
            }
        }

        private async void SaveSettings()
        {
            // A value matching neither label, such as null when the configured mode matched
            // neither constant in Initialize, leaves the configured scanning mode unchanged.
            switch (SelectedScanningMode)
            {
                case "Standard":
                    configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode =
                        ManufactureConfiguration.StandardScanningMode;
                    break;
                case "Fast Scan":
                    configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode =
                        ManufactureConfiguration.FastScanScanningMode;
                    break;
            }

            currentWorkflowPrintingSettings.WorkflowPrintingEnabled = EnableWorkflowPrinting;
            
            if (ShowWorkflowPrintingIssueOptions)
            {
                // Both dictionary levels are created on demand, the outer one keyed by
                // "WorkOrderWIP" and the inner one by event name, because the indexers used below
                // throw KeyNotFoundException on a missing key.
                if (!currentWorkflowPrintingSettings.OrderEventPrintOptions.ContainsKey("WorkOrderWIP"))
                {
                    currentWorkflowPrintingSettings.OrderEventPrintOptions.Add("WorkOrderWIP", new Dictionary<string, OrderPrintOption>());
                }
                if (!currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"].ContainsKey("Work Order Issue Submit"))
                {
                    currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"].Add("Work Order Issue Submit", 
                        new OrderPrintOption());
                }
                
                currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"]["Work Order Issue Submit"].LabelPrintEnabled = WorkflowPrintingOnIssue;
                currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"]["Work Order Issue Submit"].WorkflowOptionToPrint = IssueWorkflowPrintOption;
            }

            // Completion settings follow the same pattern and share the "WorkOrderWIP" dictionary
            // with issue settings, so when both blocks run the first one creates it and the second
            // reuses it.
            if (ShowWorkflowPrintingCompletionOptions)
            {
                if (!currentWorkflowPrintingSettings.OrderEventPrintOptions.ContainsKey("WorkOrderWIP"))
                {
                    currentWorkflowPrintingSettings.OrderEventPrintOptions.Add("WorkOrderWIP", new Dictionary<string, OrderPrintOption>());
                }
                if (!currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"].ContainsKey("Work Order Completion Submit"))
                {
                    currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"].Add("Work Order Completion Submit",
                        new OrderPrintOption());
                }
                
                currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"]["Work Order Completion Submit"].LabelPrintEnabled = WorkflowPrintingOnCompletion;
                currentWorkflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"]["Work Order Completion Submit"].WorkflowOptionToPrint = CompletionWorkflowPrintOption;
            }
            
            // Stores the edited object under "Manufacture": the entry is replaced when the key
            // already exists and added when Initialize had to create a new settings object.
            if (configurationService.AppSettings.WorkflowDrivenPrinting.ContainsKey("Manufacture"))
            {
                configurationService.AppSettings.WorkflowDrivenPrinting["Manufacture"] = currentWorkflowPrintingSettings;
            }
            else
            {
                configurationService.AppSettings.WorkflowDrivenPrinting.Add("Manufacture", currentWorkflowPrintingSettings);    
            }

            // Settings are saved before navigation starts, so the page is left only after
            // SaveApplicationSettings has returned.
            configurationService.SaveApplicationSettings();
            await NavigateToPreviousPage();
        }
        
        /// <summary>
        /// Nothing is written here; edits made on the page remain only in this view model's
        /// properties.
        /// </summary>
        private async void DiscardChanges()
        {
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Builds the page state in a fixed order: scanning mode, then the options available from
        /// company configuration with the first one as default, then stored settings that overwrite
        /// those defaults, then filtering by navigation parameters, and last the change
        /// notifications.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // Scanning Mode
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode ==
                ManufactureConfiguration.StandardScanningMode)
            {
                // When ScanningMode matches neither constant, SelectedScanningMode keeps its
                // previous value, which is null on first use.
                SelectedScanningMode = "Standard";
            }
            else if (configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode ==
                     ManufactureConfiguration.FastScanScanningMode)
            {
                SelectedScanningMode = "Fast Scan";
            }

            // Workflow Printing
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.WorkflowPrintingOptions !=
                null && configurationService.CompanyConfiguration.ManufactureConfiguration.WorkflowPrintingOptions.Count > 0)
            {
                WorkflowPrintingConfigured = true;

                // Options whose WorkflowEvent is neither of the two handled events are skipped.
                foreach (var workflowPrintingOption in
                    configurationService.CompanyConfiguration.ManufactureConfiguration.WorkflowPrintingOptions)
                {
                    switch (workflowPrintingOption.WorkflowEvent)
                    {
                        case "Work Order Issue Submit":
                            AvailableIssueWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                            break;
                        case "Work Order Completion Submit":
                            AvailableCompletionWorkflowPrintingOptions.Add(workflowPrintingOption.OptionName);
                            break;
                    }
                }
                
                if (AvailableIssueWorkflowPrintingOptions.Any())
                {
                    ShowWorkflowPrintingIssueOptions = true;
                    // This default is replaced further down by the stored WorkflowOptionToPrint
                    // whenever a saved issue setting exists.
                    IssueWorkflowPrintOption = AvailableIssueWorkflowPrintingOptions.First();
                }

                if (AvailableCompletionWorkflowPrintingOptions.Any())
                {
                    ShowWorkflowPrintingCompletionOptions = true;
                    CompletionWorkflowPrintOption = AvailableCompletionWorkflowPrintingOptions.First();
                }
            }

            // When no "Manufacture" entry exists, a default object is used; it is added to the
            // dictionary only when the user saves.
            if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Manufacture",
                out var workflowPrintingSettings))
            {
                currentWorkflowPrintingSettings = workflowPrintingSettings;
            }
            else
            {
                currentWorkflowPrintingSettings = new WorkflowPrintingSettings();
            }

            EnableWorkflowPrinting = currentWorkflowPrintingSettings.WorkflowPrintingEnabled;
            // Every outer key is walked, not only "WorkOrderWIP", so an event name found under
            // several keys takes the values of the last one enumerated.
            foreach (var (key, value) in currentWorkflowPrintingSettings.OrderEventPrintOptions)
            {
                foreach (var (eventName, orderPrintOption) in value)
                {
                    switch (eventName)
                    {
                        case "Work Order Issue Submit":
                            WorkflowPrintingOnIssue = orderPrintOption.LabelPrintEnabled;
                            IssueWorkflowPrintOption = orderPrintOption.WorkflowOptionToPrint;
                            break;
                        case "Work Order Completion Submit":
                            WorkflowPrintingOnCompletion = orderPrintOption.LabelPrintEnabled;
                            CompletionWorkflowPrintOption = orderPrintOption.WorkflowOptionToPrint;
                            break;
                    }
                }    
            }

            // Only the presence of the key matters and the bool value is not used; when both keys
            // are passed only "ManufactureIssue" takes effect, and because SaveSettings checks the
            // Show flags, a hidden section is not written on save.
            if (parameters.TryGetValue("ManufactureIssue", out bool onlyIssueOptions))
            {
                ShowWorkflowPrintingCompletionOptions = false;
            }
            else if (parameters.TryGetValue("ManufactureCompletion", out bool onlyCompletionOptions))
            {
                ShowWorkflowPrintingIssueOptions = false;
            }

            // Needed because none of these properties raise notifications from their setters.
            RaisePropertyChanged(nameof(SelectedScanningMode));
            RaisePropertyChanged(nameof(WorkflowPrintingConfigured));
            RaisePropertyChanged(nameof(EnableWorkflowPrinting));
            RaisePropertyChanged(nameof(ShowWorkflowPrintingIssueOptions));
            RaisePropertyChanged(nameof(WorkflowPrintingOnIssue));
            RaisePropertyChanged(nameof(IssueWorkflowPrintOption));
            RaisePropertyChanged(nameof(ShowWorkflowPrintingCompletionOptions));
            RaisePropertyChanged(nameof(WorkflowPrintingOnCompletion));
            RaisePropertyChanged(nameof(CompletionWorkflowPrintOption));
        }

        /// <summary>
        /// Subscribes to hardware scan events only on forward or back navigation and only when the
        /// camera scanner is off; the subscription token is queued in
        /// ApplicationCommon.ViewModelEventSubscriptionTokens.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") ||
                parameters.ContainsKey("BackNav"))
            {
                // Subscribe to receive barcode scan events
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                        eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
            }
        }
    }
}
