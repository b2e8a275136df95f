/*
 * Drives the main menu page: each command opens a workflow page or a settings page, and it picks
 * the target from the signed-in user's configured workflow menus. Most workflow handlers follow
 * one pattern. They copy the configured menu entries into a dictionary keyed by display text. Then
 * they go straight to a built-in page, show an action sheet when several choices exist, or look
 * the entry's page value up among the configured custom pages. The workflow enable flags are fixed
 * once in the constructor from the same configuration. Each arrival at the page subscribes a
 * custom-page handler, refreshes the assigned-job count, and redirects the user to location or
 * scanner settings when those are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// All services are handed to the ViewModelBase constructor and used below through members of
    /// the same names. Every page change goes through the base NavigateToNewPage helper, and every
    /// prompt goes through the base dialog helpers.
    /// </summary>
    public class MainPageViewModel : ViewModelBase
    {
        #region Constructors

        /// <summary>
        /// Builds every command first and then reads UserConfiguration.AvailableWorkflows once.
        /// Because the enable flags are assigned only here, configuration changes made after
        /// construction do not alter this instance's flags.
        /// </summary>
        public MainPageViewModel(INavigationService navigationService, IPageDialogService pageDialogService, IConfigurationService configurationService, 
            IDataCommunicationService dataCommunicationService, IEventAggregator eventAggregator, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, null, pageDialogService, dataCommunicationService, loggingService)
        {
            // None of these commands is given a can-execute delegate, so the commands themselves
            // are always executable. The Enabled properties below are separate values the page can
            // read.
            AssignedJobsCommand = new DelegateCommand(AssignedJobsOperation);
            PickingCommand = new DelegateCommand(PickingOperation);
            ReceivingCommand = new DelegateCommand(ReceivingOperation);
            PutawayCommand = new DelegateCommand(PutawayOperation);
            MoveCommand = new DelegateCommand(MoveOperation);
            LookupCommand = new DelegateCommand(LookupOperation);
            CountCommand = new DelegateCommand(CountOperation);
            ResumeSessionCommand = new DelegateCommand(ResumeSession);
            LicensePlateCommand = new DelegateCommand(LicensePlateOperation);
            ManufactureCommand = new DelegateCommand(ManufactureOperation);
            ConnectionStatusCommand = new DelegateCommand(ShowConnectionStatus);
            WorkingLocationCommand = new DelegateCommand(ShowLocationSettings);
            BarcodeScannerCommand = new DelegateCommand(ShowBarcodeScannerSettings);
            PrinterSetupCommand = new DelegateCommand(ShowPrinterSetup);
            PrintQueueCommand = new DelegateCommand(ShowPrintQueue);
            LogoutCommand = new DelegateCommand(DoLogout);
            AboutCommand = new DelegateCommand(ShowAboutPage);
            SupportCommand = new DelegateCommand(ShowSupportPage);

            // When the user's configuration carries a workflow list, each flag copies its
            // configured value directly.
            if (configurationService.UserConfiguration.AvailableWorkflows != null)
            {
                AssignedJobsEnabled = configurationService.UserConfiguration.AvailableWorkflows.AssignedJobsEnabled;
                PickingEnabled = configurationService.UserConfiguration.AvailableWorkflows.PickingEnabled;
                ReceivingEnabled = configurationService.UserConfiguration.AvailableWorkflows.ReceivingEnabled;
                PutAwayEnabled = configurationService.UserConfiguration.AvailableWorkflows.PutAwayEnabled;
                MoveEnabled = configurationService.UserConfiguration.AvailableWorkflows.MoveEnabled;
                LookupEnabled = configurationService.UserConfiguration.AvailableWorkflows.LookupEnabled;
                CountEnabled = configurationService.UserConfiguration.AvailableWorkflows.CountEnabled;
                ManufactureEnabled = configurationService.UserConfiguration.AvailableWorkflows.ManufactureEnabled;
                LicensePlateEnabled = configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled;
                ResumeEnabled = configurationService.UserConfiguration.AvailableWorkflows.ResumeEnabled;
            }
            else
            {
                // Without a workflow list, every workflow except Assigned Jobs is switched on.
                // AssignedJobsEnabled is not assigned on this path and keeps its default of false,
                // which also makes OnNavigatedTo skip the job count request.
                PickingEnabled = true;
                ReceivingEnabled = true;
                PutAwayEnabled = true;
                MoveEnabled = true;
                LookupEnabled = true;
                CountEnabled = true;
                ResumeEnabled = true;
                LicensePlateEnabled = true;
                ManufactureEnabled = true;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Label for the assigned jobs entry. OnNavigatedTo rewrites it with the server's count,
        /// for example 'Assigned Jobs (4)', and raises the change notification itself because this
        /// auto-property has none.
        /// </summary>
        public string AssignedJobsText { get; private set; } = "Assigned Jobs";

        /// <summary>
        /// Each command is created once in the constructor and points at one handler in this class,
        /// to be bound by the page.
        /// </summary>
        public DelegateCommand AssignedJobsCommand { get; private set; }
        public DelegateCommand PickingCommand { get; private set; }
        public DelegateCommand ReceivingCommand { get; private set; }
        public DelegateCommand PutawayCommand { get; private set; }
        public DelegateCommand MoveCommand { get; private set; }
        public DelegateCommand LookupCommand { get; private set; }
        public DelegateCommand CountCommand { get; private set; }
        public DelegateCommand ManufactureCommand { get; private set; }
        public DelegateCommand ResumeSessionCommand { get; private set; }
        public DelegateCommand ConnectionStatusCommand { get; private set; }
        public DelegateCommand WorkingLocationCommand { get; private set; }
        public DelegateCommand BarcodeScannerCommand { get; private set; }
        public DelegateCommand PrinterSetupCommand { get; private set; }
        public DelegateCommand PrintQueueCommand { get; private set; }
        public DelegateCommand LogoutCommand { get; private set; }
        public DelegateCommand AboutCommand { get; private set; }
        public DelegateCommand SupportCommand { get; private set; }
        public DelegateCommand LicensePlateCommand { get; private set; }

        #endregion

        #region Public Functions

        #region Workflow Navigation

        /// <summary>
        /// Assigned only in the constructor and raising no change notification, so the values the
        /// page first reads are the values it keeps for the life of this view model.
        /// </summary>
        public bool AssignedJobsEnabled { get; private set; }
        public bool PickingEnabled { get; private set; }
        public bool ReceivingEnabled { get; private set; }
        public bool PutAwayEnabled { get; private set; }
        public bool MoveEnabled { get; private set; }
        public bool LookupEnabled { get; private set; }
        public bool CountEnabled { get; private set; }
        public bool ManufactureEnabled { get; private set; }
        public bool ResumeEnabled { get; private set; }
        public bool LicensePlateEnabled { get; private set; }

        /// <summary>
        /// Assigned jobs has no configurable submenu. It records the workflow name in the shared
        /// ApplicationCommon.CurrentWorkflow before opening the list page, and AssignedJobsEnabled
        /// is not consulted here.
        /// </summary>
        private async void AssignedJobsOperation()
        {
            ApplicationCommon.CurrentWorkflow = "Assigned Jobs";
            await NavigateToNewPage("AssignedJobsPage");
        }

        /// <summary>
        /// Builds the picking menu from PickingWorkflowMenus and routes by each entry's PageName.
        /// 'Non-Tote' opens order search in multi-order mode, 'Tote' opens tote search, and any
        /// other value is matched against the names of configured custom pages. One entry is
        /// followed automatically, several go through an action sheet, and an empty menu does
        /// nothing.
        /// </summary>
        private async void PickingOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            // Display text is the key, so when two entries share a label only the first one's page
            // is kept. For example, ('Pick', 'Tote') followed by ('Pick', 'Non-Tote') leaves one
            // entry mapping 'Pick' to 'Tote'. The ContainsKey test also keeps Dictionary.Add from
            // throwing on the duplicate.
            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.PickingWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                if (menuItems.Count == 1)
                {
                    // Wave data is fetched only when the company's Waves feature and the device's
                    // EnableWavePicking setting are both true. Otherwise the navigation below runs
                    // without any wave parameters.
                    if (configurationService.CompanyConfiguration.EnabledFeatures.Waves && configurationService.AppSettings.Picking.EnableWavePicking)
                    {
                        // The status dialog stays open while the wave filters are requested. It is
                        // closed by publishing CloseStatusDialogEvent rather than by a direct
                        // call, and that publish comes right after the await.
                        ShowDialog("StatusDialog");
                        List<WaveDefinitionFilterData> waveDefinitionFilters = await PickingWorkflowCommon.GetWaveDefinitionFilters(dataCommunicationService, pageDialogService, loggingService);
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        // Found waves are passed to the next page under the
                        // 'WaveDefinitionFilters' key.
                        if (waveDefinitionFilters.Any())
                        {
                            navigationParameters.Add("WaveDefinitionFilters", waveDefinitionFilters);
                        }
                        else
                        {
                            // With no waves, the alert decides what happens. A false result ends
                            // the method with nothing opened. A true result continues and adds
                            // TempDisableWavePicking = true to the parameters.
                            if (!await ShowAlertDialog("No Waves Assigned", "No waves are currently assigned. If you continue then you will enter non-wave picking mode.", "OK", "Cancel"))
                            {
                                return;
                            }
                            else
                            {
                                navigationParameters.Add("TempDisableWavePicking", true);
                            }
                        }
                    }
                    // The comparison uses PageName, not the label the user sees, and String.Equals
                    // here is ordinal and case-sensitive.
                    if (menuItems.First().Value.Equals("Non-Tote"))
                    {
                        ApplicationCommon.CurrentWorkflow = "Picking";
                        // Non-tote picking always starts in MultiOrder mode. This parameter is
                        // added alongside any wave parameters collected above.
                        navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                        await NavigateToNewPage("PickingOrderSearchPage", navigationParameters);
                    }
                    else if (menuItems.First().Value.Equals("Tote"))
                    {
                        ApplicationCommon.CurrentWorkflow = "Picking";
                        // This call passes no parameters, so wave filters or the
                        // TempDisableWavePicking flag gathered above are not delivered to the tote
                        // search page.
                        await NavigateToNewPage("ToteOrderSearchPage");
                    }
                    else
                    {
                        // Any other page value is treated as a custom page name and needs an exact
                        // match. If no layout matches, the command ends with nothing opened, and
                        // CurrentWorkflow is left unchanged on this path.
                        CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(menuItems.First().Value));
                        if (selectedCustomPage != null)
                        {
                            navigationParameters.Add("CustomPage", selectedCustomPage);
                            await NavigateToNewPage("CustomPage", navigationParameters);
                        }
                    }
                }
                else
                {
                    // Labels are offered in the order they were added, with 'Cancel' as the cancel
                    // button and no destruction button. A blank result, or text that is not a menu
                    // label, opens nothing.
                    string selectedOption = await ShowActionSheetDialog("Picking Operation", "Cancel", null, menuItems.Keys.ToArray());
                    if (!string.IsNullOrWhiteSpace(selectedOption))
                    {
                        if (menuItems.TryGetValue(selectedOption, out string pageName))
                        {
                            // In the multi-entry case, every navigation, including the wave check,
                            // sits inside this PaperMode == 1 test. With any other PaperMode
                            // value, a chosen option opens nothing.
                            if (configurationService.CompanyConfiguration.PickingConfiguration.PaperMode == 1)
                            {
                                if (configurationService.CompanyConfiguration.EnabledFeatures.Waves && configurationService.AppSettings.Picking.EnableWavePicking)
                                {
                                    // Uses the same wave fetch and no-wave prompt as the
                                    // single-entry branch, run only after the user has chosen an
                                    // option.
                                    ShowDialog("StatusDialog");
                                    List<WaveDefinitionFilterData> waveDefinitionFilters = await PickingWorkflowCommon.GetWaveDefinitionFilters(dataCommunicationService, pageDialogService, loggingService);
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    if (waveDefinitionFilters.Any())
                                    {
                                        navigationParameters.Add("WaveDefinitionFilters", waveDefinitionFilters);
                                    }
                                    else
                                    {
                                        if (!await ShowAlertDialog("No Waves Assigned", "No waves are currently assigned. If you continue then you will enter non-wave picking mode.", "OK", "Cancel"))
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            navigationParameters.Add("TempDisableWavePicking", true);
                                        }
                                    }
                                }
                                // Routing matches the single-entry branch but uses the value
                                // looked up from the chosen label.
                                if (pageName.Equals("Non-Tote"))
                                {
                                    ApplicationCommon.CurrentWorkflow = "Picking";
                                    navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                    await NavigateToNewPage("PickingOrderSearchPage", navigationParameters);
                                }
                                else if (pageName.Equals("Tote"))
                                {
                                    ApplicationCommon.CurrentWorkflow = "Picking";
                                    // As in the single-entry path, the tote page opens without the
                                    // parameters collected above.
                                    await NavigateToNewPage("ToteOrderSearchPage");
                                }
                                else
                                {
                                    CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                                    if (selectedCustomPage != null)
                                    {
                                        navigationParameters.Add("CustomPage", selectedCustomPage);
                                        await NavigateToNewPage("CustomPage", navigationParameters);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Follows the picking pattern without any wave or PaperMode handling. 'Receive to Bin' and
        /// 'Receive to Staging' both open ReceivingOrderSearchPage, and other values are looked up
        /// as custom pages. An empty menu opens nothing.
        /// </summary>
        private async void ReceivingOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            // Duplicate labels are dropped here as in picking: the first entry with a given
            // display text wins.
            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.ReceivingWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                if (menuItems.Count == 1)
                {
                    // For strings, == performs the same ordinal comparison as the Equals calls in
                    // the other handlers.
                    if (menuItems.First().Value == "Receive to Bin")
                    {
                        ApplicationCommon.CurrentWorkflow = "Receiving";
                        // Both keys are sent on every built-in receiving path. PickingOperation is
                        // always MultiOrder, and only ReceivingOperation changes between ToBin and
                        // ToStaging.
                        navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                        navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToBin);
                        await NavigateToNewPage("ReceivingOrderSearchPage", navigationParameters);
                    }
                    else if (menuItems.First().Value == "Receive to Staging")
                    {
                        ApplicationCommon.CurrentWorkflow = "Receiving";
                        navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                        navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToStaging);
                        await NavigateToNewPage("ReceivingOrderSearchPage", navigationParameters);
                    }
                    else
                    {
                        CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(menuItems.First().Value));
                        if (selectedCustomPage != null)
                        {
                            navigationParameters.Add("CustomPage", selectedCustomPage);
                            await NavigateToNewPage("CustomPage", navigationParameters);
                        }
                    }
                }
                else
                {
                    // Unlike picking, this branch has no PaperMode test, so any choice that
                    // matches a label is acted on.
                    string selectedOption = await ShowActionSheetDialog("Receiving Operation", "Cancel", null, menuItems.Keys.ToArray());
                    if (!string.IsNullOrWhiteSpace(selectedOption))
                    {
                        if (menuItems.TryGetValue(selectedOption, out string pageName))
                        {
                            if (pageName == "Receive to Bin")
                            {
                                ApplicationCommon.CurrentWorkflow = "Receiving";
                                navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToBin);
                                await NavigateToNewPage("ReceivingOrderSearchPage", navigationParameters);
                            }
                            else if (pageName == "Receive to Staging")
                            {
                                ApplicationCommon.CurrentWorkflow = "Receiving";
                                navigationParameters.Add("PickingOperation", ApplicationCommon.OrderPickingOperation.MultiOrder);
                                navigationParameters.Add("ReceivingOperation", ApplicationCommon.ReceivingOperation.ToStaging);
                                await NavigateToNewPage("ReceivingOrderSearchPage", navigationParameters);
                            }
                            else
                            {
                                // An unmatched custom page name ends the command silently, and
                                // CurrentWorkflow keeps its previous value.
                                CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                                if (selectedCustomPage != null)
                                {
                                    navigationParameters.Add("CustomPage", selectedCustomPage);
                                    await NavigateToNewPage("CustomPage", navigationParameters);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike picking, put-away shows the action sheet whenever entries exist, even a single
        /// one. When the configuration lists none, it opens PutawayLookupPage directly. The page
        /// value 'PutAway' selects the built-in page, and any other value is looked up as a custom
        /// page.
        /// </summary>
        private async void PutawayOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.PutAwayWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                // A one-entry menu still prompts here, so the user can back out with Cancel.
                string selectedOption = await ShowActionSheetDialog("Put-Away Operation", "Cancel", null, menuItems.Keys.ToArray());
                if (!string.IsNullOrWhiteSpace(selectedOption))
                {
                    if (menuItems.TryGetValue(selectedOption, out string pageName))
                    {
                        if (pageName.Equals("PutAway"))
                        {
                            ApplicationCommon.CurrentWorkflow = "PutAway";
                            await NavigateToNewPage("PutawayLookupPage");
                        }
                        else
                        {
                            // Only exact custom page names match; otherwise nothing opens.
                            CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                            if (selectedCustomPage != null)
                            {
                                navigationParameters.Add("CustomPage", selectedCustomPage);
                                await NavigateToNewPage("CustomPage", navigationParameters);
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty menu is the default path: the built-in lookup page opens with no prompt
                // and CurrentWorkflow is set to 'PutAway'.
                ApplicationCommon.CurrentWorkflow = "PutAway";
                await NavigateToNewPage("PutawayLookupPage");
            }
        }

        /// <summary>
        /// Has the same shape as put-away. 'Move' maps to ItemMoveLookupPage, other values map to
        /// custom pages, and an empty menu opens ItemMoveLookupPage without asking.
        /// </summary>
        private async void MoveOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.MoveWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                // Shown even when only one entry exists.
                string selectedOption = await ShowActionSheetDialog("Move Operation", "Cancel", null, menuItems.Keys.ToArray());
                if (!string.IsNullOrWhiteSpace(selectedOption))
                {
                    if (menuItems.TryGetValue(selectedOption, out string pageName))
                    {
                        if (pageName.Equals("Move"))
                        {
                            ApplicationCommon.CurrentWorkflow = "Move";
                            await NavigateToNewPage("ItemMoveLookupPage");
                        }
                        else
                        {
                            CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                            if (selectedCustomPage != null)
                            {
                                navigationParameters.Add("CustomPage", selectedCustomPage);
                                await NavigateToNewPage("CustomPage", navigationParameters);
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached only when MoveWorkflowMenus yields no entries.
                ApplicationCommon.CurrentWorkflow = "Move";
                await NavigateToNewPage("ItemMoveLookupPage");
            }
        }

        /// <summary>
        /// Lookup offers three built-in pages chosen by PageName: 'Item', 'Bin' and 'Transaction'.
        /// Each one sets CurrentWorkflow to 'Lookup'. One entry is followed directly, several go
        /// through an action sheet, and an empty menu does nothing, with no default page.
        /// </summary>
        private async void LookupOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.LookupWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                if (menuItems.Count == 1)
                {
                    if (menuItems.First().Value == "Item")
                    {
                        ApplicationCommon.CurrentWorkflow = "Lookup";
                        await NavigateToNewPage("ItemLookupPage");
                    }
                    else if (menuItems.First().Value == "Bin")
                    {
                        ApplicationCommon.CurrentWorkflow = "Lookup";
                        await NavigateToNewPage("BinLookupPage");
                    }
                    else if (menuItems.First().Value == "Transaction")
                    {
                        ApplicationCommon.CurrentWorkflow = "Lookup";
                        await NavigateToNewPage("TransactionLookupPage");
                    }
                    else
                    {
                        // Reached for any value other than the three built-in names. An unmatched
                        // name opens nothing.
                        CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(menuItems.First().Value));
                        if (selectedCustomPage != null)
                        {
                            navigationParameters.Add("CustomPage", selectedCustomPage);
                            await NavigateToNewPage("CustomPage", navigationParameters);
                        }
                    }
                }
                else
                {
                    // A cancelled or blank choice leaves the user on the main page.
                    string selectedOption = await ShowActionSheetDialog("Lookup Operation", "Cancel", null, menuItems.Keys.ToArray());
                    if (!string.IsNullOrWhiteSpace(selectedOption))
                    {
                        if (menuItems.TryGetValue(selectedOption, out string pageName))
                        {
                            if (pageName.Equals("Item"))
                            {
                                ApplicationCommon.CurrentWorkflow = "Lookup";
                                await NavigateToNewPage("ItemLookupPage");
                            }
                            else if (pageName.Equals("Bin"))
                            {
                                ApplicationCommon.CurrentWorkflow = "Lookup";
                                await NavigateToNewPage("BinLookupPage");
                            }
                            else if (pageName.Equals("Transaction"))
                            {
                                ApplicationCommon.CurrentWorkflow = "Lookup";
                                await NavigateToNewPage("TransactionLookupPage");
                            }
                            else
                            {
                                CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                                if (selectedCustomPage != null)
                                {
                                    navigationParameters.Add("CustomPage", selectedCustomPage);
                                    await NavigateToNewPage("CustomPage", navigationParameters);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like put-away. It always prompts when entries exist, maps 'Count' to
        /// InventoryCountSearchPage, and opens that page directly when the menu is empty.
        /// </summary>
        private async void CountOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.CountWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                string selectedOption = await ShowActionSheetDialog("Count Operation", "Cancel", null, menuItems.Keys.ToArray());
                if (!string.IsNullOrWhiteSpace(selectedOption))
                {
                    if (menuItems.TryGetValue(selectedOption, out string pageName))
                    {
                        if (pageName.Equals("Count"))
                        {
                            ApplicationCommon.CurrentWorkflow = "Count";
                            await NavigateToNewPage("InventoryCountSearchPage");
                        }
                        else
                        {
                            CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                            if (selectedCustomPage != null)
                            {
                                navigationParameters.Add("CustomPage", selectedCustomPage);
                                await NavigateToNewPage("CustomPage", navigationParameters);
                            }
                        }
                    }
                }
            }
            else
            {
                // The empty-menu default, reached when CountWorkflowMenus yields no entries.
                ApplicationCommon.CurrentWorkflow = "Count";
                await NavigateToNewPage("InventoryCountSearchPage");
            }
        }

        /// <summary>
        /// Manufacture has no configurable submenu and goes straight to the order search page.
        /// ManufactureEnabled is not consulted by this handler.
        /// </summary>
        private async void ManufactureOperation()
        {
            ApplicationCommon.CurrentWorkflow = "Manufacture";
            await NavigateToNewPage("ManufactureOrderSearchPage");
        }

        /// <summary>
        /// Follows the same prompt-or-default pattern. 'Resume', or an empty menu, opens
        /// ResumeSavedSessionPage, and other values are looked up as custom pages.
        /// </summary>
        private async void ResumeSession()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.ResumeWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                string selectedOption = await ShowActionSheetDialog("Resume Operation", "Cancel", null, menuItems.Keys.ToArray());
                if (!string.IsNullOrWhiteSpace(selectedOption))
                {
                    if (menuItems.TryGetValue(selectedOption, out string pageName))
                    {
                        if (pageName.Equals("Resume"))
                        {
                            ApplicationCommon.CurrentWorkflow = "Resume";
                            await NavigateToNewPage("ResumeSavedSessionPage");
                        }
                        else
                        {
                            CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                            if (selectedCustomPage != null)
                            {
                                navigationParameters.Add("CustomPage", selectedCustomPage);
                                await NavigateToNewPage("CustomPage", navigationParameters);
                            }
                        }
                    }
                }
            }
            else
            {
                // Empty-menu default; it skips the prompt entirely.
                ApplicationCommon.CurrentWorkflow = "Resume";
                await NavigateToNewPage("ResumeSavedSessionPage");
            }
        }

        /// <summary>
        /// 'Build' and 'Build From Bin' both open LicensePlateBuildPage, and 'Lookup' opens
        /// LicensePlateSearchPage. Single entries are followed directly and multiple ones go
        /// through an action sheet. An empty menu does nothing.
        /// </summary>
        private async void LicensePlateOperation()
        {
            Dictionary<string, string> menuItems = new Dictionary<string, string>();
            NavigationParameters navigationParameters = new NavigationParameters();

            foreach (WorkflowMenuItem menuItem in configurationService.UserConfiguration.AvailableWorkflows.LicensePlateWorkflowMenus)
            {
                if (!menuItems.ContainsKey(menuItem.DisplayText))
                {
                    menuItems.Add(menuItem.DisplayText, menuItem.PageName);
                }
            }

            if (menuItems.Count > 0)
            {
                if (menuItems.Count == 1)
                {
                    if (menuItems.First().Value == "Build")
                    {
                        ApplicationCommon.CurrentWorkflow = "License Plate";
                        await NavigateToNewPage("LicensePlateBuildPage");
                    }
                    else if (menuItems.First().Value == "Lookup")
                    {
                        ApplicationCommon.CurrentWorkflow = "License Plate";
                        await NavigateToNewPage("LicensePlateSearchPage");
                    }
                    else if (menuItems.First().Value == "Build From Bin")
                    {
                        ApplicationCommon.CurrentWorkflow = "License Plate";
                        // BinMode = true is the only difference from plain Build, whose call
                        // passes no parameters at all.
                        navigationParameters.Add("BinMode", true);
                        await NavigateToNewPage("LicensePlateBuildPage", navigationParameters);
                    }
                    else
                    {
                        CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(menuItems.First().Value));
                        if (selectedCustomPage != null)
                        {
                            navigationParameters.Add("CustomPage", selectedCustomPage);
                            await NavigateToNewPage("CustomPage", navigationParameters);
                        }
                    }
                }
                else
                {
                    // Every built-in choice below sets CurrentWorkflow to 'License Plate' before
                    // navigating.
                    string selectedOption = await ShowActionSheetDialog("License Plate Operation", "Cancel", null, menuItems.Keys.ToArray());
                    if (!string.IsNullOrWhiteSpace(selectedOption))
                    {
                        if (menuItems.TryGetValue(selectedOption, out string pageName))
                        {
                            if (pageName.Equals("Build"))
                            {
                                ApplicationCommon.CurrentWorkflow = "License Plate";
                                await NavigateToNewPage("LicensePlateBuildPage");
                            }
                            else if (pageName.Equals("Lookup"))
                            {
                                ApplicationCommon.CurrentWorkflow = "License Plate";
                                await NavigateToNewPage("LicensePlateSearchPage");
                            }
                            else if (pageName.Equals("Build From Bin"))
                            {
                                ApplicationCommon.CurrentWorkflow = "License Plate";
                                navigationParameters.Add("BinMode", true);
                                await NavigateToNewPage("LicensePlateBuildPage", navigationParameters);
                            }
                            else
                            {
                                CustomPageLayout selectedCustomPage = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                                if (selectedCustomPage != null)
                                {
                                    navigationParameters.Add("CustomPage", selectedCustomPage);
                                    await NavigateToNewPage("CustomPage", navigationParameters);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for PassCustomPageLayoutEvent, subscribed in OnNavigatedTo. It opens the generic
        /// CustomPage with the received layout under the same 'CustomPage' key the menu handlers
        /// use, and it does not change CurrentWorkflow.
        /// </summary>
        private async void NavigateToCustomPage(CustomPageLayout customPageLayout)
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("CustomPage", customPageLayout);
            await NavigateToNewPage("CustomPage", navigationParameters);
        }

        #endregion

        #region Settings Navigation

        /// <summary>
        /// Settings pages open directly with no parameters and leave CurrentWorkflow unchanged.
        /// </summary>
        private async void ShowConnectionStatus()
        {
            await NavigateToNewPage("ConnectionStatusPage");
        }

        private async void ShowLocationSettings()
        {
            await NavigateToNewPage("LocationSettingsPage");
        }

        private async void ShowBarcodeScannerSettings()
        {
            await NavigateToNewPage("ScannerSettingsPage");
        }

        private async void ShowPrinterSetup()
        {
            await NavigateToNewPage("PrinterSetupPage");
        }

        private async void ShowPrintQueue()
        {
            await NavigateToNewPage("PrintQueuePage");
        }

        /// <summary>
        /// With a network connection the user must confirm, and declining leaves everything as it
        /// was. After confirmation, UserLogoutEvent is published before the server request is
        /// awaited, so subscribers are notified whatever the request's outcome.
        /// </summary>
        private async void DoLogout()
        {
            if (CanSendNetworkRequest())
            {
                if (await ShowAlertDialog("Logout", "Logout current user, are you sure?", "Yes", "No"))
                {
                    eventAggregator.GetEvent<UserLogoutEvent>().Publish();
                    Task logoutTask = dataCommunicationService.Logout();
                    try
                    {
                        // Awaiting inside try lets a faulted task be logged here instead of
                        // escaping this async void handler, whose caller cannot await or catch it.
                        await logoutTask;
                    }
                    catch (Exception ex)
                    {
                        // logoutTask.Exception is null unless the task faulted, and the
                        // null-conditional operator keeps building the message from throwing in
                        // that case.
                        loggingService.LogEvent("MainPageViewModel.DoLogout", "Exception occured during task execution of sending log out request. caught exception: " + ex.Message + " task exception: " + logoutTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    }

                    // The server error is read from the service's LastHTTPErrorMessage after the
                    // call, not from a return value. A non-blank message is shown to the user, but
                    // the local logout still goes ahead below.
                    if (!string.IsNullOrWhiteSpace(dataCommunicationService.LastHTTPErrorMessage))
                    {
                        await ShowAlertDialog("Logout Failed", "Failed to logout of server, " + dataCommunicationService.LastHTTPErrorMessage + ".", "OK");
                    }

                    // Clearing the shared working location, location group and user configuration
                    // means the next login starts without them. The offline branch below resets
                    // the same three values and also ends at LoginPage.
                    ApplicationCommon.WorkingLocation = null;
                    ApplicationCommon.WorkingLocationGroup = null;
                    configurationService.UserConfiguration = null;
                    await NavigateToNewPage("LoginPage");
                }
            }
            else
            {
                // Offline path: no confirmation, no UserLogoutEvent and no server request, only
                // the local reset and the return to login.
                ApplicationCommon.WorkingLocation = null;
                ApplicationCommon.WorkingLocationGroup = null;
                configurationService.UserConfiguration = null;
                await NavigateToNewPage("LoginPage");
            }
        }

        /// <summary>
        /// Public, unlike the other handlers, but invoked in the same way through AboutCommand.
        /// </summary>
        public async void ShowAboutPage()
        {
            await NavigateToNewPage("AboutPage");
        }

        public async void ShowSupportPage()
        {
            await NavigateToNewPage("SupportPage");
        }

        #endregion

        #endregion

        #region Override Functions

        /// <summary>
        /// Runs on every navigation to this page. It subscribes the custom-page handler, refreshes
        /// the job count when Assigned Jobs is enabled, and then checks working location and
        /// scanner setup in that order.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // taskError records that the request threw, so the null response left by the exception
            // is not logged a second time as 'no response'. pageShown limits each visit to one
            // redirect prompt.
            bool taskError = false;
            bool pageShown = false;
            base.OnNavigatedTo(parameters);

            // Each visit enqueues a new subscription token in the shared ApplicationCommon queue
            // rather than keeping it on this instance. The token is the Prism handle through which
            // the subscription can later be disposed.
            ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PassCustomPageLayoutEvent>().Subscribe(NavigateToCustomPage));

            if (AssignedJobsEnabled)
            {
                // Without a connection the count is not requested, the label keeps its previous
                // text, and the connection status is reported instead.
                if (CanSendNetworkRequest())
                {
                    Task<UserAssignmentCountResponseMessage> responseMessageTask = dataCommunicationService.GetAssignedJobCountAsync();
                    UserAssignmentCountResponseMessage responseMessage;
                    try
                    {
                        responseMessage = await responseMessageTask;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("MainPageViewModel.OnNavigatedTo", "Exception occured during task execution of sending get assigned job count request. caught exception: " + ex.Message + " task exception: " + responseMessageTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                        responseMessage = null;
                    }

                    if (responseMessage != null)
                    {
                        if (!responseMessage.Error)
                        {
                            // Zero or a negative count gives the plain label. For example,
                            // JobCount 5 yields 'Assigned Jobs (5)' and JobCount 0 yields
                            // 'Assigned Jobs'.
                            if (responseMessage.JobCount > 0)
                            {
                                AssignedJobsText = "Assigned Jobs (" + responseMessage.JobCount.ToString() + ")";
                            }
                            else
                            {
                                AssignedJobsText = "Assigned Jobs";
                            }
                            // Needed because AssignedJobsText raises nothing on its own, so the
                            // bound label would otherwise keep its old text.
                            RaisePropertyChanged("AssignedJobsText");
                        }
                        else
                        {
                            // A response flagged Error is only logged, and the label keeps
                            // whatever it showed before.
                            loggingService.LogEvent("MainPageViewModel.OnNavigatedTo", "Error occurred when retrieving assigned job count for user. " + responseMessage.ToString(), BrisaRex.LoggingEnums.LogLevel.Error);
                        }
                    }
                    else if (!taskError)
                    {
                        loggingService.LogEvent("MainPageViewModel.OnNavigatedTo", "No response received from the server when getting assigned job count.", BrisaRex.LoggingEnums.LogLevel.Error);
                    }
                }
                else
                {
                    DisplayConnectionStatus("Unable to retrieve assigned job count");
                }
            }

            // Specific locations take precedence. When any are available the group check is
            // skipped, even if groups exist too. Each redirect happens only while the matching
            // ApplicationCommon value is still null.
            if (configurationService.UserConfiguration.AvailableLocations.Count > 0)
            {
                if (ApplicationCommon.WorkingLocation == null)
                {
                    pageShown = true;
                    await ShowAlertDialog("No Location Set", "No active working location is set and is required for workflow functionality. You will be taken to the location settings page to select one.", "OK");
                    // The alert is awaited first, so the settings page opens only after the user
                    // dismisses it.
                    await NavigateToNewPage("LocationSettingsPage");
                }
            }
            else if (configurationService.UserConfiguration.AvailableLocationGroups.Count > 0)
            {
                if (ApplicationCommon.WorkingLocationGroup == null)
                {
                    pageShown = true;
                    await ShowAlertDialog("No Location Set", "No active working location group is set and is required for workflow functionality. You will be taken tot he location settings page to select one.", "OK");
                    // Same redirect as for locations, triggered when only location groups are
                    // configured.
                    await NavigateToNewPage("LocationSettingsPage");
                }
            }

            // Skipped when a location redirect already happened on this visit. If the scanner is
            // still blank, the prompt can appear on a later visit.
            if (string.IsNullOrWhiteSpace(configurationService.AppSettings.SelectedScanner) && !pageShown)
            {
                // Answering No leaves the user on the main page with no scanner selected. The
                // question will be asked again on the next visit.
                if (await ShowAlertDialog("No Scanner Selected", "No barcode scanner is currently selected. No barcode scanning support will be available until a scanner is selcted. Do you want to select a scanner now?", "Yes", "No"))
                {
                    await NavigateToNewPage("ScannerSettingsPage");
                }
            }
        }

        #endregion
    }
}
