/*
 * Supplies Prism view models with shared helpers for dialogs, alerts, navigation, connectivity
 * checks, server validation requests and label printing. Print requests are published on
 * RequestPrintEvent, and PrintingComplete, PrintingError and PrinterStatus react to the events
 * that come back. OnNavigatedTo subscribes those handlers and stores their tokens in the app-wide
 * ApplicationCommon.ViewModelEventSubscriptionTokens queue, which each navigation helper disposes
 * before moving on. Workflow prints are queued in workflowDrivenPrintData and sent one at a time,
 * each completion sending the next. DialogShown tracks an open dialog so status messages go to it
 * rather than to new alerts.
 */
using Newtonsoft.Json;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using MelnoVan.DataObjects;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Essentials;
using XF = Xamarin.Forms;
using Location = BrisaRex.DataObjects.Location;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements INavigatedAware, so Prism calls OnNavigatedFrom and OnNavigatedTo on the view
    /// model as its page is left and entered; both are virtual and can be extended by derived view
    /// models.
    /// </summary>
    public class ViewModelBase : BindableBase, INavigatedAware
    {
        /// <summary>
        /// When set, the end of a workflow print run, whether every label finished or one failed,
        /// returns to the root page instead of ending with the success alert.
        /// </summary>
        protected bool navigateToRootPage;
        /// <summary>
        /// True while a workflow print queue is being worked through; PrintingComplete and
        /// PrintingError read it to choose between advancing the queue and a single-print finish,
        /// and both clear it when the run ends.
        /// </summary>
        protected bool processingWorkflowDrivenPrintData;
        /// <summary>
        /// Raised only while an awaited page alert or action sheet is open and lowered once it
        /// returns.
        /// </summary>
        protected bool pageDialogShown;
        protected bool connectedAlertDisplayed;
        protected bool reconnectingAlertDisplayed;
        protected bool connectionClosedAlertDisplayed;
        /// <summary>
        /// Switches the Android soft keyboard mode: Resize while this page is shown, and back to
        /// Pan when navigating away from it.
        /// </summary>
        protected bool enableResizeContentForInputUI;
        /// <summary>
        /// Set whenever a dialog is shown or queued validations run; nothing in this class clears
        /// it.
        /// </summary>
        protected bool ignoreNavigatedTo;
        /// <summary>
        /// The job most recently created by a print method; completion and error callbacks post
        /// their per-data-set status to it, so starting a newer print changes which job those
        /// callbacks update.
        /// </summary>
        protected PrintJob printJob;
        /// <summary>
        /// Pending workflow print requests in send order; the first entry is the one in flight, and
        /// PrintingComplete removes it before sending the next.
        /// </summary>
        protected List<RequestPrintEventData> workflowDrivenPrintData;
        protected readonly IEventAggregator eventAggregator;
        protected readonly INavigationService navigationService;
        protected readonly IConfigurationService configurationService;
        protected readonly IDialogService dialogService;
        protected readonly IPageDialogService pageDialogService;
        protected readonly BrisaRex.Services.IDataCommunicationService dataCommunicationService;
        protected readonly MisaVio.Services.ILoggingService loggingService;

        /// <summary>
        /// Every dependency is optional and defaults to null, so a view model can be built with
        /// only the services it uses; many members check for null before calling a service.
        /// </summary>
        public ViewModelBase(IEventAggregator eventAggregator = null, INavigationService navigationService = null, IConfigurationService configurationService = null, 
            IDialogService dialogService = null, IPageDialogService pageDialogService = null, BrisaRex.Services.IDataCommunicationService dataCommunicationService = null, MisaVio.Services.ILoggingService loggingService = null)
        {
            this.eventAggregator = eventAggregator;
            this.navigationService = navigationService;
            this.configurationService = configurationService;
            this.dialogService = dialogService;
            this.pageDialogService = pageDialogService;
            this.dataCommunicationService = dataCommunicationService;
            this.loggingService = loggingService;
            // The command parameter is handed straight to CameraScan, which treats it as the ID of
            // the control that receives the scan.
            this.CameraScanCommand = new DelegateCommand<object>(CameraScan);
            // The async lambda starts the back navigation, but the command itself returns before
            // navigation finishes.
            this.BackCommand = new DelegateCommand(async () => await NavigateToPreviousPage(null));
            this.workflowDrivenPrintData = new List<RequestPrintEventData>();
        }

        public bool DialogShown { get; private set; }
        public DelegateCommand<object> CameraScanCommand { get; private set; }
        public DelegateCommand BackCommand { get; private set; }
        /// <summary>
        /// Read from the app-wide flag on each get; no change notification is raised when that flag
        /// changes.
        /// </summary>
        public bool CameraScannerEnabled
        {
            get => ApplicationCommon.IsCameraScanner;
        }

        /// <summary>
        /// Reports whether a server request may be attempted: the unit-test flag forces true;
        /// otherwise the data service must exist, be connected, and the device must have internet
        /// access, and a missing service gives false.
        /// </summary>
        protected bool CanSendNetworkRequest()
        {
            //check to see if we are unit testing and force us to have connectivity
            if (ApplicationCommon.UnitTest)
            {
                return true;
            }

            if (dataCommunicationService != null)
            {
                if(dataCommunicationService.Connected && Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it and carry on while the prompt is open.
        /// Nothing happens when a request can be sent; otherwise the user is asked whether to open
        /// the connection status page.
        /// </summary>
        protected async void DisplayConnectionStatus()
        {
            //check if we are currently connected
            if (!CanSendNetworkRequest())
            {
                if(await ShowAlertDialog("Server Connection Status", "Requests cannot be sent to the ObviRix Mobile Warehouse server at this time. Do you wish to view the current connection statuses of the device and application and attempt a reconnect if possible?", "Yes", "No"))
                {
                    // NavigateToNewPage also disposes this page's print event subscriptions before
                    // moving.
                    await NavigateToNewPage("ConnectionStatusPage", null);
                }
            }
        }

        /// <summary>
        /// Same prompt as the overload above, with the caller's text placed in front of it and
        /// separated by a period.
        /// </summary>
        protected async void DisplayConnectionStatus(string messageText)
        {
            //check if we are currently connected
            if (!CanSendNetworkRequest())
            {
                if (await ShowAlertDialog("Server Connection Status", messageText + ". Requests cannot be sent to the ObviRix Mobile Warehouse server at this time. Do you wish to view the current connection statuses of the device and application and attempt a reconnect if possible?", "Yes", "No"))
                {
                    await NavigateToNewPage("ConnectionStatusPage", null);
                }
            }
        }

        /// <summary>
        /// Turns one workflow print trigger into queued RequestPrintEventData entries that share a
        /// single new PrintJob, chosen by PrintOption.DataToPrint: blank prints the license plate,
        /// Order Data prints the transaction, and Item Data prints per item or per inventory
        /// number. Any other value still adds the job to CurrentPrintJobs but queues nothing. Each
        /// entry is registered with AddJobData, and the number that call returns is stored on the
        /// entry so the completion callback can update the matching job data.
        /// </summary>
        protected void CreateWorkflowDrivenPrintEventData(WorkflowDrivenPrintData printData)
        {
            printJob = new PrintJob()
            {
                Template = printData.Template,
            };

            // The printer's Name is recorded when it is not blank, and its Address otherwise.
            if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
            {
                printJob.Printer = ApplicationCommon.SelectedPrinter.Name;
            }
            else
            {
                printJob.Printer = ApplicationCommon.SelectedPrinter.Address;
            }
            printJob.PrintTime = DateTime.Now.ToString();
            printJob.PrintType = "Workflow Driven";
            printJob.Workflow = ApplicationCommon.CurrentWorkflow;

            // The job joins the app-wide list before any data is attached, so it is listed even
            // when no entry ends up queued.
            ApplicationCommon.CurrentPrintJobs.Add(printJob);

            RequestPrintEventData data;

            if (string.IsNullOrWhiteSpace(printData.PrintOption.DataToPrint))
            {
                data = new RequestPrintEventData();
                data.LabelTemplate = printData.Template;
                data.NumberOfCopies = 1;
                data.LicensePlateData = new List<LicensePlatePrintData>() { printData.LicensePlateData };
                data.AssociatedPrintJob = printJob;

                // Queued before AddJobData runs; JobDataNumber is then set on the same object, so
                // the queued entry still carries the number.
                workflowDrivenPrintData.Add(data);

                data.JobDataNumber = printJob.AddJobData(1, null, new List<LicensePlatePrintData>() { printData.LicensePlateData }, null, null, null, null);
                printJob.LabelsExpected++;

                // Logging the serialized request needs a logging service, debug or live logging
                // switched on, and a debug level of at least MajorDebugLogEvent.
                if (loggingService != null)
                {
                    if (loggingService.DebugLogging || loggingService.LiveLogging)
                    {
                        if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                        {
                            loggingService.LogDebugEvent("ViewModelBase", "Workflow driven print event data: " + JsonConvert.SerializeObject(data), ApplicationCommon.MajorDebugLogEvent);
                        }
                    }
                }
            }
            else if (printData.PrintOption.DataToPrint.Equals("Order Data"))
            {
                data = new RequestPrintEventData();
                data.LabelTemplate = printData.Template;
                data.NumberOfCopies = 1;
                // Order prints pair the transaction with the submit result and count one copy and
                // one expected label.
                data.TransactionData = new List<TransactionPrintData>() { printData.TransactionData };
                data.SubmitResultData = printData.SubmitResultData;
                data.AssociatedPrintJob = printJob;

                workflowDrivenPrintData.Add(data);

                data.JobDataNumber = printJob.AddJobData(1, new List<TransactionPrintData>() { printData.TransactionData }, null, null, null, null, printData.SubmitResultData);
                printJob.LabelsExpected++;

                if (loggingService != null)
                {
                    if (loggingService.DebugLogging || loggingService.LiveLogging)
                    {
                        if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                        {
                            loggingService.LogDebugEvent("ViewModelBase", "Workflow driven print event data: " + JsonConvert.SerializeObject(data), ApplicationCommon.MajorDebugLogEvent);
                        }
                    }
                }
            }
            else if (printData.PrintOption.DataToPrint.Equals("Item Data"))
            {
                // With PrintItemInventoryNumbers set, items not controlled by inventory number get
                // one entry each, then every inventory number gets its own entry, so controlled
                // items print only through their numbers. Example: item A of quantity 2 not
                // controlled, and item B controlled with numbers S1 and S2 of quantity 1 each,
                // gives three entries and LabelsExpected of 4.
                if (printData.PrintOption.PrintItemInventoryNumbers)
                {
                    foreach (var item in printData.InventoryItemData)
                    {
                        // Every item name must be a key in IsInventoryNumberControlled, since the
                        // dictionary indexer throws KeyNotFoundException for a missing key.
                        if (!printData.IsInventoryNumberControlled[item.Name])
                        {
                            data = new RequestPrintEventData();
                            data.LabelTemplate = printData.Template;
                            // Copies come from the item quantity cast to int, which drops any
                            // fraction: a quantity of 2.7 gives 2 copies and adds 2 expected
                            // labels.
                            data.NumberOfCopies = (int)item.Quantity;
                            data.TransactionData = new List<TransactionPrintData>() { printData.TransactionData };
                            data.SubmitResultData = printData.SubmitResultData;
                            data.InventoryItemData = new List<InventoryItemPrintData>() { item };
                            data.AssociatedPrintJob = printJob;

                            workflowDrivenPrintData.Add(data);

                            data.JobDataNumber = printJob.AddJobData((int)item.Quantity, new List<TransactionPrintData>() { printData.TransactionData }, null, new List<InventoryItemPrintData>() { item }, null, null, printData.SubmitResultData);
                            printJob.LabelsExpected += (int)item.Quantity;

                            if (loggingService != null && (loggingService.DebugLogging || loggingService.LiveLogging))
                            {
                                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                                {
                                    loggingService.LogDebugEvent("ViewModelBase", "Workflow driven print event data: " + JsonConvert.SerializeObject(data), ApplicationCommon.MajorDebugLogEvent);
                                }
                            }
                        }
                    }

                    foreach (var number in printData.InventoryNumberData)
                    {
                        // The item is matched by name alone when the number has no unit of
                        // measure, and by name and unit otherwise; when nothing matches, item is
                        // null and the entry carries a null item.
                        var item = string.IsNullOrWhiteSpace(number.UnitOfMeasure) ? printData.InventoryItemData.FirstOrDefault(x => x.Name.Equals(number.ItemName)) :
                            printData.InventoryItemData.FirstOrDefault(x => x.Name.Equals(number.ItemName) && x.UnitOfMeasure.Equals(number.UnitOfMeasure));

                        data = new RequestPrintEventData();
                        data.LabelTemplate = printData.Template;
                        data.NumberOfCopies = (int)number.Quantity;
                        data.TransactionData = new List<TransactionPrintData>() { printData.TransactionData };
                        data.SubmitResultData = printData.SubmitResultData;
                        data.InventoryItemData = new List<InventoryItemPrintData>() { item };
                        data.InventoryNumberData = new List<InventoryNumberPrintData>() { number };
                        data.AssociatedPrintJob = printJob;

                        workflowDrivenPrintData.Add(data);

                        data.JobDataNumber = printJob.AddJobData((int)number.Quantity, new List<TransactionPrintData>() { printData.TransactionData }, null, new List<InventoryItemPrintData>() { item }, new List<InventoryNumberPrintData>() { number }, null, printData.SubmitResultData);
                        printJob.LabelsExpected += (int)number.Quantity;

                        if (loggingService != null && (loggingService.DebugLogging || loggingService.LiveLogging))
                        {
                            if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                            {
                                loggingService.LogDebugEvent("ViewModelBase", "Workflow driven print event data: " + JsonConvert.SerializeObject(data), ApplicationCommon.MajorDebugLogEvent);
                            }
                        }
                    }
                }
                else
                {
                    // Without inventory numbers, each item gets one entry whose copy count is its
                    // own quantity.
                    foreach (var item in printData.InventoryItemData)
                    {
                        data = new RequestPrintEventData();
                        data.LabelTemplate = printData.Template;
                        data.NumberOfCopies = (int)item.Quantity;
                        data.TransactionData = new List<TransactionPrintData>() { printData.TransactionData };
                        data.SubmitResultData = printData.SubmitResultData;
                        data.InventoryItemData = new List<InventoryItemPrintData>() { item };
                        data.AssociatedPrintJob = printJob;

                        workflowDrivenPrintData.Add(data);

                        data.JobDataNumber = printJob.AddJobData((int)item.Quantity, new List<TransactionPrintData>() { printData.TransactionData }, null, new List<InventoryItemPrintData>() { item }, null, null, printData.SubmitResultData);
                        printJob.LabelsExpected += (int)item.Quantity;

                        if (loggingService != null && (loggingService.DebugLogging || loggingService.LiveLogging))
                        {
                            if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                            {
                                loggingService.LogDebugEvent("ViewModelBase", "Workflow driven print event data: " + JsonConvert.SerializeObject(data), ApplicationCommon.MajorDebugLogEvent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the first queued entry's template for a user_data_prompt tag; entries added
        /// by one CreateWorkflowDrivenPrintEventData call share one template. When the tag is
        /// found, UserLabelDataPage receives the prompts and the whole queue, and true tells the
        /// caller that page now owns the next step; false means the caller can print straight away.
        /// An empty queue gives false.
        /// </summary>
        protected async Task<bool> GetUserDataForWorkflowDrivenPrint()
        {
            bool gatherData = false;

            if(workflowDrivenPrintData.Count > 0)
            {
                var labelTemplate = workflowDrivenPrintData.First().LabelTemplate;
                
                var tags = labelTemplate.GetTemplateTags(labelTemplate.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);

                if (tags.ContainsKey("user_data_prompt"))
                {
                    gatherData = true;

                    var parameters = new NavigationParameters();
                    parameters.Add("UserPrompts", tags["user_data_prompt"]);
                    parameters.Add("PrintData", workflowDrivenPrintData);

                    await NavigateToNewPage("UserLabelDataPage", parameters);
                }
            }

            return gatherData;
        }

        /// <summary>
        /// Asks for user label data through UserLabelDataDialog and awaits its close, unlike the
        /// DialogClosed route. The one returned dictionary instance is assigned to every record in
        /// each non-empty data list, so all records share it. Nothing changes when the template has
        /// no prompt tag or the dialog returns no UserPrompts.
        /// </summary>
        protected async Task GetUserDataForPrintEvent (RequestPrintEventData printEventData)
        {
            var tags = printEventData.LabelTemplate.GetTemplateTags(printEventData.LabelTemplate.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);

            if (tags.ContainsKey("user_data_prompt"))
            {
                var parameters = new DialogParameters();
                parameters.Add("UserPrompts", tags["user_data_prompt"]);

                var result = await ShowDialogAsync("UserLabelDataDialog", parameters);

                if (result.Parameters.TryGetValue<Dictionary<string, string>>("UserPrompts", out Dictionary<string, string> userData))
                {
                    if (printEventData.TransactionData != null && printEventData.TransactionData.Any())
                    {
                        foreach(var transactionData in printEventData.TransactionData)
                        {
                            transactionData.UserPromptData = userData;
                        }
                    }

                    if (printEventData.LicensePlateData != null && printEventData.LicensePlateData.Any())
                    {
                        foreach (var licensePlateData in printEventData.LicensePlateData)
                        {
                            licensePlateData.UserPromptData = userData;
                        }
                    }

                    if (printEventData.InventoryItemData != null && printEventData.InventoryItemData.Any())
                    {
                        foreach (var inventoryItemData in printEventData.InventoryItemData)
                        {
                            inventoryItemData.UserPromptData = userData;
                        }
                    }

                    if (printEventData.InventoryNumberData != null && printEventData.InventoryNumberData.Any())
                    {
                        foreach (var inventoryNumberData in printEventData.InventoryNumberData)
                        {
                            inventoryNumberData.UserPromptData = userData;
                        }
                    }

                    if (printEventData.BinData != null && printEventData.BinData.Any())
                    {
                        foreach (var binData in printEventData.BinData)
                        {
                            binData.UserPromptData = userData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends only the head of the queue; the next entry is sent from PrintingComplete. The
        /// status dialog opens once per run, because DialogShown stays true while it is up. An
        /// empty queue does nothing.
        /// </summary>
        protected void ExecuteWorkflowDrivenPrint ()
        {
            if(workflowDrivenPrintData.Count > 0)
            {
                if (!DialogShown)
                {
                    ShowDialog("StatusDialog", null);
                }

                var printEventData = workflowDrivenPrintData.First();

                if (workflowDrivenPrintData.Count > 1)
                {
                    // While more entries remain, the printer connection is kept open between
                    // labels; the last entry keeps whatever value it was created with.
                    printEventData.ClosePrinterConnection = false;
                }

                eventAggregator.GetEvent<RequestPrintEvent>().Publish(printEventData);
            }
        }

        /// <summary>
        /// Prints one label template with whichever data lists are non-null, all in one
        /// RequestPrintEventData and one new PrintJob that expects numberOfCopies labels. It also
        /// logs the template's tags as an analytics event and shows the status dialog before
        /// publishing. Each record in each list gets its own AddJobData entry for numberOfCopies.
        /// The request is published only when an event aggregator exists.
        /// </summary>
        protected void AdhocLabelPrint(LabelTemplate labelTemplate, int numberOfCopies, IEnumerable<TransactionPrintData> transactionPrintData, IEnumerable<LicensePlatePrintData> licensePlatePrintData, IEnumerable<InventoryItemPrintData> inventoryItemPrintData,
            IEnumerable<InventoryNumberPrintData> inventoryNumberPrintData, IEnumerable<BinPrintData> binPrintData, IEnumerable<CustomPagePrintData> customPagePrintData)
        {
            var tagData = new Dictionary<string, string>();

            printJob = new PrintJob()
            {
                Template = labelTemplate,
                LabelsExpected = numberOfCopies,
                PrintType = "Ad-hoc",
            };

            if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
            {
                printJob.Printer = ApplicationCommon.SelectedPrinter.Name;
            }
            else
            {
                printJob.Printer = ApplicationCommon.SelectedPrinter.Address;
            }
            printJob.PrintTime = DateTime.Now.ToString();
            printJob.Workflow = ApplicationCommon.CurrentWorkflow;

            ApplicationCommon.CurrentPrintJobs.Add(printJob);

            var tags = labelTemplate.GetTemplateTags(labelTemplate.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);

            // Each tag becomes a key whose value is its source names joined by a comma and a
            // space, or the key itself when it has none. Example: tag item with sources name and
            // sku gives item mapped to "name, sku"; a tag with no sources maps to its own name.
            foreach (var paramTag in tags)
            {
                var tag = "";

                if (paramTag.Value.Count > 0)
                {
                    foreach (var paramSourceTag in paramTag.Value)
                    {
                        tag += paramSourceTag + ", ";
                    }

                    // Cuts the trailing ", " the loop leaves; the Count check guarantees at least
                    // one source was appended.
                    tag = tag.Substring(0, tag.Length - 2);
                }
                else
                {
                    tag = paramTag.Key;
                }

                tagData.Add(paramTag.Key, tag);
            }

            // Dictionary.Add throws ArgumentException on a repeated key, so these two keys must
            // not also appear among the template's tags.
            tagData.Add("Workflow", ApplicationCommon.CurrentWorkflow);
            tagData.Add("PrintTrigger", "Ad-hoc");

            ApplicationCommon.LogAppCenterEvent("PrintedLabelTemplateTags", tagData);

            // The status dialog opens before the request is published, so the print callbacks find
            // DialogShown set.
            ShowDialog("StatusDialog", null);

            var data = new RequestPrintEventData();
            data.LabelTemplate = labelTemplate;
            data.NumberOfCopies = numberOfCopies;
            
            if(transactionPrintData != null)
            {
                data.TransactionData = transactionPrintData;
                foreach (var item in transactionPrintData)
                {
                    data.JobDataNumber = printJob.AddJobData(numberOfCopies, new List<TransactionPrintData>() { item }, null, null, null, null, null);
                }
            }

            if (licensePlatePrintData != null)
            {
                data.LicensePlateData = licensePlatePrintData;

                foreach (var item in licensePlatePrintData)
                {
                    data.JobDataNumber = printJob.AddJobData(numberOfCopies, null, new List<LicensePlatePrintData>() { item }, null, null, null, null);
                }
            }

            if (inventoryItemPrintData != null)
            {
                data.InventoryItemData = inventoryItemPrintData;
                foreach (var item in inventoryItemPrintData)
                {
                    data.JobDataNumber = printJob.AddJobData(numberOfCopies, null, null, new List<InventoryItemPrintData>() { item }, null, null, null);
                }
            }

            if (inventoryNumberPrintData != null)
            {
                data.InventoryNumberData = inventoryNumberPrintData;
                
                foreach (var item in inventoryNumberPrintData)
                {
                    data.JobDataNumber = printJob.AddJobData(numberOfCopies, null, null, null, new List<InventoryNumberPrintData>() { item }, null, null);
                }
            }

            if (binPrintData != null)
            {
                data.BinData = binPrintData;

                foreach (var item in binPrintData)
                {
                    data.JobDataNumber = printJob.AddJobData(numberOfCopies, null, null, null, null, new List<BinPrintData>() { item }, null);
                }
            }

            // Custom page data is attached without an AddJobData entry, so it has no job data
            // status of its own.
            if (customPagePrintData != null)
            {
                data.CustomPageData = customPagePrintData;
            }

            data.AssociatedPrintJob = printJob;
            
            if (eventAggregator != null)
            {
                eventAggregator.GetEvent<RequestPrintEvent>().Publish(data);
            }   
        }

        /// <summary>
        /// Runs on the main thread because it touches UI and the shared queue. The result's job
        /// data number updates the current job. In a workflow run, the finished head entry is
        /// removed and the next one sent; when the queue empties, the status dialog closes, the
        /// flag clears, and the run ends at the root page or with a success alert. Outside a
        /// workflow run, each completion closes the dialog and shows the alert.
        /// </summary>
        protected virtual void PrintingComplete((int JobDataNumber, int LabelsCompleted) result)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if(printJob != null)
                {
                    printJob.UpdateJobDataStatus(result.JobDataNumber, "", result.LabelsCompleted);
                }
                
                if (processingWorkflowDrivenPrintData)
                {
                    // Removing index 0 matches the finished label because
                    // ExecuteWorkflowDrivenPrint only ever sends the head entry.
                    workflowDrivenPrintData.RemoveAt(0);

                    if (workflowDrivenPrintData.Count > 0)
                    {
                        ExecuteWorkflowDrivenPrint();
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        processingWorkflowDrivenPrintData = false;

                        if (navigateToRootPage)
                        {
                            await NavigateToRoot(null);
                        }
                        else
                        {
                            await ShowAlertDialog("Printing Success", "Requested print was successful.", "OK");
                        }
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await ShowAlertDialog("Printing Success", "Requested print was successful.", "OK");
                }
            });
        }

        /// <summary>
        /// A printer status goes to the open dialog as a status message when one is shown, and to
        /// an alert otherwise.
        /// </summary>
        private void PrinterStatus(string status)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (DialogShown)
                {
                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = status });
                }
                else
                {
                    await ShowAlertDialog("Printer Status", "Status of current printer." + Environment.NewLine + status, "OK");
                }
            });
        }

        /// <summary>
        /// A failure ends any workflow run: the user is told the remaining labels are skipped, the
        /// queue is emptied and the flag cleared, then the root page is shown if navigateToRootPage
        /// is set. The status dialog is closed before either alert opens.
        /// </summary>
        protected virtual void PrintingError((string Errors, int JobDataNumber, int LabelsCompleted) data)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (printJob != null)
                {
                    printJob.UpdateJobDataStatus(data.JobDataNumber, data.Errors, data.LabelsCompleted);
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (processingWorkflowDrivenPrintData)
                {
                    await ShowAlertDialog("Printing Error", "Requested print wasn't successful. Remaining labels to be printed will not be printed." + Environment.NewLine + data.Errors, "OK");
                    processingWorkflowDrivenPrintData = false;
                    workflowDrivenPrintData.Clear();

                    if (navigateToRootPage)
                    {
                        await NavigateToRoot(null);
                    }
                }
                else
                {
                    await ShowAlertDialog("Printing Error", "Requested print wasn't successful." + Environment.NewLine + data.Errors, "OK");
                }
            });
        }

        /// <summary>
        /// Does nothing and returns at once when no page dialog service exists.
        /// </summary>
        protected async Task ShowAlertDialog(string title, string message, string cancelButton = "OK")
        {
            if (pageDialogService != null)
            {
                pageDialogShown = true;
                await pageDialogService.DisplayAlertAsync(title, message, cancelButton);
                pageDialogShown = false;
            }
        }

        /// <summary>
        /// Returns true only when the accept button is pressed; without a page dialog service, it
        /// returns false, as if the user had declined.
        /// </summary>
        protected async Task<bool> ShowAlertDialog(string title, string message, string acceptButton, string cancelButton)
        {
            bool result = false;

            if (pageDialogService != null)
            {
                pageDialogShown = true;
                result = await pageDialogService.DisplayAlertAsync(title, message, acceptButton, cancelButton);
                pageDialogShown = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the pressed button text, or an empty string when no service exists; callers such
        /// as ValidateEnteredBin compare it against their own list, so a cancel yields no match.
        /// </summary>
        protected async Task<string> ShowActionSheetDialog(string title, string cancelButton, string destroyButton, params string[] otherButtons)
        {
            string selection = "";

            if (pageDialogService != null)
            {
                pageDialogShown = true;
                selection = await pageDialogService.DisplayActionSheetAsync(title, cancelButton, destroyButton, otherButtons);
                pageDialogShown = false;
            }

            return selection;
        }

        /// <summary>
        /// Opens a dialog without waiting; its close goes to DialogClosed, which derived view
        /// models may override. DialogShown is raised before the dialog appears, so print callbacks
        /// fired meanwhile send their messages to it. A focus request is published after opening.
        /// </summary>
        protected void ShowDialog(string name, IDialogParameters parameters = null)
        {
            loggingService?.LogDebugEvent("ViewModelBase.ShowDialog", "ShowDialog " + name + "(" + DialogShown.ToString() + ")", ApplicationCommon.VerboseDebugLogEvent);

            if (dialogService != null)
            {
                ignoreNavigatedTo = true;

                DialogShown = true;

                if (parameters == null)
                {
                    dialogService.ShowDialog(name, DialogClosed);
                }
                else
                {
                    dialogService.ShowDialog(name, parameters, DialogClosed);
                }

                if (eventAggregator != null)
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((-2, false));
                }
            }
        }

        /// <summary>
        /// Awaitable form of ShowDialog: the close callback lowers DialogShown and completes the
        /// task with the result, or faults it with the dialog's exception. DialogClosed is not
        /// called on this path, so its focus and ad-hoc print handling don't run.
        /// </summary>
        public Task<IDialogResult> ShowDialogAsync(string name, IDialogParameters parameters)
        {
            loggingService?.LogDebugEvent("ViewModelBase.ShowDialogAsync", string.Format("ShowDialogAsync {0}({1})", name, DialogShown), ApplicationCommon.VerboseDebugLogEvent);

            var tcs = new TaskCompletionSource<IDialogResult>();

            if (dialogService == null)
            {
                return tcs.Task;
            }

            DialogShown = true;

            ignoreNavigatedTo = true;

            // A null parameter set is replaced by an empty one before the dialog opens.
            dialogService.ShowDialog(name, parameters ?? new DialogParameters(), (IDialogResult dialogResult) =>
            {
                loggingService?.LogDebugEvent("ViewModelBase.ShowDialogAsync", string.Format("DialogClosedAsync ({0})", DialogShown), ApplicationCommon.VerboseDebugLogEvent);
                DialogShown = false;

                if (dialogResult.Exception != null)
                {
                    tcs.SetException(dialogResult.Exception);
                    return;
                }

                tcs.SetResult(dialogResult);
            });

            if (eventAggregator != null)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((-2, false));
            }
            
            return tcs.Task;
        }

        protected void ShowItemInventoryDetailDialog(ItemDetails itemDetails)
        {
            var dialogName = "ItemInventoryDetailDialog";
            var parameters = new DialogParameters();
            parameters.Add("ItemInventoryDetail", itemDetails);

            ShowDialog(dialogName, parameters);
        }

        /// <summary>
        /// Awaiting the returned task holds the caller until ErrorDialog is closed.
        /// </summary>
        protected Task<IDialogResult> ShowErrorDialog(string title, string message, ResponseMessage responseMessage)
        {
            var dialogName = "ErrorDialog";
            var parameters = new DialogParameters();
            parameters.Add("ErrorTitle", title);
            parameters.Add("ErrorMessage", message);
            parameters.Add("ErrorResponseMessage", responseMessage);

            return ShowDialogAsync(dialogName, parameters);
        }

        /// <summary>
        /// When present, the control ID must be a boxed int, since the cast throws
        /// InvalidCastException for any other type; null opens the scanner without one.
        /// </summary>
        public virtual void CameraScan(object controlID)
        {
            var parameters = new DialogParameters();
            if (controlID != null)
            {
                parameters.Add("ControlID", (int)controlID);
            }

            ShowDialog("CameraScannerDialog", parameters);
        }

        /// <summary>
        /// Returns null unless the dialog reports ScanComplete as true along with a non-blank
        /// value. The result is tagged with its source control, and multi-part parsing runs only
        /// when a company configuration is loaded, using its GS1 expiration date format.
        /// </summary>
        protected BarcodeScanData GetCameraScanResults(IDialogResult result)
        {
            BarcodeScanData data = null;

            if (result.Parameters.TryGetValue<bool>("ScanComplete", out bool scanComplete))
            {
                if (scanComplete)
                {
                    // A missing ControlID leaves controlID at 0, because TryGetValue sets the
                    // default.
                    result.Parameters.TryGetValue<int>("ControlID", out int controlID);
                    result.Parameters.TryGetValue<string>("ScannedValue", out string value);
                    result.Parameters.TryGetValue<string>("ScannedBarcodeType", out string barcodeFormat);

                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        data = new BarcodeScanData();
                        data.UseSourceControlID = true;
                        data.SourceControlID = controlID;
                        data.BarcodeData = value;
                        data.BarcodeFormat = barcodeFormat;
                        if (configurationService != null && configurationService.CompanyConfiguration != null)
                        {
                            data.MultiPartData = ApplicationCommon.ParseMultiPartBarcode(value,
                                configurationService.CompanyConfiguration.GeneralConfiguration.GS1Expiration00DateFormat);
                        }
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Close handler for dialogs opened with ShowDialog. A result carrying ScanComplete skips
        /// the focus request. UserPrompts marks the end of the ad-hoc user data flow started in
        /// OnNavigatedTo: the entered data goes onto the first record of each returned list, then
        /// the print runs with the template and copy count read back from the dialog.
        /// </summary>
        protected virtual void DialogClosed(IDialogResult result)
        {
            loggingService?.LogDebugEvent("ViewModelBase.ShowDialog", "DialogClosed (" + DialogShown.ToString() + ")", ApplicationCommon.VerboseDebugLogEvent);

            DialogShown = false;

            if(!result.Parameters.ContainsKey("ScanComplete"))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((-2, false));
            }

            if (result.Parameters.TryGetValue<Dictionary<string, string>>("UserPrompts", out Dictionary<string, string> userData))
            {
                result.Parameters.TryGetValue<LabelTemplate>("LabelTemplateToPrint", out LabelTemplate template);
                // A missing copy count leaves numberOfCopies at 0.
                result.Parameters.TryGetValue<int>("NumberOfCopiesToPrint", out int numberOfCopies);
                result.Parameters.TryGetValue<IEnumerable<CustomPagePrintData>>("SelectedCustomPagePrintData", out IEnumerable<CustomPagePrintData> customPagePrintData);

                if (result.Parameters.TryGetValue<IEnumerable<TransactionPrintData>>("SelectedOrderPrintData", out IEnumerable<TransactionPrintData> orderPrintData))
                {
                    // Only the first record of the list receives the entered data.
                    orderPrintData.FirstOrDefault().UserPromptData = userData;
                }

                if (result.Parameters.TryGetValue<IEnumerable<LicensePlatePrintData>>("SelectedLicensePlatePrintData", out IEnumerable<LicensePlatePrintData> licensePlatePrintData))
                {
                    licensePlatePrintData.FirstOrDefault().UserPromptData = userData;
                }

                if (result.Parameters.TryGetValue<IEnumerable<InventoryItemPrintData>>("SelectedInventoryItemPrintData", out IEnumerable<InventoryItemPrintData> inventoryItemPrintData))
                {
                    inventoryItemPrintData.FirstOrDefault().UserPromptData = userData;
                }

                if (result.Parameters.TryGetValue<IEnumerable<InventoryNumberPrintData>>("SelectedInventoryNumberPrintData", out IEnumerable<InventoryNumberPrintData> inventoryNumberPrintData))
                {
                    inventoryNumberPrintData.FirstOrDefault().UserPromptData = userData;
                }

                if (result.Parameters.TryGetValue<IEnumerable<BinPrintData>>("SelectedBinPrintData", out IEnumerable<BinPrintData> binPrintData))
                {
                    binPrintData.FirstOrDefault().UserPromptData = userData;
                }

                AdhocLabelPrint(template, numberOfCopies, orderPrintData, licensePlatePrintData, inventoryItemPrintData, inventoryNumberPrintData, binPrintData, customPagePrintData);
            }
        }

        /// <summary>
        /// Asks the server about a bin and picks which of its returned locations to use. The tuple
        /// carries the chosen location and bin, or a message and the raw response on failure. A
        /// user cancel or a declined confirmation gives an empty tuple with no message. An
        /// exception leaves both message and response empty, having only been logged.
        /// </summary>
        protected async Task<(Location binLocation, Bin bin, string message, ValidateBinResponseMessage validateBinResponse)>
            ValidateEnteredBin(string binToValidate, bool defaultToWorkingLocation, string selectedLocation, bool showStatusDialog = true, IEnumerable<string> binTypesToExclude = null)
        {
            (Location binLocation, Bin bin, string message, ValidateBinResponseMessage validateBinResponse) retVal;
            bool taskError = false;

            retVal.binLocation = null;
            retVal.bin = null;
            retVal.message = "";
            retVal.validateBinResponse = null;

            if (showStatusDialog)
            {
                ShowDialog("StatusDialog", null);
            }

            // No connectivity check is made before sending; any exception from the request is
            // caught below.
            var task = dataCommunicationService.ValidateBinAsync(binToValidate);

            ValidateBinResponseMessage validateBinResponseMessage;
            try
            {
                validateBinResponseMessage = await task;
            }
            catch (Exception exception)
            {
                loggingService.LogEvent("ViewModelBase.ValidateEnteredBin", "Exception occured during task execution of sending validate bin request. caught exception: "
                    + exception.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                taskError = true;
                validateBinResponseMessage = null;
            }

            // The status dialog closes before any action sheet or confirmation below opens.
            if (showStatusDialog)
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }

            if (validateBinResponseMessage != null)
            {
                if (validateBinResponseMessage.Error)
                {
                    retVal.message = validateBinResponseMessage.ErrorMessage;
                    retVal.validateBinResponse = validateBinResponseMessage;
                }
                else
                {
                    if (validateBinResponseMessage.IsValid)
                    {
                        string selection = "";
                        List<string> buttons = new List<string>();

                        if (validateBinResponseMessage.LocationList == null)
                        {
                            retVal.message = "No locations returned in bin validation response message.";
                            retVal.validateBinResponse = validateBinResponseMessage;
                            return retVal;
                        }

                        // One bin of an excluded type in any returned location rejects the bin for
                        // every location, with a message naming that type.
                        if (binTypesToExclude != null)
                        {
                            foreach (var excludedBinType in binTypesToExclude)
                            {
                                foreach (var location in validateBinResponseMessage.LocationList)
                                {
                                    if (location.Bins.Any(b => b.BinType == Bin.GetBinTypeFromString(excludedBinType)))
                                    {
                                        retVal.message = $"Bin has a type of \"{excludedBinType}\" which is not valid for the current workflow.";
                                        retVal.validateBinResponse = validateBinResponseMessage;
                                        return retVal;
                                    }
                                }
                            }
                        }

                        // A selected location must appear among the bin's locations by exact,
                        // case-sensitive name.
                        if (!string.IsNullOrWhiteSpace(selectedLocation))
                        {
                            if (!validateBinResponseMessage.LocationList.Any(x => x.LocationName.Equals(selectedLocation)))
                            {
                                retVal.message = "Bin does not exist in the current or selected location.";
                                retVal.validateBinResponse = validateBinResponseMessage;
                                return retVal;
                            }
                        }

                        //at this point the bin exists on the server and the bin type is valid for the current workflow so now we need to ensure it is some way accessible to the current user

                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            // With a working location, defaulting offers that location only when
                            // the bin is in it; otherwise every returned location in the user's
                            // available locations is offered, narrowed to the selected one when
                            // set.
                            if (defaultToWorkingLocation)
                            {
                                if (validateBinResponseMessage.LocationList.Any(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID))
                                {
                                    buttons.Add(ApplicationCommon.WorkingLocation.LocationName);
                                }
                            }
                            else
                            {
                                foreach (var location in validateBinResponseMessage.LocationList)
                                {
                                    if (configurationService.UserConfiguration.AvailableLocations.Any(x => x.InternalID == location.InternalID))
                                    {
                                        if (!string.IsNullOrWhiteSpace(selectedLocation))
                                        {
                                            if (selectedLocation.Equals(location.LocationName))
                                            {
                                                buttons.Add(location.LocationName);
                                            }
                                        }
                                        else
                                        {
                                            buttons.Add(location.LocationName);
                                        }
                                    }
                                }
                            }
                        }

                        // A working location group builds offers the same way, except that
                        // defaulting takes the group location named selectedLocation without
                        // checking the response; if the server did not return it, the later lookup
                        // finds nothing and the result stays empty.
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            if (defaultToWorkingLocation)
                            {
                                foreach (var loc in ApplicationCommon.WorkingLocationGroup.Locations)
                                {
                                    if (loc.LocationName.Equals(selectedLocation))
                                    {
                                        buttons.Add(loc.LocationName);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (var location in validateBinResponseMessage.LocationList)
                                {
                                    if (ApplicationCommon.WorkingLocationGroup.ContainsLocation(location.InternalID))
                                    {
                                        if (!string.IsNullOrWhiteSpace(selectedLocation))
                                        {
                                            if (selectedLocation.Equals(location.LocationName))
                                            {
                                                buttons.Add(location.LocationName);
                                            }
                                        }
                                        else
                                        {
                                            buttons.Add(location.LocationName);
                                        }
                                    }
                                }
                            }
                        }

                        // Example: a bin in locations A and B, both available, with no selected
                        // location and defaulting off, gives two offers and an action sheet; one
                        // offer is used directly, and none gives the not-found message.
                        if (buttons.Count > 1)
                        {
                            selection = await ShowActionSheetDialog("Select Bin Location", "Cancel", null, buttons.ToArray());

                            // A selection outside the offers, such as Cancel, leaves the result
                            // empty.
                            if (buttons.Contains(selection))
                            {
                                var binLocation = validateBinResponseMessage.LocationList.FirstOrDefault(x => x.LocationName.Equals(selection));

                                // A pick outside the working location needs a Yes before it is
                                // used.
                                if (ApplicationCommon.WorkingLocation != null)
                                {
                                    if (!ApplicationCommon.WorkingLocation.LocationName.Equals(binLocation.LocationName))
                                    {
                                        if (!await ShowAlertDialog("Confirm Bin Selection", "This bin is not in your current working location. Do you want to proceed to use the bin in the selected location?", "Yes", "No"))
                                        {
                                            return retVal;
                                        }
                                    }

                                    if (binLocation != null)
                                    {
                                        retVal.binLocation = binLocation;
                                        retVal.bin = binLocation.Bins.FirstOrDefault(x => x.BinName.Equals(binToValidate));
                                    }
                                }

                                if (ApplicationCommon.WorkingLocationGroup != null)
                                {
                                    foreach (var loc in ApplicationCommon.WorkingLocationGroup.Locations)
                                    {
                                        if (!loc.LocationName.Equals(binLocation.LocationName))
                                        {
                                            if (!await ShowAlertDialog("Confirm Bin Selection", "This bin is not in your selected location from your current location group. Do you want to proceed to use the bin in the selected location?", "Yes", "No"))
                                            {
                                                return retVal;
                                            }
                                        }

                                        if (binLocation != null)
                                        {
                                            retVal.binLocation = binLocation;
                                            retVal.bin = binLocation.Bins.FirstOrDefault(x => x.BinName.Equals(binToValidate));
                                        }
                                    }
                                }
                            }
                        }
                        else if (buttons.Count == 1)
                        {
                            // One offer is taken without asking; the bin is matched by exact name
                            // within that location, so bin stays null if the casing differs.
                            var binLocation = validateBinResponseMessage.LocationList.FirstOrDefault(x => x.LocationName.Equals(buttons.First()));

                            if (binLocation != null)
                            {
                                retVal.binLocation = binLocation;
                                retVal.bin = binLocation.Bins.FirstOrDefault(x => x.BinName.Equals(binToValidate));
                            }
                        }
                        else
                        {
                            retVal.message = "Provided bin does not exist in any of your available locations.";
                            retVal.validateBinResponse = validateBinResponseMessage;
                        }
                    }
                    else
                    {
                        retVal.message = "Provided bin is not a valid bin.";
                        retVal.validateBinResponse = validateBinResponseMessage;
                    }
                }
            }
            else
            {
                // The no-response message is set only when no exception occurred, since an
                // exception was already logged.
                retVal.validateBinResponse = validateBinResponseMessage;
                if (!taskError)
                {
                    retVal.message = "No response received from server for bin validation.";
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up an existing serial number on the server. Online, it shows the status dialog,
        /// sends the request, and reports each failure with its own alert or error dialog; when
        /// quantity is available, the result carries the first bin and the number's ID, name and
        /// quantities. Offline, the request is added to queuedMessages for
        /// ProcessQueuedSerialNumberValidationRequest, or the connection prompt is shown when no
        /// queue is given. sendingRequestToServer tells the caller which path ran.
        /// </summary>
        protected async Task<(bool sendingRequestToServer, bool error, InventoryNumberValidationBinData inventoryNumberValidationBinResult, InventoryNumber inventoryNumber)>
            ValidateSerialNumberExists(int itemId, string itemType, int binInternalID, string inventoryNumber, bool isBinnedItem, Queue<ValidateInventoryNumberRequestMessage> queuedMessages)
        {
            bool taskError = false;
            ValidateInventoryNumberResponseMessage validateInventoryNumberResponseMessage = null;
            (bool sendingRequestToServer, bool error, InventoryNumberValidationBinData inventoryNumberValidationBinResult, InventoryNumber inventoryNumber) results =
                (false, false, null, new InventoryNumber());

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog", null);
                results.sendingRequestToServer = true;
                var task = dataCommunicationService.ValidateInventoryNumberAsync(itemId, itemType, binInternalID, inventoryNumber, isBinnedItem);

                try
                {
                    validateInventoryNumberResponseMessage = await task;
                }
                catch (Exception exception)
                {
                    loggingService.LogEvent("ViewModelBase.ValidateSerialNumberExists", "Exception occured during task execution of sending validate inventory number request. caught exception: "
                        + exception.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                }

                // The status dialog closes before any alert or error dialog below opens.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (validateInventoryNumberResponseMessage != null)
                {
                    if (validateInventoryNumberResponseMessage.Error)
                    {
                        await ShowErrorDialog("Validation Error", "Serial number validation request error occured.", validateInventoryNumberResponseMessage);
                    }
                    else if (validateInventoryNumberResponseMessage.IsValid)
                    {
                        if (validateInventoryNumberResponseMessage.TotalQuantityAvailable > 0)
                        {
                            results.error = true;
                            // Bins must hold at least one entry here, as First() throws on an
                            // empty sequence; only the first bin is returned.
                            results.inventoryNumberValidationBinResult = validateInventoryNumberResponseMessage.Bins.First();

                            results.inventoryNumber.InternalID = validateInventoryNumberResponseMessage.InventoryNumberInternalId;
                            results.inventoryNumber.Name = validateInventoryNumberResponseMessage.InventoryNumber;
                            results.inventoryNumber.QuantityAvailable = validateInventoryNumberResponseMessage.TotalQuantityAvailable;
                            results.inventoryNumber.QuantityOnHand = validateInventoryNumberResponseMessage.TotalQuantityOnHand;
                        }
                        else
                        {
                            await ShowAlertDialog("Validation Error", $"No available quantity exists for serial number {inventoryNumber}.", "OK");
                        }
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error", $"Serial number {inventoryNumber} does not exist.", "OK");
                    }
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Request Error", "No response received from server when validating serial number.", "OK");
                }
            }
            else if (queuedMessages != null)
            {
                //queue it
                queuedMessages.Enqueue(new ValidateInventoryNumberRequestMessage()
                {
                    BinInternalID = binInternalID,
                    InventoryNumber = inventoryNumber,
                    ItemInternalID = itemId,
                    ItemType = itemType,
                    IsBinnedItem = isBinnedItem
                });
            }
            else
            {
                DisplayConnectionStatus("Unable to send validate inventory number request");
            }

            return results;
        }

        /// <summary>
        /// Inverse check used when a serial number must be new: exists is true when the server
        /// reports the number valid with available quantity, and error is true for a server error
        /// or no response. A valid number with nothing available, or an unknown one, passes with
        /// only the first flag possibly set. The offline queue and prompt work as in
        /// ValidateSerialNumberExists, with queuedMessages optional here.
        /// </summary>
        protected async Task <(bool sendingRequestToServer, bool error, bool exists)> 
            ValidateSerialNumberDoesNotExist(int itemId, string itemType, int binInternalID, string inventoryNumber, bool isBinnedItem, Queue<ValidateInventoryNumberRequestMessage> queuedMessages = null)
        {
            bool taskError = false;
            // Unnamed tuple: Item1 is sendingRequestToServer, Item2 is error, and Item3 is exists,
            // matching the declared return names by position.
            var retVal = (false, false, false);

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog", null);
                retVal.Item1 = true;

                var task = dataCommunicationService.ValidateInventoryNumberAsync(itemId, itemType, binInternalID, inventoryNumber, isBinnedItem);
                ValidateInventoryNumberResponseMessage validateInventoryNumberResponseMessage = null;

                try
                {
                    validateInventoryNumberResponseMessage = await task;
                }
                catch (Exception exception)
                {
                    loggingService.LogEvent("ViewModelBase.ValidateSerialNumberDoesNotExist", "Exception occured during task execution of sending validate inventory number request. caught exception: " 
                        + exception.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    validateInventoryNumberResponseMessage = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (validateInventoryNumberResponseMessage != null)
                {
                    if (validateInventoryNumberResponseMessage.Error)
                    {
                        retVal.Item2 = true;
                        await ShowErrorDialog("Validation Error", "Serial number validation request error occured.", validateInventoryNumberResponseMessage);
                    }
                    else if (validateInventoryNumberResponseMessage.IsValid)
                    {
                        if (validateInventoryNumberResponseMessage.TotalQuantityAvailable > 0)
                        {
                            retVal.Item3 = true;
                            await ShowAlertDialog("Validation Error", $"Serial number {inventoryNumber} already exists.", "OK");
                        }
                    }
                }
                else
                {
                    retVal.Item2 = true;
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server when validating serial number.", "OK");
                    }
                }
            }
            else if (queuedMessages != null)
            {
                //queue it
                queuedMessages.Enqueue(new ValidateInventoryNumberRequestMessage()
                {
                    BinInternalID = binInternalID,
                    InventoryNumber = inventoryNumber,
                    ItemInternalID = itemId,
                    ItemType = itemType,
                    IsBinnedItem = isBinnedItem
                });
            }
            else
            {
                DisplayConnectionStatus("Unable to send validate inventory number request");
            }

            return retVal;
        }
        

        /// <summary>
        /// Loads an item's display image into EncodedStoreDisplayImage. Both image fields are reset
        /// first, so a failure or offline skip never leaves an earlier image or flag in place. Any
        /// exception, server error or missing response sets StoreDisplayImageLoadError and is
        /// logged; offline, the connection prompt is shown instead of sending a request.
        /// </summary>
        protected async Task GetImageContent(InventoryItem inventoryItem, bool loadByItemID, bool showStatusDialog = true)
        {
            inventoryItem.EncodedStoreDisplayImage = "";
            inventoryItem.StoreDisplayImageLoadError = false;

            if (CanSendNetworkRequest())
            {
                bool taskError = false;
                ImageContentResponseMessage resultMessage = null;

                if (showStatusDialog)
                {
                    ShowDialog("StatusDialog", null);
                }

                // The loading message is published even when showStatusDialog is false, so it
                // reaches any dialog already open.
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Loading image data for item " + inventoryItem.Name });

                // The image ID is sent as text, and loadByItemID is passed through unchanged.
                var task = dataCommunicationService.GetImageContentAsync(inventoryItem.StoreDisplayImageID.ToString(), loadByItemID);

                try
                {
                    resultMessage = await task;
                }
                catch (Exception exception)
                {
                    loggingService.LogEvent("ApplicationCommon.GetImageContent", "Exception occured during task execution of sending load item image request. caught exception: " + exception.Message + " task exception: " +
                        task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    resultMessage = null;
                    inventoryItem.StoreDisplayImageLoadError = true;
                }

                if (showStatusDialog)
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                }

                if (resultMessage != null)
                {
                    if (!resultMessage.Error)
                    {
                        inventoryItem.EncodedStoreDisplayImage = resultMessage.ImageContent;
                    }
                    else
                    {
                        loggingService.LogEvent("ApplicationCommon.GetImageContent", "Image Load Error: " + resultMessage.ErrorMessage, BrisaRex.LoggingEnums.LogLevel.Error);
                        inventoryItem.StoreDisplayImageLoadError = true;
                    }
                }
                else if (!taskError)
                {
                    loggingService.LogEvent("ApplicationCommon.GetImageContent", "Image Load Error: No response received from the server.", BrisaRex.LoggingEnums.LogLevel.Error);
                    inventoryItem.StoreDisplayImageLoadError = true;
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Sends every queued serial number validation once a connection is available and drains
        /// the queue. Returns null when the queue is null or empty or when a reconnect fails;
        /// otherwise, a list pairing each inventory number with its non-null response. Requests
        /// that throw or return null are left out of the list, so callers can't assume one result
        /// per queued request.
        /// </summary>
        protected async Task<IEnumerable<(string parameter, ValidateInventoryNumberResponseMessage validationResult)>> 
            ProcessQueuedSerialNumberValidationRequest(Queue<ValidateInventoryNumberRequestMessage> queuedMessages)
        {
            List<(string parameter, ValidateInventoryNumberResponseMessage validationResult)> inventoryNumberResponses = null;
            ValidateInventoryNumberRequestMessage validateInventoryNumberRequest;

            if (queuedMessages != null && queuedMessages.Count > 0)
            {
                ignoreNavigatedTo = true;

                ShowDialog("StatusDialog", null);

                // Offline, one restart is tried with the user's configuration, app version, device
                // ID and working location or group before any request is sent.
                if (!CanSendNetworkRequest())
                {
                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Attempting to restart the server connection to validate serial numbers" });

                    //try to restart the connection
                    var connectionResults = await dataCommunicationService.RestartConnection(configurationService.UserConfiguration, ApplicationCommon.CurrentAppVerison, configurationService.AppSettings.DeviceID, ApplicationCommon.WorkingLocationGroup, ApplicationCommon.WorkingLocation);

                    //if unable to restart the connection then close the status dialog and return null stopping anything executing.
                    if (!connectionResults.success)
                    {
                        // On a failed restart, the queue keeps all its messages, since none have
                        // been dequeued yet.
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        return null;
                    }
                }

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Validating serial numbers" });
                inventoryNumberResponses = new List<(string parameter, ValidateInventoryNumberResponseMessage validationResult)>();

                // Each message is dequeued before sending, so a request that throws is gone from
                // the queue afterwards.
                while (queuedMessages.Count > 0)
                {
                    validateInventoryNumberRequest = queuedMessages.Dequeue();

                    var task = dataCommunicationService.ValidateInventoryNumberAsync(validateInventoryNumberRequest.ItemInternalID, validateInventoryNumberRequest.ItemType, validateInventoryNumberRequest.BinInternalID,
                        validateInventoryNumberRequest.InventoryNumber, validateInventoryNumberRequest.IsBinnedItem);
                    try
                    {
                        var responseMessage = await task;

                        if (responseMessage != null)
                        {
                            inventoryNumberResponses.Add((validateInventoryNumberRequest.InventoryNumber, responseMessage));
                        }
                    }
                    catch (Exception exception)
                    {
                        loggingService.LogEvent("ViewModelBase", "Exception occured send validation request when processing serial number validation queue, " + exception.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    }
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }

            return inventoryNumberResponses;
        }

        /// <summary>
        /// Looks up the scanned text among the configured button action mappings and returns true
        /// with the first mapping's action on an exact, case-sensitive match. No configuration
        /// service, no general configuration or no mappings gives false with a null action.
        /// </summary>
        protected bool TriggerButtonActionForBarcodeScan(BarcodeScanData barcodeScanData, out string buttonAction)
        {
            bool retValue = false;
            buttonAction = null;

            if (configurationService != null)
            {
                if (configurationService.CompanyConfiguration.GeneralConfiguration != null)
                {
                    if (configurationService.CompanyConfiguration.GeneralConfiguration.ButtonActionMappings.Any())
                    {
                        foreach (var buttonActionMapping in configurationService.CompanyConfiguration.GeneralConfiguration.ButtonActionMappings)
                        {
                            if (barcodeScanData.BarcodeData == buttonActionMapping.TriggerText)
                            {
                                buttonAction = buttonActionMapping.ButtonAction;
                                break;
                            }
                        }
                        // A matching mapping whose ButtonAction is null counts as no match.
                        if (buttonAction == null)
                        {
                            retValue = false;
                        }
                        else
                        {
                            retValue = true;
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Every navigation helper disposes all queued event subscriptions first, so this view
        /// model stops receiving print events before the next page subscribes its own in
        /// OnNavigatedTo. The ForwardNav key added here is what makes the destination subscribe,
        /// and it is added to a caller's parameter set as well.
        /// </summary>
        protected async Task NavigateToNewPage(string name, INavigationParameters parameters = null)
        {
            while(ApplicationCommon.ViewModelEventSubscriptionTokens.Any())
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Dequeue().Dispose();
            }

            if (navigationService != null)
            {
                if (parameters == null)
                {
                    parameters = new NavigationParameters();
                }

                parameters.Add("ForwardNav", true);

                await navigationService.NavigateAsync(name, parameters);
            }
        }

        /// <summary>
        /// BackNav plays the same role as ForwardNav, so the page returned to resubscribes its
        /// print handlers.
        /// </summary>
        protected async Task NavigateToPreviousPage(INavigationParameters parameters = null)
        {
            while (ApplicationCommon.ViewModelEventSubscriptionTokens.Any())
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Dequeue().Dispose();
            }

            if (navigationService != null)
            {
                if(parameters == null)
                {
                    parameters = new NavigationParameters();
                }

                parameters.Add("BackNav", true);

                await navigationService.GoBackAsync(parameters);
            }
        }

        /// <summary>
        /// No ForwardNav or BackNav key is added here, so OnNavigatedTo on the root page subscribes
        /// print handlers only if the caller's parameters carry one.
        /// </summary>
        protected async Task NavigateToRoot(INavigationParameters parameters = null)
        {
            while (ApplicationCommon.ViewModelEventSubscriptionTokens.Any())
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Dequeue().Dispose();
            }

            if (navigationService != null)
            {
                await navigationService.GoBackToRootAsync(parameters);
            }
        }

        /// <summary>
        /// Returns the Android soft keyboard to Pan when leaving a page that switched it to Resize.
        /// </summary>
        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
            if (enableResizeContentForInputUI)
            {
                XF.Application.Current?.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Pan);
            }
        }

        /// <summary>
        /// Subscribes the print handlers when arriving through the navigation helpers, and starts
        /// an ad-hoc print when the parameters carry both a template and a copy count. A template
        /// with a user_data_prompt tag first opens UserLabelDataDialog, and DialogClosed prints
        /// once it returns; otherwise the print starts at once. Pages that set
        /// enableResizeContentForInputUI switch the Android keyboard to Resize.
        /// </summary>
        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
            if (eventAggregator != null)
            {
                if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
                {
                    // Tokens go into the app-wide queue that the navigation helpers dispose, which
                    // ties each subscription to this stay on the page.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PrintingCompleteEvent>().Subscribe(PrintingComplete));
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PrinterStatusEvent>().Subscribe(PrinterStatus));
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PrintingErrorEvent>().Subscribe(PrintingError));
                }

                //this is for checking whether we need to display the dialog getting user or custom page data before printing the adhoc print
                if (parameters.TryGetValue<LabelTemplate>("LabelTemplateToPrint", out LabelTemplate template))
                {
                    if(parameters.TryGetValue<int>("NumberOfCopiesToPrint", out int numberOfCopies))
                    {
                        var tags = template.GetTemplateTags(template.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);

                        parameters.TryGetValue<IEnumerable<TransactionPrintData>>("SelectedOrderPrintData", out IEnumerable<TransactionPrintData> orderPrintData);
                        parameters.TryGetValue<IEnumerable<LicensePlatePrintData>>("SelectedLicensePlatePrintData", out IEnumerable<LicensePlatePrintData> licensePlatePrintData);
                        parameters.TryGetValue<IEnumerable<InventoryItemPrintData>>("SelectedInventoryItemPrintData", out IEnumerable<InventoryItemPrintData> inventoryItemPrintData);
                        parameters.TryGetValue<IEnumerable<InventoryNumberPrintData>>("SelectedInventoryNumberPrintData", out IEnumerable<InventoryNumberPrintData> inventoryNumberPrintData);
                        parameters.TryGetValue<IEnumerable<BinPrintData>>("SelectedBinPrintData", out IEnumerable<BinPrintData> binPrintData);
                        parameters.TryGetValue<IEnumerable<CustomPagePrintData>>("SelectedCustomPagePrintData", out IEnumerable<CustomPagePrintData> customPagePrintData);

                        if (tags.ContainsKey("user_data_prompt"))
                        {
                            var dialogParameters = new DialogParameters();
                            dialogParameters.Add("LabelTemplateToPrint", template);
                            dialogParameters.Add("NumberOfCopiesToPrint", numberOfCopies);
                            dialogParameters.Add("UserPrompts", tags["user_data_prompt"]);

                            if (orderPrintData != null)
                            {
                                foreach (var data in orderPrintData)
                                {
                                    // Each record starts with a fresh empty dictionary for the
                                    // dialog to fill.
                                    data.UserPromptData = new Dictionary<string, string>();
                                }
                                dialogParameters.Add("SelectedOrderPrintData", orderPrintData);
                            }

                            if (licensePlatePrintData != null)
                            {
                                foreach (var data in licensePlatePrintData)
                                {
                                    data.UserPromptData = new Dictionary<string, string>();
                                }
                                dialogParameters.Add("SelectedLicensePlatePrintData", licensePlatePrintData);
                            }

                            if (inventoryItemPrintData != null)
                            {
                                foreach (var data in inventoryItemPrintData)
                                {
                                    data.UserPromptData = new Dictionary<string, string>();
                                }
                                dialogParameters.Add("SelectedInventoryItemPrintData", inventoryItemPrintData);
                            }

                            if (inventoryNumberPrintData != null)
                            {
                                foreach (var data in inventoryNumberPrintData)
                                {
                                    data.UserPromptData = new Dictionary<string, string>();
                                }
                                dialogParameters.Add("SelectedInventoryNumberPrintData", inventoryNumberPrintData);
                            }

                            if (binPrintData != null)
                            {
                                foreach (var data in binPrintData)
                                {
                                    data.UserPromptData = new Dictionary<string, string>();
                                }
                                dialogParameters.Add("SelectedBinPrintData", binPrintData);
                            }

                            if (customPagePrintData != null)
                            {
                                dialogParameters.Add("SelectedCustomPagePrintData", customPagePrintData);
                            }


                            ShowDialog("UserLabelDataDialog", dialogParameters);
                        }
                        else
                        {
                            AdhocLabelPrint(template, numberOfCopies, orderPrintData, licensePlatePrintData, inventoryItemPrintData, inventoryNumberPrintData, binPrintData, customPagePrintData);
                        }
                    }
                }
            }

            if (enableResizeContentForInputUI)
            {
                XF.Application.Current?.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
            }
        }
    }
}
