using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using MelnoVan;
using MelnoVan.DataObjects;
using System;

namespace MisaVio.ViewModels
{
    public class PrintJobPageViewModel : ViewModelBase, IInitialize
    {
        #region Private Members

        private int printedLabels;
        private int expectedLabels;
        /// <summary>
        /// Holds the remaining re-print requests. Only one request is in flight at a time;
        /// PrintingComplete publishes the next one, and PrintingError empties the queue.
        /// </summary>
        private readonly Queue<RequestPrintEventData> reprintQueue;
        /// <summary>
        /// Successful re-print counts for the current re-print-all run, keyed by job data Number.
        /// Several rows share one Number, so a key can reach more than one.
        /// </summary>
        private readonly Dictionary<int, int> successfulRePrints;
        private PrintJobModel selectedPrintJob;
        private PrintJobLabelModel selectedLabelModel;

        #endregion

        #region Constructor and Initialization

        public PrintJobPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IConfigurationService configurationService, IDialogService dialogService, IPageDialogService pageDialogService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService)
        {
            reprintQueue = new Queue<RequestPrintEventData>();
            PrintJobLabels = new ObservableCollection<PrintJobLabelModel>();
            successfulRePrints = new Dictionary<int, int>();
            PrinterSetupCommand = new DelegateCommand(ShowPrinterSetup);
            RePrintCommand = new DelegateCommand<object>(RePrint);
            RePrintAllCommand = new DelegateCommand(RePrintAll);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Go to the page to setup a different printer
        /// </summary>
        public DelegateCommand PrinterSetupCommand { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current printer that the app is configured to use
        /// </summary>
        public string CurrentPrinter
        {
            get
            {
                // Shows the printer's name, or its address when the name is blank, or an empty
                // string when no printer is selected.
                if (ApplicationCommon.SelectedPrinter != null)
                {
                    if (string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name))
                        return ApplicationCommon.SelectedPrinter.Address;
                    return ApplicationCommon.SelectedPrinter.Name;
                }
                return "";
            }
        }

        /// <summary>
        /// The full time of when the print was requested
        /// </summary>
        public string PrintTime { get; private set; }

        /// <summary>
        /// The workflow that initialed the print
        /// </summary>
        public string Workflow { get; private set; }

        /// <summary>
        /// The printer that was used for printing
        /// </summary>
        public string Printer { get; private set; }

        /// <summary>
        /// The type of print that was requested
        /// </summary>
        public string PrintType { get; private set; }

        /// <summary>
        /// The template used for printing
        /// </summary>
        public string Template { get; private set; }

        /// <summary>
        /// The overall status of the print job
        /// </summary>
        public string Status { get; private set; }

        /// <summary>
        /// The collection of print job labels associated with this job
        /// </summary>
        public ObservableCollection<PrintJobLabelModel> PrintJobLabels { get; private set; }

        /// <summary>
        /// Command to re-print a label from this print job
        /// </summary>
        public DelegateCommand<Object> RePrintCommand { get; private set; }

        /// <summary>
        /// Command to re-print all labels from this print job
        /// </summary>
        public DelegateCommand RePrintAllCommand { get; private set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Navigate to the printer setup page
        /// </summary>
        private async void ShowPrinterSetup()
        {
            await NavigateToNewPage("PrinterSetupPage");
        }

        /// <summary>
        /// Re-print a currently existing print label
        /// </summary>
        /// <param name="jobLabel"></param>
        private void RePrint(object jobLabel)
        {
            selectedLabelModel = jobLabel as PrintJobLabelModel;
            printedLabels = 0;
            expectedLabels = 1;
            //Show print status dialog box
            ShowDialog("StatusDialog");
            eventAggregator.GetEvent<RequestPrintEvent>().Publish(CreatePrintRequest(selectedLabelModel));
        }

        /// <summary>
        /// Re-print all the currently existing print labels
        /// </summary>
        private void RePrintAll()
        {
            // A null selected label is what marks a re-print-all run. PrintingComplete and
            // PrintingError branch on it.
            selectedLabelModel = null;
            printedLabels = 0;
            expectedLabels = PrintJobLabels.Count;
            // Cleared so counts from an earlier run don't leak into this one's LabelsPrinted
            // values.
            successfulRePrints.Clear();
            //Show print status dialog box
            ShowDialog("StatusDialog");
            //Create the print jobs
            foreach (var jobLabel in PrintJobLabels)
            {
                reprintQueue.Enqueue(CreatePrintRequest(jobLabel));
            }
            //Print the first job on the queue
            eventAggregator.GetEvent<RequestPrintEvent>().Publish(reprintQueue.Dequeue());
        }

        /// <summary>
        /// Create a print event based on the provided job and label
        /// </summary>
        /// <param name="jobLabelModel"></param>
        /// <returns></returns>
        private RequestPrintEventData CreatePrintRequest(PrintJobLabelModel jobLabelModel)
        {
            RequestPrintEventData eventData = new RequestPrintEventData();
            // Always one copy per request. Counting in PrintingComplete relies on one completion
            // per request.
            eventData.NumberOfCopies = 1;
            // Depends on selectedPrintJob having been set in Initialize.
            eventData.AssociatedPrintJob = selectedPrintJob.PrintJob;
            eventData.JobDataNumber = jobLabelModel.PrintData.Number;
            //Check is we have a raw print string or not
            if (string.IsNullOrWhiteSpace(jobLabelModel.PrintData.RawPrintString))
            {
                eventData.LabelTemplate = selectedPrintJob.PrintJob.Template;
                //Set the specific print data
                if (jobLabelModel.PrintData.BinData != null)
                {
                    eventData.BinData = jobLabelModel.PrintData.BinData;
                }
                if (jobLabelModel.PrintData.InventoryItemData != null)
                {
                    eventData.InventoryItemData = jobLabelModel.PrintData.InventoryItemData;
                }
                if (jobLabelModel.PrintData.InventoryNumberData != null)
                {
                    eventData.InventoryNumberData = jobLabelModel.PrintData.InventoryNumberData;
                }
                if (jobLabelModel.PrintData.LicensePlateData != null)
                {
                    eventData.LicensePlateData = jobLabelModel.PrintData.LicensePlateData;
                }
                if (jobLabelModel.PrintData.TransactionData != null)
                {
                    eventData.TransactionData = jobLabelModel.PrintData.TransactionData;
                }
                if (jobLabelModel.PrintData.SubmitResultData != null)
                {
                    eventData.SubmitResultData = jobLabelModel.PrintData.SubmitResultData;
                }
            }
            else
            {
                eventData.RawPrintString = jobLabelModel.PrintData.RawPrintString;
            }
            return eventData;
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Handles any post logic for when a label is printed successfully
        /// </summary>
        /// <param name="result">Tuple of the Job Data Number and Number of Labels Printed</param>
        protected override void PrintingComplete((int JobDataNumber, int LabelsCompleted) result)
        {
            int totalLabelsPrinted = 0;
            // Counts completions in this run only. It is reset by RePrint and RePrintAll and
            // reported in the error alert.
            printedLabels += 1;
            //Check if we are only re-printing a single label
            if (selectedLabelModel != null)
            {
                selectedLabelModel.Status = "Successful";
                //Check if we need to increment the LabelsPrinted counter
                if (selectedLabelModel.PrintData.LabelsExpected != selectedLabelModel.PrintData.LabelsPrinted)
                {
                    selectedLabelModel.PrintData.LabelsPrinted += 1;
                }
                // The stored error is cleared only once every expected label for this job data has
                // printed.
                if (selectedLabelModel.PrintData.LabelsExpected == selectedLabelModel.PrintData.LabelsPrinted)
                {
                    selectedLabelModel.PrintData.PrintError = "";
                }
            }
            else
            {
                //Increment the success count for the print job
                if (!successfulRePrints.ContainsKey(result.JobDataNumber))
                {
                    successfulRePrints.Add(result.JobDataNumber, 0);
                }
                // For example, three successful completions for Number 7 leave
                // successfulRePrints[7] at 3.
                successfulRePrints[result.JobDataNumber] += 1;
            }
            //Continue with the next print job or complete
            if (reprintQueue.Count > 0)
            {
                eventAggregator.GetEvent<RequestPrintEvent>().Publish(reprintQueue.Dequeue());
            }
            else
            {
                //If we are printing everything, we must update the printed labels counter on the models
                if (selectedLabelModel == null)
                {
                    var jobLabels = new List<PrintJobLabelModel>();
                    foreach (var data in selectedPrintJob.PrintJob.JobData)
                    {
                        // Replaces LabelsPrinted with this run's count instead of adding to it.
                        // Job data with no successful re-print drops to 0.
                        if (successfulRePrints.ContainsKey(data.Number))
                            data.LabelsPrinted = successfulRePrints[data.Number];
                        else
                            data.LabelsPrinted = 0;
                        data.PrintError = "";
                        totalLabelsPrinted += data.LabelsPrinted;
                    }
                    // For example, 4 printed against 5 expected gives "4 out of 5 labels printed".
                    if (totalLabelsPrinted == selectedPrintJob.PrintJob.LabelsExpected)
                    {
                        selectedPrintJob.Status = "All Labels Printed";
                    }
                    else
                    {
                        selectedPrintJob.Status =
                            totalLabelsPrinted.ToString() + " out of " + selectedPrintJob.PrintJob.LabelsExpected.ToString() +
                            " labels printed";
                    }
                    // Collection changes are marshalled to the main thread. They run in the order
                    // queued, so this clear happens before the adds below.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        PrintJobLabels.Clear();
                    });
                    //Update the status table with the new data
                    foreach (var data in selectedPrintJob.PrintJob.JobData)
                    {
                        // One row per expected label, all starting as "Successful". The first
                        // remainingLabels rows are then overwritten.
                        for (int i = 0; i < data.LabelsExpected; i++)
                        {
                            jobLabels.Add(new PrintJobLabelModel(data) { Status = "Successful" });
                        }
                        //Check if we need to put any error messages
                        int remainingLabels = data.LabelsExpected - data.LabelsPrinted;
                        if (remainingLabels > 0)
                        {
                            for (int i = 0; i < remainingLabels; i++)
                            {
                                if (string.IsNullOrWhiteSpace(data.PrintError))
                                    jobLabels[i].Status = "No Label Printed";
                                else
                                    jobLabels[i].Status = "Print Error - " + data.PrintError;
                            }
                        }
                        foreach (var labelModel in jobLabels)
                        {
                            // The foreach variable is captured fresh on each iteration, so each
                            // queued action adds its own model.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                PrintJobLabels.Add(labelModel);
                            });
                        }
                        // The list is emptied per job data, so index i above always refers to this
                        // job data's rows.
                        jobLabels.Clear();
                    }
                }
                else
                {
                    // In single-label mode, only the totals are recomputed from the stored
                    // LabelsPrinted values. The rows are left as they are.
                    foreach (var data in selectedPrintJob.PrintJob.JobData)
                    {
                        totalLabelsPrinted += data.LabelsPrinted;
                    }
                    if (totalLabelsPrinted == selectedPrintJob.PrintJob.LabelsExpected)
                    {
                        selectedPrintJob.Status = "All Labels Printed";
                    }
                    else
                    {
                        selectedPrintJob.Status =
                            totalLabelsPrinted.ToString() + " out of " + selectedPrintJob.PrintJob.LabelsExpected.ToString() +
                            " labels printed";
                    }
                }

                // Status is set and raised on the main thread for the bound view. The status
                // dialog is closed before the alert is awaited.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    Status = selectedPrintJob.Status;
                    RaisePropertyChanged(nameof(Status));
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    //Show a dialog indicating the status
                    await ShowAlertDialog("Re-Print Complete", "Label(s) successfully re-printed", "OK");
                });
            }
        }

        /// <summary>
        /// Handles any post logic for when a label is printed unsuccessfully
        /// </summary>
        /// <param name="data">Tuple of the Error Message, Job Data Number and Number of Labels Printed</param>
        protected override void PrintingError((string Errors, int JobDataNumber, int LabelsCompleted) data)
        {
            int totalLabelsPrinted = 0;
            // Emptied first so that no queued requests are sent after a failure.
            reprintQueue.Clear();
            //Check if we are only re-printing a single label
            if (selectedLabelModel != null)
            {
                // Only the selected row's status changes here. The other rows keep whatever they
                // showed before.
                selectedLabelModel.Status = "Print Error - " + data.Errors;
                selectedLabelModel.PrintData.PrintError = data.Errors;
                // A failed re-print leaves the stored printed count for this label's job data as
                // it was: nothing printed before is undone.
                foreach (var printData in selectedPrintJob.PrintJob.JobData)
                {
                    totalLabelsPrinted += printData.LabelsPrinted;
                }
                if (totalLabelsPrinted == selectedPrintJob.PrintJob.LabelsExpected)
                {
                    selectedPrintJob.Status = "All Labels Printed";
                }
                else
                {
                    selectedPrintJob.Status =
                        totalLabelsPrinted.ToString() + " out of " + selectedPrintJob.PrintJob.LabelsExpected.ToString() +
                        " labels printed";
                }
            }
            else
            {
                //We are re-printing every label
                var jobLabels = new List<PrintJobLabelModel>();
                foreach (var printData in selectedPrintJob.PrintJob.JobData)
                {
                    //Update printed count
                    if (successfulRePrints.ContainsKey(printData.Number))
                    {
                        // Successes from this run up to the failure become the printed counts. Job
                        // data not reached yet drops to 0.
                        printData.LabelsPrinted = successfulRePrints[printData.Number];
                    }
                    else
                    {
                        printData.LabelsPrinted = 0;
                    }
                    //Update error message
                    printData.PrintError = data.Errors;
                    totalLabelsPrinted += printData.LabelsPrinted;
                }
                if (totalLabelsPrinted == selectedPrintJob.PrintJob.LabelsExpected)
                {
                    selectedPrintJob.Status = "All Labels Printed";
                }
                else
                {
                    selectedPrintJob.Status =
                        totalLabelsPrinted.ToString() + " out of " + selectedPrintJob.PrintJob.LabelsExpected.ToString() +
                        " labels printed";
                }
                Device.BeginInvokeOnMainThread(() =>
                {
                    PrintJobLabels.Clear();
                });
                //Update the status table with the new data
                foreach (var printData in selectedPrintJob.PrintJob.JobData)
                {
                    for (int i = 0; i < printData.LabelsExpected; i++)
                    {
                        jobLabels.Add(new PrintJobLabelModel(printData) { Status = "Successful" });
                    }
                    //Check if we need to put any error messages
                    int remainingLabels = printData.LabelsExpected - printData.LabelsPrinted;
                    if (remainingLabels > 0)
                    {
                        for (int i = 0; i < remainingLabels; i++)
                        {
                            if (string.IsNullOrWhiteSpace(printData.PrintError))
                                jobLabels[i].Status = "No Label Printed";
                            else
                                jobLabels[i].Status = "Print Error - " + printData.PrintError;
                        }
                    }
                    foreach (var labelModel in jobLabels)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PrintJobLabels.Add(labelModel);
                        });
                    }
                    jobLabels.Clear();
                }
            }
            Device.BeginInvokeOnMainThread(async () =>
            {
                Status = selectedPrintJob.Status;
                RaisePropertyChanged(nameof(Status));
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                //Show a dialog indicating the status
                await ShowAlertDialog("Re-Print Error", "Requested print wasn't successful, " + printedLabels.ToString() + " of " + expectedLabels.ToString() + " labels printed." + Environment.NewLine + data.Errors, "OK");
            });
        }

        #endregion

        #region IInitailize Interface

        /// <inheritdoc />
        public void Initialize(INavigationParameters parameters)
        {
            var labelModels = new List<PrintJobLabelModel>();
            string errorMessage = null;
            // Without the parameter, the fields stay null and no rows are built. The change
            // notifications below still fire.
            if (parameters.TryGetValue("SelectedPrintJob", out PrintJobModel printJob))
            {
                selectedPrintJob = printJob;
                PrintTime = selectedPrintJob.PrintTime;
                Template = selectedPrintJob.Template;
                Workflow = selectedPrintJob.Workflow;
                Printer = selectedPrintJob.Printer;
                PrintType = selectedPrintJob.PrintType;
                Status = selectedPrintJob.Status;
                foreach (var jobData in selectedPrintJob.PrintJob.JobData)
                {
                    //Create the print label data from the encapsulated print job data
                    if (jobData.LabelData == null && string.IsNullOrWhiteSpace(jobData.RawPrintString))
                    {
                        // The translator combines the job's label template with the company's
                        // custom fields.
                        var translator = new PrintingTemplateTranslator(selectedPrintJob.PrintJob.Template.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields);
                        //Set each of the print objects
                        if (jobData.BinData.Count > 0)
                            translator.SetBinPrintData(jobData.BinData);
                        if (jobData.InventoryItemData.Count > 0)
                            translator.SetInventoryItemPrintData(jobData.InventoryItemData);
                        if (jobData.InventoryNumberData.Count > 0)
                            translator.SetInventoryNumberPrintData(jobData.InventoryNumberData);
                        if (jobData.LicensePlateData.Count > 0)
                            translator.SetLicensePlatePrintData(jobData.LicensePlateData);
                        if (jobData.TransactionData.Count > 0)
                            translator.SetTransactionPrintData(jobData.TransactionData);
                        if (jobData.SubmitResultData.Count > 0)
                            translator.SetSubmitPrintData(jobData.SubmitResultData);
                        //Create the print data
                        if (translator.ReplaceTemplateTags(out errorMessage))
                        {
                            jobData.LabelData = translator.LabelTagReplaceData;
                        }
                    }
                    //Add the job labels
                    for (int i = 0; i < jobData.LabelsExpected; i++)
                    {
                        labelModels.Add(new PrintJobLabelModel(jobData) { Status = "Successful" });
                    }
                    //Check if we need to put any error messages
                    int remainingLabels = jobData.LabelsExpected - jobData.LabelsPrinted;
                    if (remainingLabels > 0)
                    {
                        for (int i = 0; i < remainingLabels; i++)
                        {
                            if (string.IsNullOrWhiteSpace(jobData.PrintError))
                                labelModels[i].Status = "No Label Printed";
                            else
                                labelModels[i].Status = "Print Error - " + jobData.PrintError;
                        }
                    }
                    foreach (var model in labelModels)
                    {
                        // Rows are added directly, without the main-thread dispatch used in the
                        // print callbacks.
                        PrintJobLabels.Add(model);
                    }
                    labelModels.Clear();
                }
            }
            RaisePropertyChanged(nameof(PrintTime));
            RaisePropertyChanged(nameof(Workflow));
            RaisePropertyChanged(nameof(Printer));
            RaisePropertyChanged(nameof(PrintType));
            RaisePropertyChanged(nameof(Template));
            RaisePropertyChanged(nameof(Status));
        }

        #endregion

        #region Overrides

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Raised on every arrival, so the shown printer updates after returning from the
            // printer setup page.
            RaisePropertyChanged(nameof(CurrentPrinter));
        }

        #endregion
    }
}
