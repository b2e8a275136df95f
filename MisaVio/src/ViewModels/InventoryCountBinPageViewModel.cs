/*
 * Runs the bin-selection screen of an inventory count job. Initialize builds one
 * ActiveBinCountModel per job bin, plus the list rows, and can also total the expected quantity of
 * each item in each bin. A bin is chosen by tapping a row, by typing (which filters the list) or
 * by a barcode scan; CountBin checks the bin's status and then opens the item count page, handing
 * it the activeBinCounts list itself. OnNavigatedTo rebuilds the rows from that list each time the
 * page appears, so they show the current bin statuses. SubmitCount validates queued inventory
 * numbers, sends the counted bins and passes the reply to InventoryCountSubmitResult; CancelCount
 * unlocks the job on the server and returns to the main menu.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public class InventoryCountBinPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Id of the control most recently reported by ControlFocusEvent, or -1 when none has
        /// focus. The switch in BarcodeScanned has only a default case, so every value sends scans
        /// to the bin lookup.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Job id taken from "SelectedJobAndTasks". Any value above zero marks an assigned-job
        /// session: submit then sets AssignedJobWorkflow, and cancel resets the task statuses.
        /// </summary>
        private int assignedJobInternalID;
        /// <summary>
        /// Set to CountSubmit only when a submit could not be sent and the connection was closed.
        /// ServerReconnect replays that submit and then sets this back to None.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Backing field for ScannedBin. CountBin, BarcodeScanned and OnNavigatedFrom write it
        /// directly to skip the setter's list rebuild. CountBin checks it before selectedBin.
        /// </summary>
        private string scannedBin;
        private bool binListFiltered;
        private int locationID;
        /// <summary>
        /// Forwarded to the item count page as "AlternateLookupsList" only when Initialize received
        /// a value.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        private InventoryCount countJob;
        private CountBinListViewModel selectedBin;
        /// <summary>
        /// Stays null when Initialize gets no "SelectedJobAndTasks". It is set together with
        /// assignedJobInternalID, and CancelCount enumerates it whenever that id is above zero.
        /// </summary>
        private List<AssignedTask> assignedTasks;
        /// <summary>
        /// Location data from "ItemLocations". When it is present, CountBin forwards both this and
        /// expectedItemCounts to the item page.
        /// </summary>
        IEnumerable<Location> inventoryData;
        /// <summary>
        /// One model per count job bin, in job order. The same instance goes to the item page as
        /// "CountJobBins". Its Status strings ("Pending", "Counted") drive the recount check, the
        /// submit payload and the list rebuild in OnNavigatedTo.
        /// </summary>
        private readonly List<ActiveBinCountModel> activeBinCounts;
        /// <summary>
        /// Keyed first by item InternalID, then by bin InternalID. Each value is the summed
        /// QuantityAvailable across all locations, filled in by Initialize only when
        /// "ItemLocations" is supplied.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, double>> expectedItemCounts;

        public InventoryCountBinPageViewModel(INavigationService navigationService,
                                              IEventAggregator eventAggregator,
                                              IDialogService dialogService,
                                              IPageDialogService pageDialogService,
                                              BrisaRex.Services.IDataCommunicationService dataCommunicationService,
                                              ILoggingService loggingService,
                                              IConfigurationService configurationService)
                          : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // -1 means no control has focus until ControlFocusEvent reports one.
            controlWithFocus = -1;
            RetrievedBins = new ObservableCollection<CountBinListViewModel>();
            DisplayedBins = new ObservableCollection<CountBinListViewModel>();
            activeBinCounts = new List<ActiveBinCountModel>();
            expectedItemCounts = new Dictionary<int, Dictionary<int, double>>();
            CountBinCommand = new DelegateCommand(CountBin);
            SubmitCommand = new DelegateCommand(SubmitCount);
            CancelCommand = new DelegateCommand(CancelCount);

            enableResizeContentForInputUI = true;
        }

        public DelegateCommand CountBinCommand { get; private set; }
        /// <summary>
        /// Bound to the bin entry. A non-blank value narrows DisplayedBins through FilterBinList. A
        /// blank or whitespace value copies every RetrievedBins row back. Example: with bins A-01,
        /// B-02 and A-03, typing "A-0" leaves A-01 and A-03 shown.
        /// </summary>
        public string ScannedBin
        {
            get => scannedBin;
            set
            {
                scannedBin = value;

                if (!string.IsNullOrWhiteSpace(scannedBin))
                {
                    binListFiltered = true;
                    FilterBinList();
                } else
                {
                    binListFiltered = false;
                    DisplayedBins.Clear();
                    foreach (var bin in RetrievedBins)
                    {
                        DisplayedBins.Add(bin);
                    }
                }
            }
        }
        /// <summary>
        /// Setting a non-null row starts CountBin at once. Code that resets the selection writes
        /// the field and raises the change event, so clearing it does not start another count and
        /// the same row can be tapped again.
        /// </summary>
        public CountBinListViewModel SelectedBin
        {
            get => selectedBin;
            set
            {
                selectedBin = value;

                if (selectedBin != null)
                {
                    CountBin();
                }
            }
        }
        public DelegateCommand SubmitCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }
        public string TransactionSummary { get; private set; }
        public ObservableCollection<CountBinListViewModel> RetrievedBins { get; private set; }
        public ObservableCollection<CountBinListViewModel> DisplayedBins { get; private set; }



        #region Private Methods
        /// <summary>
        /// Finds the bin to count and opens InventoryCountItemPage for it. A non-blank scannedBin
        /// takes precedence over selectedBin, and both are matched by exact, case-sensitive
        /// BinName. The method is async void, so exceptions cannot reach a caller; they are logged
        /// and shown in the catch below.
        /// </summary>
        private async void CountBin()
        {
            ActiveBinCountModel activeBinCount = null;

            try
            {
                if (!string.IsNullOrWhiteSpace(scannedBin))
                {
                    activeBinCount = activeBinCounts.FirstOrDefault(x => x.CountBin.Bin.BinName.Equals(scannedBin));
                }
                else
                {
                    if (selectedBin != null)
                    {
                        activeBinCount = activeBinCounts.FirstOrDefault(x => x.CountBin.Bin.BinName.Equals(selectedBin.BinName));
                    }
                }



                if (activeBinCount != null)
                {

                    // A bin already marked "Counted" needs AllowBinRecount. If recount is allowed
                    // and the user answers Yes, execution falls through to the navigation below
                    // with the existing model.
                    if (activeBinCount.Status == @"Counted")
                    {
                        if (configurationService.CompanyConfiguration.CountConfiguration.AllowBinRecount)
                        {
                            if (!await ShowAlertDialog("Bin Count", "Bin " + activeBinCount.CountBin.Bin.BinName + " has already been counted, would you like to recount?\n\nPrevious count data for this bin will be reset.", "Yes", "No"))
                            {
                                // Fields are cleared instead of the properties, so neither setter
                                // runs: CountBin is not started again and DisplayedBins is not
                                // rebuilt. The raised events then refresh the bindings.
                                selectedBin = null;
                                scannedBin = string.Empty;

                                RaisePropertyChanged("ScannedBin");
                                RaisePropertyChanged("SelectedBin");

                                return;
                            }
                        }
                        else
                        {
                            await ShowAlertDialog("Bin Count", "Bin " + activeBinCount.CountBin.Bin.BinName + " has already been counted!", "OK");

                            selectedBin = null;
                            scannedBin = string.Empty;

                            RaisePropertyChanged("ScannedBin");
                            RaisePropertyChanged("SelectedBin");

                            return;
                        }
                    }

                    // A bin with an empty item list is treated the same as missing data, so it can
                    // never be opened for counting.
                    if (activeBinCount.CountBin == null ||
                        activeBinCount.CountBin.Items == null ||
                        activeBinCount.CountBin.Items.Count == 0 ||
                        activeBinCount.CountBin.Bin == null)
                    {
                        await ShowAlertDialog("Bin Data Missing", "There was an unexpected error loading bin data. Please cancel and reload this count job.", "OK");


                        // This uses the property rather than the field, so the setter runs and
                        // restores the full bin list.
                        ScannedBin = "";
                        RaisePropertyChanged("ScannedBin");
                        return;
                    }
                    else
                    {
                        // "BinToCount" is the chosen model, and "CountJobBins" is the shared list,
                        // so the item page works on the same objects this page later submits.
                        NavigationParameters navigationParameters = new NavigationParameters();
                        navigationParameters.Add("BinToCount", activeBinCount);
                        navigationParameters.Add("CountJobBins", activeBinCounts);
                        navigationParameters.Add("LocationID", locationID);

                        // expectedItemCounts is filled only when ItemLocations was received, so
                        // the two are sent together.
                        if (inventoryData != null)
                        {
                            navigationParameters.Add("ItemLocations", inventoryData);
                            navigationParameters.Add("ExpectedItemCount", expectedItemCounts);
                        }
                        if (allAlternateLookups != null)
                        {
                            navigationParameters.Add("AlternateLookupsList", allAlternateLookups);
                        }

                        await NavigateToNewPage("InventoryCountItemPage", navigationParameters);
                    }
                }
                else
                {
                    // Reached when neither a scanned name nor a selected row matches any bin,
                    // including typed text that matches no BinName exactly.
                    await ShowAlertDialog("No Bins Selected", "A bin must be selected for counting.", "OK");
                }

            }
            catch (Exception e)
            {
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.CountBin", e.Message);
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.CountBin", e.StackTrace);

                await ShowAlertDialog("Invalid Count", "An error occurred load the bin!", "OK");
            }
        }
        /// <summary>
        /// Submits the whole count job. The order is: refuse if nothing is counted, validate queued
        /// inventory numbers, build the message from "Counted" bins, send it, then pass the reply
        /// to InventoryCountSubmitResult. When the connection is down it shows the connection
        /// status instead, and remembers the submit if the connection is closed.
        /// </summary>
        private async void SubmitCount()
        {
            var taskError = false;

            try
            {
                // All returns true for an empty list, so a job with no bins is refused here as
                // well.
                if (activeBinCounts.All(x => x.Status.Equals("Pending")))
                {
                    await ShowAlertDialog("Nothing has been counted", "No bins have been counted, cannot submit.", "OK");

                    return;
                }

                // Queued serial or lot number validations must be resolved first, because failed
                // numbers cause their count operations to be removed from the bins. A null or
                // empty reply skips the loop and the submit continues.
                if (CountWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
                {
                    // Must validate serial numbers before submitting inventory count
                    var responseMessages = await ProcessQueuedSerialNumberValidationRequest(CountWorkflowCommon.QueuedInventoryNumberValidations);

                    if (responseMessages != null && responseMessages.Any())
                    {
                        foreach (var activeBinCount in activeBinCounts)
                        {
                            (var validationCompleted, var validationFailedOpMessages) = CountWorkflowCommon.QueuedSerialNumberValidation(activeBinCount, responseMessages);


                            // If any single bin cannot complete validation, the whole submit is
                            // aborted. The user may open the connection status page.
                            if (!validationCompleted)
                            {
                                if (await ShowAlertDialog("Cannot Submit", "Unable to process serial numbers that needed validation, count submit cannot be performed. Do you want to view the connection status page to verify the connection with the server?", "Yes", "No"))
                                {
                                    await NavigateToNewPage("ConnectionStatusPage", null);
                                }

                                return;
                            }

                            // This prompt can appear once for each bin that lost operations. A No
                            // answer stops the submit, and removals already applied to earlier
                            // bins are kept.
                            if (validationFailedOpMessages.Count > 0)
                            {
                                var message = "Validation of the following inventory numbers failed, count operations in relation to these inventory numbers have been removed." + Environment.NewLine;

                                foreach (var failedMessage in validationFailedOpMessages)
                                {
                                    message += Environment.NewLine + failedMessage;
                                }

                                if (!await ShowAlertDialog("Operations Removed", message + Environment.NewLine + Environment.NewLine + "Do you wish to continue with the submit?", "Yes", "No"))
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                if (CanSendNetworkRequest())
                {
                    var submitMessage = new InventoryCountSubmitMessage();

                    submitMessage.InternalID = countJob.InternalId;
                    submitMessage.TransactionNumber = countJob.TransactionNumber;

                    // AssignedJobWorkflow is set only for assigned-job sessions; otherwise it
                    // keeps its default.
                    if (assignedJobInternalID > 0)
                    {
                        submitMessage.AssignedJobWorkflow = true;
                    }

                    submitMessage.LocationID = countJob.LocationId;
                    submitMessage.CountedBins = new List<InventoryCountBinCounted>();
                    // Starts true and becomes false as soon as any bin is not "Counted". Example:
                    // with three bins and two counted, the message carries two CountedBins and
                    // IsComplete is false.
                    submitMessage.IsComplete = true;
                    foreach (var activeBin in activeBinCounts)
                    {
                        if (activeBin.Status == "Counted")
                        {
                            var countedBin = new InventoryCountBinCounted()
                            {
                                InternalID = activeBin.CountBin.Bin.InternalID,
                                BinName = activeBin.CountBin.Bin.BinName,
                                Status = activeBin.Status,
                                CountedItems = new List<InventoryCountItemCounted>()
                            };

                            foreach (var item in activeBin.CountBin.Items)
                            {
                                var item1 = new InventoryCountItemCounted()
                                {
                                    InternalID = item.InternalID,
                                    ItemName = item.Name,
                                    CountedLine = item.CountLine,
                                    QuantityCounted = activeBin.ItemCounts[item.InternalID],
                                };

                                // Only items with recorded operations get a
                                // CountedInventoryNumbers list; for other items it stays null and
                                // only QuantityCounted is sent.
                                if (activeBin.CountOperations.ContainsKey(item.InternalID))
                                {
                                    item1.CountedInventoryNumbers = new List<InventoryCountInventoryNumbersCounted>();

                                    foreach (var operation in activeBin.CountOperations[item.InternalID])
                                    {
                                        // Stays 0 when the operation has no inventory status.
                                        var serialLot = 0;
                                        if (operation.HasInventoryStatus)
                                        {
                                            serialLot = operation.CountInventoryStatus.InternalID;
                                        }

                                        // Lot numbers are checked before serial numbers, and the
                                        // last branch sends quantities with no inventory number.
                                        // In every branch, a null operation unit sends the
                                        // quantity unchanged; otherwise CalculateUOMQty converts
                                        // it using the item's count unit and the operation's unit.
                                        if (item.IsLotItem)
                                        {
                                            if (operation.CountUnitOfMeasure == null)
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    InventoryNumber = operation.LotNumber,
                                                    QuantityCounted = operation.Quantity,

                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                            else
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    InventoryNumber = operation.LotNumber,
                                                    QuantityCounted = ApplicationCommon.CalculateUOMQty(operation.Quantity, item.CountUnitOfMeasure, operation.CountUnitOfMeasure),

                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                        }
                                        else if (item.IsSerialItem)
                                        {
                                            if (operation.CountUnitOfMeasure == null)
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    InventoryNumber = operation.SerialNumber,
                                                    QuantityCounted = operation.Quantity,

                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                            else
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    InventoryNumber = operation.SerialNumber,
                                                    QuantityCounted = ApplicationCommon.CalculateUOMQty(operation.Quantity, item.CountUnitOfMeasure, operation.CountUnitOfMeasure),

                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                        }
                                        else
                                        {
                                            if (operation.CountUnitOfMeasure == null)
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    QuantityCounted = operation.Quantity,
                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                            else
                                            {
                                                item1.CountedInventoryNumbers.Add(new InventoryCountInventoryNumbersCounted()
                                                {
                                                    QuantityCounted = ApplicationCommon.CalculateUOMQty(operation.Quantity, item.CountUnitOfMeasure, operation.CountUnitOfMeasure),
                                                    InventoryStatusInternalID = serialLot
                                                });
                                            }
                                        }
                                    }
                                }



                                countedBin.CountedItems.Add(item1);
                            }

                            submitMessage.CountedBins.Add(countedBin);
                        }
                        else
                        {
                            submitMessage.IsComplete = false;
                        }
                    }

                    // The status dialog stays open during the request and is closed by
                    // CloseStatusDialogEvent below on every outcome.
                    ShowDialog("StatusDialog", null);

                    var task = dataCommunicationService.SubmitInventoryCountAsync(submitMessage);
                    InventoryCountSubmitResponseMessage responseMessage;

                    // An exception means the transport failed, so it leads to the connection
                    // status display. A null reply without an exception is reported as no response
                    // instead.
                    try
                    {
                        responseMessage = await task;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("InventoryCountBinPageViewModel.SubmitCount", "Exception occured during task execution of sending inventory count submit. caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);

                        taskError = true;
                        responseMessage = null;
                    }

                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (responseMessage != null)
                    {
                        // InventoryCountSubmitResult is async void and is not awaited, so
                        // SubmitCount finishes before it does.
                        InventoryCountSubmitResult(responseMessage);
                    }
                    else
                    {
                        if (taskError)
                        {
                            DisplayConnectionStatus();
                        }
                        else
                        {
                            await ShowAlertDialog("Submit Error", "No response received from server for the inventory count submit.", "OK");
                        }
                    }
                }
                else
                {
                    // The submit is remembered for replay on ServerReconnectEvent only when the
                    // connection is closed. In any other offline state the user just sees the
                    // connection status.
                    if (dataCommunicationService.ConnectionClosed)
                    {
                        lastServerOperation = ServerOperation.CountSubmit;
                    }

                    DisplayConnectionStatus();
                }
            }
            catch (Exception e)
            {
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.SubmitCount", e.Message);
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.SubmitCount", e.StackTrace);

                await ShowAlertDialog("Submit Error", "An error occurred submitting count!", "OK");
            }
        }

        /// <summary>
        /// Handles the server reply to a submit. On success it logs the session duration since
        /// Initialize set SessionStartTime, completes the assigned task when exactly one exists,
        /// confirms, and returns to the root page. On error it stays on this page, so the user can
        /// retry the submit.
        /// </summary>
        private async void InventoryCountSubmitResult(InventoryCountSubmitResponseMessage responseMessage)
        {
            if (!responseMessage.Error)
            {
                ApplicationCommon.LogAppCenterEvent("CountSessionResults", new Dictionary<string, string>()
                {
                    { "Completed", "true" },
                    { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") },
                    { "Operation", "Inventory Count" },
                });
                if (assignedTasks != null)
                {
                    // Task messages are sent only when there is exactly one assigned task. With
                    // none or several, the count is submitted without completing any task.
                    if (assignedTasks.Count == 1)
                    {
                        if (CanSendNetworkRequest())
                        {
                            //  Send update assigned job and task status and task completion messages to the server
                            var taskStatuses = new List<AssignedTaskStatus>();
                            var taskIDs = new List<int>();

                            taskIDs.Add(assignedTasks[0].InternalID);

                            foreach (var task in assignedTasks)
                            {
                                taskStatuses.Add(new AssignedTaskStatus()
                                {
                                    TaskID = task.InternalID,
                                    InProgress = null,
                                    IsLoaded = false
                                });
                            }

                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                            {
                                Message = "Updating assigned job and task statuses"
                            });

                            // The job status update goes first. Its failure is only logged and
                            // does not stop the completed-task submit that follows.
                            var updateJobStatusTask = dataCommunicationService.UpdateAssignedJobStatus(assignedJobInternalID, false, null, taskStatuses);

                            try
                            {
                                await updateJobStatusTask;
                            }
                            catch (Exception ex)
                            {
                                loggingService.LogEvent("InventoryCountBinPageViewModel.CancelCount", "Exception occured during task execution of sending update assigned job status request. caught exception: " + ex.Message + " task exception: " + updateJobStatusTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }

                            var submitTasksTask = dataCommunicationService.SubmitCompletedTasksAsync(assignedJobInternalID, taskIDs);
                            ResponseMessage submitTasksResponse;
                            var taskError = false;

                            try
                            {
                                submitTasksResponse = await submitTasksTask;
                            }
                            catch (Exception ex)
                            {
                                loggingService.LogEvent("InventoryCountBinPageViewModel.CancelCount", "Exception occured during task execution of sending submit completed tasks request. caught exception: " + ex.Message + " task exception: " + submitTasksTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);

                                taskError = true;
                                submitTasksResponse = null;
                            }

                            // An error reply shows its details. A null reply without an exception
                            // shows an alert, and an exception has already been logged.
                            if (submitTasksResponse != null)
                            {
                                if (submitTasksResponse.Error)
                                {
                                    await ShowErrorDialog("Submit Error", "Error occurred when processing task completion submit message.", submitTasksResponse);
                                }
                            }
                            else
                            {
                                if (!taskError)
                                {
                                    await ShowAlertDialog("Submit Error", "No response received from server for the task completion submit message.", "OK");
                                }
                            }
                        }
                        else
                        {
                            // The count itself has already been accepted, so execution continues
                            // to the success message and to the root page.
                            DisplayConnectionStatus("Unable to submit task completion message");
                        }
                    }
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                await ShowAlertDialog("Inventory Count Submitted", "Inventory count successfully submitted.", "OK");

                await NavigateToRoot();
            }
            else
            {
                // The dialog is closed here because this branch skips the close in the success
                // path.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                await ShowErrorDialog("Submit Error", "Error occurred while submitting inventory count.", responseMessage);
            }
        }
        /// <summary>
        /// Handles hardware and camera scans. Scans are ignored while any dialog is open. A scan
        /// that the base class maps to a button triggers Submit or Cancel, and any other mapped
        /// result is ignored.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out var returnStatus))
            {
                switch (returnStatus)
                {
                    case "Submit":
                        SubmitCount();
                        break;
                    case "Cancel":
                        CancelCount();
                        break;
                    default:
                        break;
                }

                return;
            }

            // The scan's own source control overrides the focus reported by ControlFocusEvent.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            try
            {
                switch (controlWithFocus)
                {
                    default:
                        if (!string.IsNullOrEmpty(barcodeScanData.BarcodeData))
                        {
                            // Matches exactly against RetrievedBins, not the filtered
                            // DisplayedBins. This local shadows the selectedBin field, which is
                            // left unchanged, so CountBin finds the bin through scannedBin. A scan
                            // matching no bin is ignored silently.
                            var selectedBin = RetrievedBins.FirstOrDefault(b => b.BinName.Equals(barcodeScanData.BarcodeData));

                            if (selectedBin != null)
                            {
                                scannedBin = selectedBin.BinName;

                                // CountBin shows dialogs and navigates, so it is queued on the UI
                                // thread instead of running inside the scan handler.
                                Device.BeginInvokeOnMainThread(() => { CountBin(); });
                            }
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.BarcodeScanned", e.Message);
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.BarcodeScanned", e.StackTrace);
            }
        }
        /// <summary>
        /// Asks for confirmation and discards the session. When the network is usable, it unlocks
        /// the count job on the server and, for an assigned job, resets every task to not in
        /// progress and not loaded. Request failures are only logged. Navigation to the root page
        /// and the incomplete-session event happen even when no server message could be sent.
        /// </summary>
        private async void CancelCount()
        {
            try
            {
                if (await ShowAlertDialog("Discard Count", "Do you want to discard your current count session and return to the main menu?", "Yes", "No"))
                {
                    if (CanSendNetworkRequest())
                    {
                        ShowDialog("StatusDialog");
                        //Unlock count job
                        eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                        {
                            Message = "Unlocking loaded count"
                        });

                        var ids = new List<int>();
                        ids.Add(countJob.InternalId);

                        // The job id is sent as a one-element list.
                        var cancelTask = dataCommunicationService.CancelRequest(ids);

                        try
                        {
                            await cancelTask;
                        }
                        catch (Exception ex)
                        {
                            loggingService.LogEvent("InventoryCountBinPageViewModel.CancelCount", "Exception occured during task execution of sending cancel request. caught exception: " + ex.Message + " task exception: " + cancelTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        }

                        if (assignedJobInternalID > 0)
                        {
                            var taskStatuses = new List<AssignedTaskStatus>();

                            foreach (var task in assignedTasks)
                            {
                                taskStatuses.Add(new AssignedTaskStatus()
                                {
                                    TaskID = task.InternalID,
                                    InProgress = null,
                                    IsLoaded = false
                                });
                            }

                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
                            {
                                Message = "Updating assigned job and task statuses"
                            });

                            var updateTasksTask = dataCommunicationService.UpdateAssignedJobStatus(assignedJobInternalID, false, null, taskStatuses);

                            try
                            {
                                await updateTasksTask;
                            }
                            catch (Exception ex)
                            {
                                loggingService.LogEvent("InventoryCountBinPageViewModel.CancelCount", "Exception occured during task execution of sending update assigned job status request. caught exception: " + ex.Message + " task exception: " + updateTasksTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }
                        }

                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    }

                    // This runs after the server calls, or without them when offline, so the
                    // session is always discarded once confirmed.
                    await NavigateToRoot();

                    ApplicationCommon.LogAppCenterEvent("CountSessionResults", new Dictionary<string, string>()
                    {
                        { "Completed", "false" },
                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") },
                        { "Operation", "Inventory Count" },
                    });
                }
            }
            catch (Exception e)
            {
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.CancelCount", e.Message);
                loggingService.LogDebugEvent("InventoryCountBinPageViewModel.CancelCount", e.StackTrace);
            }
        }

        /// <summary>
        /// Shows rows whose BinName contains scannedBin as a case-sensitive, ordinal substring. It
        /// is called only from the ScannedBin setter, after a non-blank check.
        /// </summary>
        private void FilterBinList()
        {
            DisplayedBins.Clear();
            foreach (var bin in RetrievedBins)
            {
                if (bin.BinName.Contains(scannedBin))
                {
                    DisplayedBins.Add(bin);
                }
            }
        }

        /// <summary>
        /// Handles ServerReconnectEvent. Only a submit remembered in lastServerOperation is
        /// replayed, once, and the flag is then cleared.
        /// </summary>
        private void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.CountSubmit)
            {
                SubmitCount();
                lastServerOperation = ServerOperation.None;
            }
        }
        /// <summary>
        /// Any lost-focus event resets the value to -1, whichever control reported it.
        /// </summary>
        private void ControlFocused((int controlId, bool gotFocus) eventData)
        {
            if (eventData.gotFocus)
            {
                controlWithFocus = eventData.controlId;
            }
            else
            {
                controlWithFocus = -1;
            }
        }
        /// <summary>
        /// Camera scan dialogs report through "ScanComplete", and their results go through the same
        /// BarcodeScanned path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanData = GetCameraScanResults(result);

                if (scanData != null)
                {
                    BarcodeScanned(scanData);
                }
            }
        }
        #endregion

        #region Init Methods

        /// <summary>
        /// Reads the navigation parameters once; a missing parameter leaves its field at the
        /// default. Each job bin gets a model and a row starting as "Pending". "ItemLocations"
        /// requires "CountJob", because the totals are built by walking countJob.Bins.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            parameters.TryGetValue("LocationID", out locationID);
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);
            // The job id and its task list arrive together as one tuple, so both are set or
            // neither is.
            if (parameters.TryGetValue<(int jobID, List<AssignedTask> tasks)>("SelectedJobAndTasks", out var selection))
            {
                assignedJobInternalID = selection.jobID;
                assignedTasks = selection.tasks;
            }

            if (parameters.TryGetValue<InventoryCount>(@"CountJob", out var job))
            {
                countJob = job;
                TransactionSummary = "Inventory Count #" + countJob.TransactionNumber;

                foreach (var bin in countJob.Bins)
                {
                    activeBinCounts.Add(new ActiveBinCountModel(bin));
                    var viewModel = new CountBinListViewModel()
                    {
                        BinName = bin.Bin.BinName,
                        InternalId = bin.Bin.InternalID,
                        ItemCount = bin.Items.Count,
                        Status = "Pending"
                    };
                    RetrievedBins.Add(viewModel);
                    DisplayedBins.Add(viewModel);
                }
                RaisePropertyChanged("TransactionSummary");
            }

            // A zero is first seeded for every item and bin pair in the job, so only those pairs
            // collect quantities below.
            if (parameters.TryGetValue(@"ItemLocations", out inventoryData))
            {
                //Get summation of QuantityAvailable for each countBin item
                foreach (var countBin in countJob.Bins)
                {
                    foreach (var countItem in countBin.Items)
                    {
                        if (!expectedItemCounts.ContainsKey(countItem.InternalID))
                        {
                            expectedItemCounts.Add(countItem.InternalID, new Dictionary<int, double>());
                        }
                        if (!expectedItemCounts[countItem.InternalID].ContainsKey(countBin.Bin.InternalID))
                        {
                            expectedItemCounts[countItem.InternalID].Add(countBin.Bin.InternalID, 0);
                        }
                    }
                }

                // Sums availability across every location. Example: if item 7 is in job bin 3 and
                // two locations report 4 and 6 available there, expectedItemCounts[7][3] becomes
                // 10. A bin 9 holding item 7 but not in the job is skipped.
                foreach (var itemID in expectedItemCounts.Keys)
                {
                    //Get relevant bins containing itemID
                    foreach (var itemLocation in inventoryData)
                    {
                        foreach (var itemBin in itemLocation.GetBinsForItem(itemID))
                        {
                            if (expectedItemCounts[itemID].ContainsKey(itemBin.InternalID))
                            {
                                expectedItemCounts[itemID][itemBin.InternalID] += itemBin.BinData[itemID].QuantityAvailable;
                            }
                        }
                    }
                }
            }

            // The start of the session duration that the submit and cancel events report.
            ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        /// <summary>
        /// Clears the selection through the fields, so the setters do not run. The page then shows
        /// no selection when the user comes back.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            selectedBin = null;
            scannedBin = string.Empty;

            RaisePropertyChanged("ScannedBin");
            RaisePropertyChanged("SelectedBin");
        }

        /// <summary>
        /// ignoreNavigatedTo skips exactly one call and is then cleared.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);

            // Subscriptions are added only on the "ForwardNav" and "BackNav" navigations. Their
            // tokens go into a shared queue in ApplicationCommon. The barcode subscription is
            // skipped when the camera scanner is enabled, because camera scans arrive through
            // DialogClosed instead.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // The rows are rebuilt from activeBinCounts so they show statuses changed on the item
            // page. This also drops any filter left over from a scan.
            RetrievedBins.Clear();
            DisplayedBins.Clear();
            if (activeBinCounts != null)
            {
                foreach (var bin in activeBinCounts)
                {
                    var viewModel = new CountBinListViewModel()
                    {
                        BinName = bin.CountBin.Bin.BinName,
                        InternalId = bin.CountBin.Bin.InternalID,
                        ItemCount = bin.CountBin.Items.Count,
                        Status = bin.Status
                    };
                    RetrievedBins.Add(viewModel);
                    DisplayedBins.Add(viewModel);
                }
            }

            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
        }
        #endregion

        /// <summary>
        /// CountSubmit is the only value that ServerReconnect acts on.
        /// </summary>
        private enum ServerOperation
        {
            None,
            CountSubmit
        }
    }
}
