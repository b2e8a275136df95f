/*
 * Shows one manufacturing work order's header and quantities and lets the user pick start and end
 * operations and a quantity before moving on to the issue or completion page. Initialize reads the
 * order, the optional alternate lookups and the item locations from navigation parameters. It
 * fills the display properties and a copied list of operations. Both commands must first pass
 * CanProcessOrder, then send those values on as navigation parameters. The quantity can be typed
 * in or come from a hardware or camera barcode scan. Cancelling sends a cancel request for the
 * order before going back.
 */
using MisaVio.Common;
using MisaVio.DBModels;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using System.Diagnostics;

namespace MisaVio.ViewModels
{
    public class WorkOrderStatusPageViewModel : ViewModelBase, IInitialize
    {
        double orderQuantity;
        double builtQuantity;
        ManufactureOrder manufactureOrder;
        IEnumerable<Location> inventoryData;
        /// <summary>
        /// Identifier of the control a scan is aimed at; a scan only sets the quantity when this is
        /// 2.
        /// </summary>
        int controlWithFocus;

        IEnumerable<AlternateLookup> allAlternateLookups;
        readonly IMessageService messageService;

        enum ServerOperation
        {
            None,
            IssueOrder,
            CompletionOrder,
        }

        /// <summary>
        /// Operation that ServerReconnect repeats; it is reset to None after one replay.
        /// </summary>
        ServerOperation lastServerOperation;

        public WorkOrderStatusPageViewModel(INavigationService navigationService, IPageDialogService pageDialogService,
                                            IEventAggregator eventAggregator, IConfigurationService configurationService,
                                            BrisaRex.Services.IDataCommunicationService dataCommunicationService,
                                            IMessageService messageService, ILoggingService loggingService, Prism.Services.Dialogs.IDialogService dialogService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            this.AvailableOperations = new ObservableCollection<ManufacturingOperations>();

            this.IssueCommand = new DelegateCommand(IssueOrder);
            this.CompletionCommand = new DelegateCommand(CompletionOrder);
            this.CancelCommand = new DelegateCommand(CancelPage);
            this.SettingsCommand = new DelegateCommand(ShowManufactureSettings);
        }

        public string OrderNumber { get; private set; }

        public string AssemblyName { get; private set; }

        public string OrderStatus { get; private set; }

        public string OrderQuantityText { get { return $"Ordered: {orderQuantity}"; } }

        public string BuiltQuantityText { get { return $"Built: {builtQuantity}"; } }

        /// <summary>
        /// Worked out from the two fields on each read: ordered 10 and built 4 show "Remaining: 6".
        /// Initialize raises change notices for these texts because they have no setters.
        /// </summary>
        public string RemainingQuantityText { get { return $"Remaining: {(orderQuantity - builtQuantity)}"; } }

        public ObservableCollection<ManufacturingOperations> AvailableOperations { get; private set; }

        public ManufacturingOperations SelectedStartOperation { get; set; }

        public ManufacturingOperations SelectedEndOperation { get; set; }

        /// <summary>
        /// Number behind Quantity; 0 means no quantity has been entered.
        /// </summary>
        double quantityToUse;
        public string Quantity
        {
            get
            {
                // Zero shows as an empty entry rather than as "0".
                if (quantityToUse == 0)
                {
                    return string.Empty;
                }

                return quantityToUse.ToString();
            }
            set
            {
                // Blank input is ignored, so clearing the entry keeps the previous value; text
                // that fails to parse sets the value to 0.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    double.TryParse(value, out quantityToUse);
                }
            }
        }

        public DelegateCommand IssueCommand { get; private set; }

        public DelegateCommand CompletionCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        public DelegateCommand SettingsCommand { get; private set; }

        async void ShowManufactureSettings()
        {
            await NavigateToNewPage("ManufactureSettingsPage", null);
        }

        /// <summary>
        /// Checks the start operation, end operation and quantity, and joins the missing names in
        /// that order with commas: no start operation and quantity 0 give "Start Operation,
        /// Quantity". A quantity above the remaining amount clears those names and sets error
        /// instead, so callers show only the error. Example: with 10 ordered, 4 built and 7
        /// entered, 7 is greater than the remaining 6.
        /// </summary>
        bool CanProcessOrder(out string fieldNames, out string error)
        {
            bool returnValue = true;
            fieldNames = string.Empty;
            error = string.Empty;

            if (SelectedStartOperation == null)
            {
                returnValue = false;
                fieldNames = "Start Operation";
            }

            if (SelectedEndOperation == null)
            {
                returnValue = false;

                if (!string.IsNullOrWhiteSpace(fieldNames))
                {
                    fieldNames += ", ";
                }
                fieldNames += "End Operation";
            }

            if (quantityToUse <= 0)
            {
                returnValue = false;
                if (!string.IsNullOrWhiteSpace(fieldNames))
                {
                    fieldNames += ", ";
                }
                fieldNames += "Quantity";
            }
            else if (quantityToUse > (orderQuantity - builtQuantity))
            {
                returnValue = false;
                fieldNames = "";
                error = $"Quantity cannot be greater than remaining quantity for Work Order!";
            }

            return returnValue;
        }

        void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans are ignored while any dialog is open.
            if (DialogShown || pageDialogShown)
                return;

            // When the scan maps to a button action, only Cancel is handled here; otherwise the
            // scan is treated as field data.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string action))
            {
                if (action == "Cancel")
                {
                    CancelPage();
                }
            }
            else
            {
                // A scan that names its source control moves the focus to that control before the
                // check below.
                if (barcodeScanData.UseSourceControlID)
                {
                    controlWithFocus = barcodeScanData.SourceControlID;
                }

                if (controlWithFocus == 2)
                {
                    // A scan that cannot be parsed sets the quantity to 0, which clears the entry.
                    // RaisePropertyChanged is needed because the field is written directly rather
                    // than through the Quantity setter.
                    if (!double.TryParse(barcodeScanData.BarcodeData, out quantityToUse))
                    {
                        quantityToUse = 0;
                    }

                    RaisePropertyChanged("Quantity");
                }
            }
        }

        async void IssueOrder()
        {
            // A failed check shows either the range error or the list of missing fields, then
            // stops.
            if (!CanProcessOrder(out string fields, out string error))
            {
                if (!string.IsNullOrWhiteSpace(error))
                {
                    await ShowAlertDialog("Validation Error", error, "OK");
                }
                else
                {
                    await ShowAlertDialog("Validation Error", fields + " must be complete before performing Issue operation.", "OK");
                }
                return;
            }

            // Each assembly item's quantity is set in place on the shared order to its
            // per-assembly component quantity times the entered quantity. For example, 2 per
            // assembly and 5 entered give 10. The issue page receives the order holding these
            // values.
            foreach (ManufacturingItem manufacturingItem in manufactureOrder.AssemblyItems)
            {
                manufacturingItem.Quantity = (manufacturingItem.AssemblyComponentQuantity * quantityToUse);
            }

            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("ItemLocations", inventoryData);
            parameters.Add("ManufacturingOrder", manufactureOrder);
            parameters.Add("StartOperation", SelectedStartOperation);
            parameters.Add("EndOperation", SelectedEndOperation);
            // The quantity is passed as the display string from Quantity, not as the number.
            parameters.Add("OperationQuantity", Quantity);

            // Alternate lookups are passed only when Initialize received them.
            if (allAlternateLookups != null)
                parameters.Add("AlternateLookupsList", allAlternateLookups);

            await NavigateToNewPage("WorkOrderIssuePage", parameters);
        }

        async void CompletionOrder()
        {
            if (!CanProcessOrder(out string fields, out string error))
            {
                if (!string.IsNullOrWhiteSpace(error))
                {
                    await ShowAlertDialog("Validation Error", error, "OK");
                }
                else
                {
                    await ShowAlertDialog("Validation Error", fields + " must be complete before performing Completion operation.", "OK");
                }
                return;
            }

            // Unlike the issue path, item quantities are not scaled and item locations are not
            // passed here.
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("ManufacturingOrder", manufactureOrder);
            parameters.Add("StartOperation", SelectedStartOperation);
            parameters.Add("EndOperation", SelectedEndOperation);
            parameters.Add("OperationQuantity", Quantity);

            await NavigateToNewPage("WorkOrderCompletionPage", parameters);
        }

        async void CancelPage()
        {
            // Needs manufactureOrder from Initialize. A failed cancel request is logged as a
            // warning with both the caught message and the task's exception message, and the page
            // goes back either way.
            List<int> orderIDs = new List<int>();
            orderIDs.Add(manufactureOrder.InternalId);
            var workTask = dataCommunicationService.CancelRequest(orderIDs);
            try
            {
                await workTask;
            }
            catch (Exception ex)
            {
                loggingService.LogEvent("WorkOrderStatusPageViewModel.CancelPage", $"Exception occured during task execution of sending cancel request. caught exception: {ex.Message}" +
                                        $" task exception: {workTask.Exception?.Message}", (int)TraceLevel.Warning);
            }

            await NavigateToPreviousPage(null);
        }

        void ServerReconnect()
        {
            // Repeats the last issue or completion request, which checks the inputs again, then
            // clears lastServerOperation so a later reconnect does nothing.
            switch (lastServerOperation)
            {
                case ServerOperation.IssueOrder:
                    IssueOrder();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.CompletionOrder:
                    CompletionOrder();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.None:
                    break;
                default:
                    break;
            }
        }

        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);
            // After the base handling, a result carrying ScanComplete is turned into scan data and
            // handled as if it came from the hardware scanner.
            IDialogParameters parameters = result.Parameters;
            if (parameters.ContainsKey("ScanComplete"))
            {
                var scanData = GetCameraScanResults(result);

                if (scanData != null)
                {
                    BarcodeScanned(scanData);
                }
            }
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Each value is optional: when there is no order, the display properties stay unset
            // and no change notices are raised.
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            if (parameters.TryGetValue("ManufacturingOrder", out manufactureOrder))
            {
                OrderNumber = manufactureOrder.OrderNumber;
                AssemblyName = manufactureOrder.Assembly.AssemblyName;
                OrderStatus = manufactureOrder.Status;

                orderQuantity = manufactureOrder.QuantityToBuild;
                builtQuantity = manufactureOrder.QuantityBuilt;
                // Each operation is copied into a new object with four fields, so the selections
                // bound to this list are not the objects held in the order's OperationsList.
                AvailableOperations = new ObservableCollection<ManufacturingOperations>();
                foreach (ManufacturingOperations manufacturingOperation in manufactureOrder.OperationsList)
                {
                    AvailableOperations.Add(new ManufacturingOperations() 
                                            {   InternalID = manufacturingOperation.InternalID, 
                                                OperationName = manufacturingOperation.OperationName,
                                                Sequence = manufacturingOperation.Sequence,
                                                Status = manufacturingOperation.Status });
                }

                // Change notices are raised by hand because these properties have private setters
                // or are computed.
                RaisePropertyChanged("OrderNumber");
                RaisePropertyChanged("AssemblyName");
                RaisePropertyChanged("OrderStatus");
                RaisePropertyChanged("OrderQuantityText");
                RaisePropertyChanged("BuiltQuantityText");
                RaisePropertyChanged("RemainingQuantityText");
                RaisePropertyChanged("AvailableOperations");
            }

            parameters.TryGetValue("ItemLocations", out inventoryData);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Subscribes to hardware barcode scans only on forward or back navigation, and only
            // when the camera scanner is off. The subscription token is queued in
            // ApplicationCommon.ViewModelEventSubscriptionTokens rather than kept here.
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
