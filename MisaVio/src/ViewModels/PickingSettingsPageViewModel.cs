/*
 * Loads picking preferences from company configuration and app settings into bindable properties,
 * lets the page edit them, and writes them back on save. Initialize fills every value, raises
 * change notifications in one batch, then clears loadWaveDefinitionsOnSave, so only a later change
 * through EnableWavePicking makes SaveSettings fetch wave definition filters first. If that fetch
 * returns none, SaveSettings stays on the page; otherwise it updates configuration, persists app
 * settings and navigates back with any filters. A hardware scan mapped to Cancel leaves without
 * saving, like the cancel button.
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
using BrisaRex.DataObjects;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.Services;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    public class PickingSettingsPageViewModel : ViewModelBase, IInitialize
    {
        bool enableWavePicking;
        /// <summary>
        /// Set on every assignment to EnableWavePicking and cleared at the end of Initialize, so it
        /// is true only when the last assignment after Initialize was true; SaveSettings then
        /// fetches wave definitions before saving anything.
        /// </summary>
        bool loadWaveDefinitionsOnSave;
        /// <summary>
        /// The Picking entry of AppSettings.WorkflowDrivenPrinting, or a new settings object when
        /// none exists; SaveSettings edits it and stores it back under the Picking key.
        /// </summary>
        WorkflowPrintingSettings currentWorkflowPrintingSettings;

        public PickingSettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, Prism.Services.IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // These two strings are matched exactly in Initialize and SaveSettings to map to the
            // PickingConfiguration scanning mode constants, so a change here must be made in both
            // places.
            ScanningModes = new ObservableCollection<string> { "Standard", "Fast Scan" };
            AvailableSalesOrderWorkflowPrintingOptions = new ObservableCollection<string>();
            AvailableTransferOrderWorkflowPrintingOptions = new ObservableCollection<string>();
            SaveCommand = new DelegateCommand(SaveSettings);
            CancelCommand = new DelegateCommand(DiscardChanges);
        }

        public ObservableCollection<string> ScanningModes { get; private set; }
        public string SelectedScanningMode { get; set; }
        public bool WorkflowPrintingConfigured { get; private set; }
        public bool EnableWorkflowPrinting { get; set; }
        /// <summary>
        /// True when any company workflow printing option lists SalesOrder; SaveSettings keeps a
        /// SalesOrder print option only while this holds and removes it otherwise.
        /// </summary>
        public bool WorkflowPrintingSalesOrders { get; private set; }
        public bool WorkflowPrintingOnSalesOrder { get; set; }
        public ObservableCollection<string> AvailableSalesOrderWorkflowPrintingOptions { get; private set; }
        public string SalesOrderWorkflowPrintOption { get; set; }
        /// <summary>
        /// Same role as WorkflowPrintingSalesOrders, for options that list TransferOrder.
        /// </summary>
        public bool WorkflowPrintingTransferOrders { get; private set; }
        public bool WorkflowPrintingOnTransferOrder { get; set; }
        public ObservableCollection<string> AvailableTransferOrderWorkflowPrintingOptions { get; private set; }
        public string TransferOrderWorkflowPrintOption { get; set; }
        /// <summary>
        /// Company wave feature switch, set in Initialize; SaveSettings writes EnableWavePicking to
        /// app settings only when this is true.
        /// </summary>
        public bool WavePickingEnabled { get; set; }
        public bool EnableWavePicking 
        { 
            get
            {
                return enableWavePicking;
            }
            set
            {
                enableWavePicking = value;

                // Any assignment, including those made in Initialize, marks wave definitions for
                // loading on save; Initialize clears the mark again at its end.
                loadWaveDefinitionsOnSave = value;
            }
        }
        public bool HideFullyPickedItems { get; set; }
        public DelegateCommand SaveCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Handles scans published on BarcodeScanEvent; scans are ignored while any dialog is
        /// showing, and only a scan the base class maps to the Cancel command acts, leaving the
        /// page without saving.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
                return;

            string commandName;
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out commandName)) 
            {
                if (commandName == "Cancel")
                {
                    DiscardChanges();
                }
            }
        }

        /// <summary>
        /// Async void so it can back the Save command; no configuration value is touched until the
        /// wave check has passed, so returning early leaves the stored settings as they were.
        /// </summary>
        private async void SaveSettings()
        {
            var navParams = new NavigationParameters();

            if (loadWaveDefinitionsOnSave)
            {
                // The status dialog covers the fetch and is closed through CloseStatusDialogEvent
                // rather than directly.
                ShowDialog("StatusDialog");
                var waveDefinitionFilters = await Common.PickingWorkflowCommon.GetWaveDefinitionFilters(dataCommunicationService, pageDialogService, loggingService);
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (waveDefinitionFilters.Any())
                {
                    navParams.Add("WaveDefinitionFilters", waveDefinitionFilters);
                }
                else
                {
                    // With no waves assigned the switch is turned back off, which also clears
                    // loadWaveDefinitionsOnSave, and the method returns, so the user stays on the
                    // page and a second save runs without another fetch.
                    await ShowAlertDialog("No Waves Assigned", "Wave picking cannot be enabled because no waves are currently assigned to you.", "OK");
                    EnableWavePicking = false;

                    RaisePropertyChanged("EnableWavePicking");

                    return;
                }
            }

            // The analytics event records the selected mode string, which is null when Initialize
            // matched neither known mode.
            Common.ApplicationCommon.LogAppCenterEvent("PickingSettingChanged", new Dictionary<string, string> { { "ScanningMode", SelectedScanningMode } });

            // A null or unrecognised selection falls to default and leaves the company scanning
            // mode unchanged.
            switch (SelectedScanningMode)
            {
                case "Standard":
                    configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode = PickingConfiguration.StandardScanningMode;
                    break;
                case "Fast Scan":
                    configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode = PickingConfiguration.FastScanScanningMode;
                    break;
                default:
                    break;
            }

            configurationService.AppSettings.Picking.HideFullyPickedItems = HideFullyPickedItems;

            currentWorkflowPrintingSettings.WorkflowPrintingEnabled = EnableWorkflowPrinting;

            // Only configured order types are kept: with SalesOrder configured and TransferOrder
            // not, a missing SalesOrder entry is created and then overwritten from the page, while
            // a stored TransferOrder entry is removed below.
            if (WorkflowPrintingSalesOrders)
            {
                if (!currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("SalesOrder"))
                {
                    currentWorkflowPrintingSettings.OrderPrintOptions.Add("SalesOrder", new OrderPrintOption());
                }

                currentWorkflowPrintingSettings.OrderPrintOptions["SalesOrder"].LabelPrintEnabled = WorkflowPrintingOnSalesOrder;
                currentWorkflowPrintingSettings.OrderPrintOptions["SalesOrder"].WorkflowOptionToPrint = SalesOrderWorkflowPrintOption;
            }
            else
            {
                if (currentWorkflowPrintingSettings.OrderPrintOptions.ContainsKey("SalesOrder"))
                    currentWorkflowPrintingSettings.OrderPrintOptions.Remove("SalesOrder");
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
                    currentWorkflowPrintingSettings.OrderPrintOptions.Remove("TransferOrder");
            }

            // Writing back under Picking covers both an entry Initialize found and one it newly
            // created.
            if(configurationService.AppSettings.WorkflowDrivenPrinting.ContainsKey("Picking"))
            {
                configurationService.AppSettings.WorkflowDrivenPrinting["Picking"] = currentWorkflowPrintingSettings;
            }
            else
            {
                configurationService.AppSettings.WorkflowDrivenPrinting.Add("Picking", currentWorkflowPrintingSettings);
            }

            // Without the company wave feature the stored user preference is left unchanged,
            // whatever the switch shows.
            if (WavePickingEnabled)
            {
                configurationService.AppSettings.Picking.EnableWavePicking = EnableWavePicking;
            }
            configurationService.SaveApplicationSettings();

            // The parameters carry WaveDefinitionFilters only when they were fetched above;
            // otherwise the previous page receives an empty set.
            await NavigateToPreviousPage(navParams);
        }

        /// <summary>
        /// Leaves without saving; page edits only reach configuration inside SaveSettings, so
        /// nothing needs undoing.
        /// </summary>
        private async void DiscardChanges()
        {
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Called by Prism before the page appears; values are set directly and notifications are
        /// raised together at the end, so bindings update in one pass.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            //Scanning Mode
            if (configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.StandardScanningMode)
            {
                SelectedScanningMode = "Standard";
            }
            else if (configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.FastScanScanningMode)
            {
                SelectedScanningMode = "Fast Scan";
            }
            WavePickingEnabled = configurationService.CompanyConfiguration.EnabledFeatures.Waves;
            EnableWavePicking = configurationService.AppSettings.Picking.EnableWavePicking;
            // The key's presence alone, whatever its value, shows the switch off; because the load
            // flag is reset at the end, saving without touching the switch then stores false when
            // the wave feature is enabled.
            if (parameters.ContainsKey("TempDisableWavePicking"))
            {
                EnableWavePicking = false;
            }
            HideFullyPickedItems = configurationService.AppSettings.Picking.HideFullyPickedItems;

            List<WorkflowPrintingOption> workflowPrintingOptions = configurationService.CompanyConfiguration.PickingConfiguration.WorkflowPrintingOptions;

            //Workflow printing
            if (workflowPrintingOptions != null && workflowPrintingOptions.Count > 0)
            {
                WorkflowPrintingConfigured = true;
                // One option may list several order types, so the same option name can appear in
                // both the sales and transfer lists.
                foreach (var workflowPrintOption in workflowPrintingOptions)
                {
                    foreach (var orderType in workflowPrintOption.OrderTypes)
                    {
                        switch (orderType)
                        {
                            case "SalesOrder":
                                WorkflowPrintingSalesOrders = true;
                                AvailableSalesOrderWorkflowPrintingOptions.Add(workflowPrintOption.OptionName);
                                break;
                            case "TransferOrder":
                                WorkflowPrintingTransferOrders = true;
                                AvailableTransferOrderWorkflowPrintingOptions.Add(workflowPrintOption.OptionName);
                                break;
                        }
                    }
                }

                // A single available option is preselected; with option A for SalesOrder and
                // option B for SalesOrder and TransferOrder, only B is preselected, for transfer
                // orders.
                if (AvailableSalesOrderWorkflowPrintingOptions.Count == 1)
                {
                    SalesOrderWorkflowPrintOption = AvailableSalesOrderWorkflowPrintingOptions.First();
                }
                if (AvailableTransferOrderWorkflowPrintingOptions.Count == 1)
                {
                    TransferOrderWorkflowPrintOption = AvailableTransferOrderWorkflowPrintingOptions.First();
                }
            }

            WorkflowPrintingSettings tempWorkflowPrintingSettings;
            if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Picking", out tempWorkflowPrintingSettings))
            {
                currentWorkflowPrintingSettings = tempWorkflowPrintingSettings;
            }
            else
            {
                currentWorkflowPrintingSettings = new WorkflowPrintingSettings();
            }
            EnableWorkflowPrinting = currentWorkflowPrintingSettings.WorkflowPrintingEnabled;
            // Saved choices are applied after the single-option defaults, so a stored
            // WorkflowOptionToPrint replaces a preselected one.
            foreach (var orderPrintOption in currentWorkflowPrintingSettings.OrderPrintOptions)
            {
                switch (orderPrintOption.Key)
                {
                    case "SalesOrder":
                        WorkflowPrintingOnSalesOrder = orderPrintOption.Value.LabelPrintEnabled;
                        SalesOrderWorkflowPrintOption = orderPrintOption.Value.WorkflowOptionToPrint;
                        break;
                    case "TransferOrder":
                        WorkflowPrintingOnTransferOrder = orderPrintOption.Value.LabelPrintEnabled;
                        TransferOrderWorkflowPrintOption = orderPrintOption.Value.WorkflowOptionToPrint;
                        break;
                }
            }

            RaisePropertyChanged("SelectedScanningMode");

            RaisePropertyChanged("WorkflowPrintingConfigured");
            RaisePropertyChanged("EnableWorkflowPrinting");
            RaisePropertyChanged("HideFullyPickedItems");
            RaisePropertyChanged("WorkflowPrintingSalesOrders");
            RaisePropertyChanged("WorkflowPrintingOnSalesOrder");
            RaisePropertyChanged("SalesOrderWorkflowPrintOption");
            RaisePropertyChanged("WorkflowPrintingTransferOrders");
            RaisePropertyChanged("WorkflowPrintingOnTransferOrder");
            RaisePropertyChanged("TransferOrderWorkflowPrintOption");
            RaisePropertyChanged("WavePickingEnabled");
            RaisePropertyChanged("EnableWavePicking");

            // Must follow every EnableWavePicking assignment above, or opening the page with waves
            // enabled would fetch wave definitions on every save.
            loadWaveDefinitionsOnSave = false;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The scanner subscription is made only when navigation passed ForwardNav or BackNav
            // and the camera scanner is off; its token is queued in
            // ApplicationCommon.ViewModelEventSubscriptionTokens.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
            }
        }
    }
}
