/*
 * Drives a custom data-entry page whose layout arrives in Initialize under the "CustomPage"
 * parameter. Data from PassCustomPageDataEvent accumulates in OperationModels, one entry per
 * operation, and the user can list, edit or delete those entries. SubmitCustomPageDataEvent
 * triggers SubmitOperations, which matches each entry's control data to the layout's rows by name
 * and sends the batch through dataCommunicationService. On success it either queues
 * workflow-driven print jobs from the returned print data or goes back a page. A submit refused
 * while the connection is closed is recorded so that ServerReconnectEvent can replay it. Submit
 * and both Print methods read pageLayout, which is set only when Initialize finds the layout
 * parameter.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MelnoVan.DataObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.ViewModels
{
    public class CustomPageViewModel : ViewModelBase, IInitialize
    {
        private enum ServerOperation
        {
            None,
            SubmitPageData
        }
        /// <summary>
        /// Set only when a submit could not be sent because the connection was closed, so that
        /// ServerReconnect knows to replay it.
        /// </summary>
        private ServerOperation lastServerOperation = ServerOperation.None;
        private CustomPageLayout pageLayout;

        /// <summary>
        /// Starts true so the data-entry controls are visible first; the toggle and edit paths keep
        /// it opposite to ShowOperationList.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;

        public CustomPageViewModel(INavigationService navigationService, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            OperationModels = new System.Collections.ObjectModel.ObservableCollection<CustomPageOperationModel>();

            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            EditCustomOperationCommand = new DelegateCommand(EditOperation);
            RemoveCustomOperationCommand = new DelegateCommand(DeleteOperation);
            PrintCommand = new DelegateCommand(Print);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Async void because it is an event handler, so callers cannot await it or see its
        /// exceptions. Each operation becomes one list of submitted controls. A control whose key
        /// matches no row name is dropped, and an operation left with no controls is dropped too.
        /// For example, keys "A" and "X" with only row "A" in the layout submit one control. When
        /// nothing is left, the method returns without any request or message.
        /// </summary>
        private async void SubmitOperations()
        {
            bool taskError = false;
            List<List<CustomScreenSubmittedControlData>> customPageData = new List<List<CustomScreenSubmittedControlData>>();

            foreach (CustomPageOperationModel operation in OperationModels)
            {
                List<CustomScreenSubmittedControlData> operationData = new List<CustomScreenSubmittedControlData>();
                foreach (KeyValuePair<string, CustomPageControlData> data in operation.ControlData)
                {
                    // Uses the first row whose Name equals the dictionary key; string Equals here
                    // is ordinal and case-sensitive.
                    CustomPageRowLayout row = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(data.Key));

                    if (row == null)
                        continue;

                    // Column name and type come from the layout row, while the value and internal
                    // ID come from the collected control data.
                    operationData.Add(new CustomScreenSubmittedControlData { ControlName = row.Name, ControlData = data.Value.ControlData, SalesSystemInternalID = data.Value.SalesSystemInternalID, SalesSystemColumnName = row.SalesSystemColumnName, SalesSystemColumnType = row.SalesSystemColumnType });
                }

                if (operationData.Count > 0)
                    customPageData.Add(operationData);
            }

            CustomPageSubmitResponseMessage responseMessage = null;
            if (customPageData.Count > 0)
            {
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog", null);

                    Task<CustomPageSubmitResponseMessage> submitPageData = dataCommunicationService.SubmitCustomPageData(new CustomScreenSubmittedData { ScreenName = pageLayout.Name, SalesSystemStorageScript = pageLayout.SalesSystemStorageScript, SalesSystemTableName = pageLayout.SalesSystemTableName }, customPageData);

                    // An exception is logged and flags taskError, leaving responseMessage null, so
                    // the "no response" alert below is suppressed and only the log records the
                    // failure.
                    try
                    {
                        responseMessage = await submitPageData;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("CustomPageViewModel.SubmitOperations", $"Exception occured during task execution of sending custom page data submit. caught exception: {ex.Message} task exception: {submitPageData.Exception?.Message}");
                        taskError = true;
                    }
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (responseMessage != null)
                    {
                        if (!responseMessage.Error)
                        {
                            // Only multi-operation pages clear the collected operations after a
                            // successful submit.
                            if (pageLayout.IsMultiOperation)
                                OperationModels.Clear();

                            await ShowAlertDialog("Submit Success", responseMessage.Status, "OK");
                            // Returned print data turns into one PrintJob, which is registered in
                            // ApplicationCommon.CurrentPrintJobs before its labels are queued.
                            if(responseMessage.PrintData != null && responseMessage.PrintData.Any())
                            {

                                printJob = new PrintJob();
                                // Prefers the printer's name and falls back to its address when
                                // the name is blank; with no printer selected, Printer is left
                                // unset.
                                if (ApplicationCommon.SelectedPrinter != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                                        printJob.Printer = ApplicationCommon.SelectedPrinter.Name;
                                    else
                                        printJob.Printer = ApplicationCommon.SelectedPrinter.Address;
                                }
                                printJob.PrintTime = DateTime.Now.ToString();


                                printJob.PrintType = "Workflow Driven";
                                printJob.Workflow = "Custom Page: " + PageTitle;
                                ApplicationCommon.CurrentPrintJobs.Add(printJob);

                                // Each raw print entry becomes a print request linked to the job,
                                // and LabelsExpected sums the copies: entries with 2 and 3 copies
                                // give 5.
                                foreach (RawPrintData printData in responseMessage.PrintData)
                                {
                                    RequestPrintEventData printEvent = new RequestPrintEventData();
                                    printJob.LabelsExpected += printData.Copies;
                                    printEvent.RawPrintString = printData.PrintString;
                                    printEvent.NumberOfCopies = printData.Copies;
                                    printEvent.AssociatedPrintJob = printJob;
                                    // AddJobData's return value is stored so the request can refer
                                    // back to its own entry in the job.
                                    printEvent.JobDataNumber = printJob.AddJobData(printData.Copies, printData.PrintString);

                                    workflowDrivenPrintData.Add(printEvent);
                                }
                                // Both flags are set before ExecuteWorkflowDrivenPrint starts,
                                // which then handles the queued requests instead of a direct page
                                // navigation.
                                navigateToRootPage = true;
                                processingWorkflowDrivenPrintData = true;
                                ExecuteWorkflowDrivenPrint();
                            }
                            else
                            {
                                // Without print data, a successful submit simply returns to the
                                // previous page.
                                await NavigateToPreviousPage();
                            }

                            
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            // The alert shows the server's error code and message; the collected
                            // operations stay in the list so the user can try again.
                            await ShowAlertDialog("Submit Error", $"Error occured while submitting custom page data.{Environment.NewLine}Error Code: {responseMessage.ErrorCode}{Environment.NewLine}Error Message: { responseMessage.ErrorMessage}", "OK");
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        if (!taskError)
                        {
                            await ShowAlertDialog("Submit Error", $"No response received from server for the submit request.", "OK");
                        }
                    }
                }
                else //Failed network communication
                {
                    // Only a closed connection records a retry; any other reason for refusing the
                    // request just shows the connection status.
                    if (dataCommunicationService.ConnectionClosed)
                    {
                        lastServerOperation = ServerOperation.SubmitPageData;
                    }

                    DisplayConnectionStatus();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first; answering "No" leaves the page and its collected operations
        /// untouched.
        /// </summary>
        private async void Cancel()
        {
            Boolean cancelWork = await ShowAlertDialog("Discard Work", "Do you want to discard any work done and return to the main menu?", "Yes", "No");

            if (cancelWork)
                await NavigateToRoot();
        }

        /// <summary>
        /// Each dictionary passed by the event is stored as its own new operation, without merging
        /// or de-duplication.
        /// </summary>
        private void AddCustomPageDataOperation(Dictionary<string, CustomPageControlData> pageData)
        {
            OperationModels.Add(new CustomPageOperationModel { ControlData = pageData });
        }

        /// <summary>
        /// Switches back to the entry controls and publishes the selected operation before removing
        /// it, so subscribers receive it while it is still in the list. With nothing selected, null
        /// is published and nothing is removed.
        /// </summary>
        private void EditOperation()
        {
            ShowOperationList = false;
            ShowDataCollectionControls = true;

            eventAggregator.GetEvent<EditCustomPageOperationEvent>().Publish(SelectedOperation);
            OperationModels.Remove(SelectedOperation);

            RaisePropertyChanged(nameof(ShowOperationList));
            RaisePropertyChanged(nameof(ShowDataCollectionControls));
        }

        /// <summary>
        /// Removing with no selection leaves the collection unchanged.
        /// </summary>
        private void DeleteOperation()
        {
            OperationModels.Remove(SelectedOperation);
        }

        /// <summary>
        /// Flips between the operation list and the entry controls so exactly one of them is shown,
        /// then notifies the view of both.
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            if (ShowOperationList)
            {
                ShowOperationList = false;
                ShowDataCollectionControls = true;
            }
            else
            {
                ShowOperationList = true;
                ShowDataCollectionControls = false;
            }

            RaisePropertyChanged(nameof(ShowOperationList));
            RaisePropertyChanged(nameof(ShowDataCollectionControls));
        }

        /// <summary>
        /// Unlike submit, every control of every operation becomes a print entry, even when no row
        /// matches its key; such an entry has no ControlLabel. Two operations with three controls
        /// each give six entries.
        /// </summary>
        private async void Print()
        {
            List<CustomPagePrintData> printData = new List<CustomPagePrintData>();
            NavigationParameters navParams = new NavigationParameters();

            foreach (CustomPageOperationModel operation in OperationModels)
            {
                foreach (KeyValuePair<string, CustomPageControlData> data in operation.ControlData)
                {
                    CustomPageRowLayout row = pageLayout.RowLayouts.FirstOrDefault(x => x.Name.Equals(data.Key));

                    CustomPagePrintData displayData = new CustomPagePrintData();
                    displayData.ControlName = data.Key;
                    displayData.ControlData = data.Value.ControlData;

                    if (row != null)
                        displayData.ControlLabel = row.LabelText;

                    printData.Add(displayData);
                }
            }

            // The label choices and the supported-data marker tell PrintLabelPage to offer
            // custom-page data for printing.
            navParams.Add("AvailableLabels", pageLayout.AvailableLabels);
            navParams.Add("DefaultLabel", pageLayout.DefaultLabel);
            navParams.Add("SupportedPrintingData", new System.Collections.Generic.List<ApplicationCommon.PrintingDataSupport> { ApplicationCommon.PrintingDataSupport.CustomPage });
            navParams.Add("AvailableCustomPagePrintData", printData);

            await NavigateToNewPage("PrintLabelPage", navParams);
        }

        /// <summary>
        /// Receives ready-made print data and forwards it unchanged with the same label parameters
        /// as the parameterless overload.
        /// </summary>
        private async void Print(IEnumerable<CustomPagePrintData> printData)
        {
            NavigationParameters navParams = new NavigationParameters();

            navParams.Add("AvailableLabels", pageLayout.AvailableLabels);
            navParams.Add("DefaultLabel", pageLayout.DefaultLabel);
            navParams.Add("SupportedPrintingData", new System.Collections.Generic.List<ApplicationCommon.PrintingDataSupport> { ApplicationCommon.PrintingDataSupport.CustomPage });
            navParams.Add("AvailableCustomPagePrintData", printData);

            await NavigateToNewPage("PrintLabelPage", navParams);
        }

        /// <summary>
        /// Replays a submit only when the last one was held back by a closed connection. Because
        /// SubmitOperations is async void, the reset below runs as soon as that call reaches its
        /// first await or returns.
        /// </summary>
        private void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.SubmitPageData)
            {
                SubmitOperations();
                lastServerOperation = ServerOperation.None;
            }
        }

        #region BaseImplementations

        /// <summary>
        /// Without a "CustomPage" parameter, the layout, title and multi-operation flag all stay
        /// unset.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue<CustomPageLayout>("CustomPage", out CustomPageLayout customPageLayout))
            {
                pageLayout = customPageLayout;
                
                PageTitle = pageLayout.Title;
                IsMultiOperation = pageLayout.IsMultiOperation;

                RaisePropertyChanged(nameof(PageTitle));
                RaisePropertyChanged(nameof(IsMultiOperation));
            }
        }

        public string PageTitle { get; private set; }
        public bool IsMultiOperation { get; private set; }
        public bool ShowOperationList { get; private set; }
        public ObservableCollection<CustomPageOperationModel> OperationModels { get; private set; }
        public CustomPageOperationModel SelectedOperation { get; set; }
        public DelegateCommand ShowOperationListCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }
        public DelegateCommand PrintCommand { get; private set; }
        public DelegateCommand EditCustomOperationCommand { get; private set; }
        public DelegateCommand RemoveCustomOperationCommand { get; private set; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only for navigation carrying ForwardNav or BackNav. Their
            // tokens are queued in the shared ApplicationCommon.ViewModelEventSubscriptionTokens
            // rather than kept by this view model.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<SubmitCustomPageDataEvent>().Subscribe(SubmitOperations));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<PassCustomPageDataEvent>().Subscribe(AddCustomPageDataOperation));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<AvailableCustomPagePrintDataEvent>().Subscribe(Print));
            }
        }

        #endregion
    }
}
