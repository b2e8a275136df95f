/*
 * Lets a picker pair each order passed in at initialization with a tote number, then loads those
 * orders and moves on to item picking. Initialize keeps the raw order list in orderInfoList and
 * builds one ToteOrderListViewModel per entry in RetrievedOrders. PickOrder later matches those
 * rows back to the raw entries by internal id. Selecting a row copies its tote into ToteNumber. A
 * typed entry, a hardware scan or a camera scan then reaches AssignToteNumber, which rejects
 * duplicates, writes the tote onto the selected row and clears the selection. Event subscriptions
 * are made in OnNavigatedTo, and their tokens are queued in ApplicationCommon.
 */
using MisaVio.Common;
using System.Collections.Generic;
using System.Linq;
using BrisaRex.Services;
using System.Collections.ObjectModel;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using MisaVio.Events;
using Prism.Navigation;
using BrisaRex.ResponseMessageObjects;
using MisaVio.DataObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using Prism.Common;

namespace MisaVio.ViewModels
{
    public class AssignedPickTotePageViewModel : ViewModelBase, IInitialize
    {
        #region Fields/Enums

        /// <summary>
        /// Marks which server call ServerReconnect should rerun; only OrderLoad triggers a rerun of
        /// PickOrder.
        /// </summary>
        private enum ServerOperation
        {
            None,
            OrderLoad, 
        }

        /// <summary>
        /// Id of the entry control that currently has focus, or -1 when none has it; 0 is the only
        /// id whose scans and entry completions lead to a tote assignment.
        /// </summary>
        private int controlWithFocus = -1;

        private ServerOperation lastServerOperation = ServerOperation.None; 
        /// <summary>
        /// Job id and its tasks, read from the "SelectedJobAndTasks" parameter; PickOrder matches
        /// loaded orders against Item2, sends Item1 with the status update and forwards the whole
        /// tuple to the next page.
        /// </summary>
        private (int, List<AssignedTask>) selectedJobAndTaskList = default; 
        /// <summary>
        /// Replaced by Initialize with the list passed in; it is both the lookup source for tote
        /// pairing and the full set of orders sent to load.
        /// </summary>
        private List<OrderLoadRequestData> orderInfoList = new List<OrderLoadRequestData>(); 

        private ToteOrderListViewModel selectedOrder;

        #endregion

        public AssignedPickTotePageViewModel(INavigationService navigationService,
        IEventAggregator eventAggregator, IDialogService dialogService,
        IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService,
        IConfigurationService configurationService, ILoggingService loggingService) :
        base(eventAggregator, navigationService, configurationService, dialogService,
        pageDialogService, dataCommunicationService, loggingService)
        {
            this.RetrievedOrders = new ObservableCollection<ToteOrderListViewModel>();

            // The assign command stays disabled until an order is selected; the SelectedOrder
            // setter re-queries it on every change.
            this.AssignToteNumberCommand = new DelegateCommand(AssignToteNumber, CanAssignToteNumber);
            this.PickOrderCommand = new DelegateCommand(PickOrder);
        }

        #region Properties

        public DelegateCommand AssignToteNumberCommand { get; private set; }
        public DelegateCommand PickOrderCommand { get; private set; }

        public ObservableCollection<ToteOrderListViewModel> RetrievedOrders { get; } 
        
        public string ToteNumber { get; set; }

        /// <summary>
        /// Setting an order copies its existing tote, possibly empty, into the entry field; a null
        /// selection leaves ToteNumber as it was.
        /// </summary>
        public ToteOrderListViewModel SelectedOrder
        {
            get { return this.selectedOrder; }
            set
            {
                this.selectedOrder = value;

                if (this.selectedOrder != null)
                {
                    this.ToteNumber = this.selectedOrder.ToteNumber;
                    this.RaisePropertyChanged(nameof(this.ToteNumber));
                }

                this.AssignToteNumberCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Only the selection is checked; a blank ToteNumber is rejected later inside
        /// AssignToteNumber rather than here.
        /// </summary>
        public bool CanAssignToteNumber() 
        {
            if (this.selectedOrder != null)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Private/internal methods

        /// <summary>
        /// Compares the entered number against every row with ordinal, case-sensitive equality,
        /// e.g. rows "T1" and "" with entry "T1" give the duplicate alert, a cleared field and
        /// focus back to control 0.
        /// </summary>
        private async void AssignToteNumber()
        {
            bool toteAlreadyExists = false;

            foreach (ToteOrderListViewModel order in this.RetrievedOrders)
            {
                if (!string.IsNullOrWhiteSpace(order.ToteNumber) && order.ToteNumber.Equals(this.ToteNumber))
                {
                   await ShowAlertDialog("Invalid Tote Number", 
                        ("Tote number " + this.ToteNumber + " already exists in the list of totes."),
                        @"OK");
                    
                   this.ToteNumber = "";

                   this.RaisePropertyChanged(nameof(this.ToteNumber));

                   // The true flag asks for focus on control 0 again so the user can re-enter a
                   // tote.
                   eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                   
                   toteAlreadyExists = true;
                    
                   break;
                }
            }

            // The tote is written only when there was no duplicate, the entry is not blank and an
            // order is still selected.
            if ((toteAlreadyExists == false) && (string.IsNullOrWhiteSpace(this.ToteNumber) == false) && (this.selectedOrder != null)) 
            {
                // We must update the binding
                int index = this.RetrievedOrders.IndexOf(this.selectedOrder);
                this.selectedOrder.ToteNumber = this.ToteNumber;
                // Removing and re-inserting at the same index keeps the row's position while
                // making the collection raise change events for it.
                this.RetrievedOrders.Remove(this.selectedOrder);
                this.RetrievedOrders.Insert(index, this.selectedOrder);

                // The backing field is cleared directly so the setter's copy of the tote into
                // ToteNumber does not run; the notifications are raised by hand below.
                this.selectedOrder = null;
                this.ToteNumber = "";

                this.RaisePropertyChanged(nameof(this.SelectedOrder));
                this.RaisePropertyChanged(nameof(this.ToteNumber));

                this.AssignToteNumberCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Stops at the first row with no tote, selecting it and alerting; otherwise it maps each
        /// row to its tote, loads every order in orderInfoList, records task statuses, updates the
        /// job and navigates to item picking.
        /// </summary>
        private async void PickOrder() 
        {
            List<AssignedTaskStatus> taskStatuses = new List<AssignedTaskStatus>();
            // The dictionary half of each key compares by reference, so a lookup must use the same
            // SalesSystemExtraData instance taken from orderInfoList.
            Dictionary<(string, Dictionary<string, string>), string> toteNumbersToOrders = new Dictionary<(string, Dictionary<string, string>), string>();

            //get the order numbers and the tote numbers from the views
            foreach (ToteOrderListViewModel orderModel in this.RetrievedOrders)
            {
                if (!string.IsNullOrWhiteSpace(orderModel.ToteNumber))
                {
                    OrderLoadRequestData orderInfo;

                    // Several raw entries can share an internal id; when the row has extra data,
                    // the entry whose extra-data values contain that text is chosen.
                    if (orderModel.HasExtraData)
                    {
                        orderInfo = orderInfoList.FirstOrDefault(x =>
                            x.InternalID.Equals(orderModel.OrderInternalId) &&
                            x.SalesSystemExtraData.ContainsValue(orderModel.ExtraData));
                    }
                    else
                    {
                        orderInfo = orderInfoList.FirstOrDefault(x => x.InternalID.Equals(orderModel.OrderInternalId));
                    }

                    // Rows with no matching raw entry are left out of the tote map without any
                    // message.
                    if (orderInfo != null)
                    {
                        // Strips the display prefix in place, e.g. "Sales Order #1001" becomes
                        // "1001", before it is used as the key.
                        orderModel.OrderNumber = orderModel.OrderNumber.Replace("Sales Order #", "");
                        toteNumbersToOrders.Add((orderModel.OrderNumber, orderInfo.SalesSystemExtraData), orderModel.ToteNumber);
                    }
                }
                else
                {
                    // Setting the backing field highlights the offending row without the setter
                    // overwriting ToteNumber.
                    this.selectedOrder = orderModel;
                    this.RaisePropertyChanged(nameof(this.SelectedOrder));
                    
                    await ShowAlertDialog("No Tote Assigned",
                  ("A tote number must be assigned to order " + orderModel.OrderNumber + "."), @"OK");

                    return;
                }
            }

            // The count of orderInfoList decides this, not the tote map, and the whole list is
            // what gets loaded.
            if (this.orderInfoList.Count > 0)
            {
                this.loggingService.LogDebugEvent("AssignedPickTotePageViewModel", "Attempting to loading selected orders for picking", (int)System.Diagnostics.TraceLevel.Info);

                // The status dialog is closed through CloseStatusDialogEvent on both outcomes of
                // the load.
                this.ShowDialog("StatusDialog", null);

                var ordersToPick = await PickingWorkflowCommon.LoadOrdersToPick(this.orderInfoList, this.configurationService, this.dataCommunicationService, this.pageDialogService, this.loggingService);
                var assignedOrders = ordersToPick.Item1;
                var itemLocations = ordersToPick.Item2;

                if (assignedOrders.Count > 0)
                {
                    foreach (PickableOrder order in assignedOrders)
                    {
                        // Each loaded order adds one status, marked in progress and loaded, only
                        // when a task with the same order internal id exists.
                        var taskMatch = this.selectedJobAndTaskList.Item2.FirstOrDefault(x =>
                        x.TaskOrderInformation.InternalId == order.InternalId);

                        if (taskMatch != null)
                        {
                            taskStatuses.Add(new AssignedTaskStatus() 
                            { TaskID = taskMatch.InternalID, InProgress = true, IsLoaded = true });
                        }
                    }
                    
                    // When no network request can be sent, the status update is skipped but
                    // navigation still proceeds.
                    if (this.CanSendNetworkRequest())
                    {
                        this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(
                            new DeviceStatusMessage { Message = "Updating job and task statuses" });
                        
                        var updateStatusTask =
                            this.dataCommunicationService.UpdateAssignedJobStatus(this.selectedJobAndTaskList.Item1,
                                true, true, taskStatuses);

                        // A failed update is logged with both the caught and the task exception
                        // messages and is not rethrown, so picking continues.
                        try
                        {
                            await updateStatusTask;
                        }
                        catch (System.Exception exce)
                        {
                            this.loggingService.LogEvent("AssignedPickTotePageViewModel.PickOrder",
                                "Exception occured during task execution of sending update assigned job status message. caught exception: " + 
                                exce.Message + " task exception: " + updateStatusTask.Exception?.Message, (int)System.Diagnostics.TraceLevel.Info);
                        }
                    }

                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    // These four keys are what the picking page receives: job and tasks, loaded
                    // orders, item locations and the tote map.
                    NavigationParameters navParams = new NavigationParameters();

                    navParams.Add("SelectedJobAndTasks", this.selectedJobAndTaskList);
                    navParams.Add("OrdersToPick", assignedOrders);
                    navParams.Add("ItemLocations", itemLocations);
                    navParams.Add("TotesToOrders", toteNumbersToOrders);
                    
                    await NavigateToNewPage("OrderItemPickingPage", navParams);
                }
                else
                {
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    
                    await ShowAlertDialog("Order Load Error",
                    "Unable to proceed with any of the selected orders for picking.", @"OK");
                }
            }
            else
            {
                await ShowAlertDialog("No Orders Selected",
                        "At least one sales order must be selected for picking.", @"OK");
            }
        }

        /// <summary>
        /// Hardware scans and camera scans both end up here; a scan's own source id replaces the
        /// tracked focus when UseSourceControlID is set.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            //ignore scans while a dialog is shown
            if (this.DialogShown || this.pageDialogShown)
            {
                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                this.controlWithFocus = barcodeScanData.SourceControlID;
            }

            if (this.controlWithFocus == 0)
            {
                // A scan aimed at control 0 with no order selected is dropped without any message.
                if (CanAssignToteNumber())
                {
                    this.ToteNumber = barcodeScanData.BarcodeData;

                    Device.BeginInvokeOnMainThread(
                    //Post the result back to the main UI thread
                    () =>
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));

                       //after the tote number is set raise the command and update everything
                       this.AssignToteNumber();
                    });
                }
            }
            else
            {
                // Any other focus state, including -1, produces an alert instead of using the
                // data.
                Device.BeginInvokeOnMainThread(
                //Post the dialog back to the main UI thread
                async () =>
                {
                    await ShowAlertDialog("Invalid Barcode Scan", "Order # or Tote # entry field must have focus to receive barcode scan data.",
                    "OK");
                });
            }
        }

        /// <summary>
        /// Item1 is the control id and Item2 is whether it gained focus; any loss of focus resets
        /// the tracker to -1, whichever control sent it.
        /// </summary>
        private void ControlFocused((int, bool) eventData)
        {
            if (eventData.Item2)
            {
                this.controlWithFocus = eventData.Item1;
            }
            else
            {
                this.controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Finishing entry on control 0 assigns the typed tote the same way a scan does.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (controlID == 0)
            {
                if (this.CanAssignToteNumber())
                {
                    this.AssignToteNumber();
                }
            }
        }

        /// <summary>
        /// PickOrder is async void, so the reset to None runs as soon as PickOrder first awaits,
        /// not after it finishes.
        /// </summary>
        private void ServerReconnect()
        {
            if (this.lastServerOperation == ServerOperation.OrderLoad)
            {
                this.PickOrder();
                this.lastServerOperation = ServerOperation.None;
            }
        }

        #endregion

        #region Overritten methods

        /// <summary>
        /// Camera scanner results come back as dialog results carrying "ScanComplete" and are fed
        /// into the same path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanData = GetCameraScanResults(result);

                if (scanData != null)
                {
                    this.BarcodeScanned(scanData);
                }
            }
        }

        public void Initialize(INavigationParameters parameters)
        {
            parameters.TryGetValue("SelectedJobAndTasks", out this.selectedJobAndTaskList);
            
            if (parameters.TryGetValue("OrdersToPick", out this.orderInfoList))
            {
                foreach (OrderLoadRequestData order in this.orderInfoList)
                {
                    var orderViewModel = new ToteOrderListViewModel();

                    orderViewModel.OrderInternalId = order.InternalID;
                    orderViewModel.OrderNumber = order.OrderNumber;

                    // The display text stored under this key becomes the row's ExtraData, which
                    // PickOrder later uses to tell apart entries with the same internal id.
                    if (order.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out var extraData))
                    {
                        orderViewModel.ExtraData = extraData;
                    }

                    this.RetrievedOrders.Add(orderViewModel);
                }
            }
        }

        /// <summary>
        /// Subscriptions are made only on forward or back navigation; the hardware scan event is
        /// skipped while the camera scanner is enabled because camera results arrive through
        /// DialogClosed.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!this.CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(this.BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(this.ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(this.ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(this.ServerReconnect));
            }
        }

        #endregion
    }
}
