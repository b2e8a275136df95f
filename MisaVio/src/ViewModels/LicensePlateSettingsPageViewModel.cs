using MisaVio.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model for LicensePlateSettingsPage
    /// </summary>
    public class LicensePlateSettingsPageViewModel : ViewModelBase, IInitialize
    {
        #region Fields

        /// <summary>
        /// Workflow printing settings for this page
        /// </summary>
        private DataObjects.WorkflowPrintingSettings currentWorkflowPrintingSettings;
        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="configurationService">Service providing current configuration details</param>
        /// <param name="navigationService">Service providing navigation between UI pages</param>
        public LicensePlateSettingsPageViewModel(IConfigurationService configurationService, INavigationService navigationService) : base(null, navigationService, configurationService, null)
        {
            // Created empty here and filled in Initialize. That works only because Initialize is
            // called once per page instance.
            AvailablePrintingOptions = new ObservableCollection<string>();
            
            SaveCommand = new DelegateCommand(SaveSettings);
            CancelCommand = new DelegateCommand(DiscardChanges);
        }

        #region Properties

        /// <summary>
        /// Indication of whether workflow printing is configured for current location group
        /// </summary>
        public bool WorkflowPrintingConfigured { get; private set; }

        /// <summary>
        /// Indication of whether workflow printing is enabled, when on this page
        /// </summary>
        public bool EnableWorkflowPrinting { get; set; }

        /// <summary>
        /// Available workflow print options from configuration
        /// </summary>
        public ObservableCollection<string> AvailablePrintingOptions { get; private set; }

        /// <summary>
        /// Currently selected print option
        /// </summary>
        public string SelectedPrintingOption { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Command to save settings
        /// </summary>
        public DelegateCommand SaveCommand { get; private set; }

        /// <summary>
        /// Command to discard setting changes
        /// </summary>
        public DelegateCommand CancelCommand { get; private set; }

        #endregion

        #region Command Methods

        /// <summary>
        /// Validate and save settings changes to app config
        /// </summary>
        async void SaveSettings()
        {
            // The settings object is changed in place. When it came from TryGetValue, the stored
            // dictionary entry may see these values before the save runs.
            currentWorkflowPrintingSettings.WorkflowPrintingEnabled = EnableWorkflowPrinting;
            currentWorkflowPrintingSettings.WorkflowOptionToPrint = SelectedPrintingOption;
            // Either an update or an add is done, so saving never fails on a duplicate key and the
            // key holds only one entry.
            if (configurationService.AppSettings.WorkflowDrivenPrinting.ContainsKey("LicensePlate"))
            {
                configurationService.AppSettings.WorkflowDrivenPrinting["LicensePlate"] = currentWorkflowPrintingSettings;
            }
            else
            {
                configurationService.AppSettings.WorkflowDrivenPrinting.Add("LicensePlate", currentWorkflowPrintingSettings);
            }
            // Settings are saved before navigating back, so the previous page reads the new
            // values.
            configurationService.SaveApplicationSettings();
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Discard any setting changes and navigate to previous page
        /// </summary>
        async void DiscardChanges()
        {
            // Nothing needs undoing, because edits go only to the bound properties until
            // SaveSettings copies them in.
            await NavigateToPreviousPage();
        }

        #endregion

        /// <summary>
        /// Implementation of initalize to set property values from current configuration for page
        /// </summary>
        /// <param name="parameters">Calling Parameters </param>
        public void Initialize(INavigationParameters parameters)
        {
            // update flag for configured/available options for workflow printing
            if ((configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions != null) &&
                (configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions.Count > 0))
            {
                WorkflowPrintingConfigured = true;
                foreach (BrisaRex.DataObjects.WorkflowPrintingOption option in configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions)
                {
                    AvailablePrintingOptions.Add(option.OptionName);
                }
            }

            // If no setting was saved before, a new default object is used. It is written to app
            // settings only when Save is pressed.
            if (!configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("LicensePlate", out currentWorkflowPrintingSettings))
            {
                // a previously saved setting does not exist, create new one with default values
                currentWorkflowPrintingSettings = new DataObjects.WorkflowPrintingSettings();
            }

            EnableWorkflowPrinting = currentWorkflowPrintingSettings.WorkflowPrintingEnabled;
            SelectedPrintingOption = currentWorkflowPrintingSettings.WorkflowOptionToPrint;
            // The plain auto-properties do not raise change notification on their own, so the
            // bindings are refreshed by hand once all values are set.
            RaisePropertyChanged(nameof(WorkflowPrintingConfigured));
            RaisePropertyChanged(nameof(EnableWorkflowPrinting));
            RaisePropertyChanged(nameof(SelectedPrintingOption));
        }
    }
}
