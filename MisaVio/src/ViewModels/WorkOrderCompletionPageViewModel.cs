/*
 * Drives a page where the completion of a work order's assembly is recorded and submitted.
 * Initialize reads the order, the chosen start and end operations and the operation quantity from
 * navigation parameters, and checks whether the end operation is the order's last one. Only then
 * are bin, status, lot, serial and quantity entries shown, and each validated entry becomes a row
 * in CompletionOperations through AddCompletion. Scans and focus events fill those entries,
 * SetAutoFocus moves focus to the next empty one, and an optional per-operation timer records
 * intervals. SubmitCompletion packs rows and timer history into one WorkOrderCompletion request,
 * may build label-print data, and then leaves the page.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using MelnoVan.DataObjects;
using Newtonsoft.Json;
using BrisaRex.ResponseMessageObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Common;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Events;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Control IDs used in every focus request and in the scan switch: 0 bin, 1 inventory status, 2
    /// lot number, 3 serial number, 4 quantity, 5 expiration date. The view is expected to map
    /// these IDs to its entry controls.
    /// </summary>
    public class WorkOrderCompletionPageViewModel : ViewModelBase, IInitialize
    {
        #region private member variables

        /// <summary>
        /// ID of the entry that currently has focus, from the list above, or -1 after a focus-lost
        /// event. BarcodeScanned uses it to decide which field a plain scan fills.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Quantity typed or scanned for the next completion row. It is reset to 0 after each
        /// AddCompletion, and 0 is shown as an empty entry.
        /// </summary>
        private double buildQuantity;
        /// <summary>
        /// Running total of the quantity recorded so far. In inventory mode it is the sum of row
        /// quantities; otherwise Initialize sets it to the whole operation quantity.
        /// </summary>
        private double builtQuantity;
        /// <summary>
        /// Quantity still to be built. Adding a row subtracts from it, and editing or removing a
        /// row adds the row's quantity back.
        /// </summary>
        private double remainingQuantity;
        /// <summary>
        /// True only when the end operation is the last operation of the order (set in Initialize).
        /// It gates all inventory entry properties and the Complete button.
        /// </summary>
        private bool showInventoryDataControls;
        /// <summary>
        /// Server action to replay when ServerReconnect fires. SubmitCompletion sets it when it
        /// cannot reach the server because the connection is closed.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Non-null only while the operation timer runs, so TimerButton uses null-ness to choose
        /// between start and stop.
        /// </summary>
        private Timer operationTimer;
        /// <summary>
        /// Bin accepted by the last ValidateEntryControls call. AddCompletion reads it right after
        /// validation, so that order of calls must be kept.
        /// </summary>
        private Bin validatedBin;
        private ManufacturingOperations selectedStartOperation;
        private ManufacturingOperations selectedEndOperation;
        private ManufactureOrder manufactureOrder;
        private readonly IMessageService messageService;
        private DateTime operationStartTime;
        private readonly List<Location> locationList;               

        #endregion

        /// <summary>
        /// Sets up empty collections and commands only. Order data and the mode flags arrive later
        /// through Initialize.
        /// </summary>
        public WorkOrderCompletionPageViewModel(INavigationService navigationService, IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, IMessageService messageService, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            TimerButtonText = "Start Timer";

            AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();
            CompletionOperations = new ObservableCollection<WorkOrderCompletionOperationModel>();
            AssemblyItems = new ObservableCollection<AssemblyComponentModel>();
            AvailableCompletionOperations = new ObservableCollection<ManufacturingOperations>();
            TimerHistoryList = new ObservableCollection<CompletionTimerModel>();
            locationList = new List<Location>();

            CompleteCommand = new DelegateCommand(AddCompletion);
            CancelCommand = new DelegateCommand(CancelCompletion);
            // Submit is enabled through CanSubmitCompletion. Its state is refreshed with
            // RaiseCanExecuteChanged after each change to CompletionOperations.
            SubmitCommand = new DelegateCommand(SubmitCompletion, CanSubmitCompletion);
            ShowOperationListCommand = new DelegateCommand(ToggleOperationList);
            ShowAssemblyComponentsCommand = new DelegateCommand(ToggleAssemblyComponentsList);
            ShowTimerControlsCommand = new DelegateCommand(ToggleTimerControls);
            SettingsCommand = new DelegateCommand(ShowManufactureSettings);
            TimerButtonCommand = new DelegateCommand(TimerButton);
            EditCompletionOperationCommand = new DelegateCommand(EditCompletionOperation);
            RemoveCompletionOperationCommand = new DelegateCommand(RemoveCompletionOperation);
        }

        #region private enumerations

        /// <summary>
        /// Pending server actions that ServerReconnect knows how to re-run.
        /// </summary>
        private enum ServerOperation { None, ValidateBin, ValidateSerialNumber, SubmitCompletion }

        #endregion

        #region public member variables

        /// <summary>
        /// Raw text of the lot expiration date. It is parsed only during validation and when a row
        /// is built.
        /// </summary>
        public string ExpirationDate { get; set; }

        #endregion

        #region public ICommand properties

        public DelegateCommand CompleteCommand { get; private set; }
        public DelegateCommand SubmitCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }
        public DelegateCommand ShowOperationListCommand { get; private set; }
        public DelegateCommand ShowAssemblyComponentsCommand { get; private set; }
        public DelegateCommand ShowTimerControlsCommand { get; private set; }
        public DelegateCommand SettingsCommand { get; private set; }

        #endregion

        #region public member properties
        /// <summary>
        /// Text binding for buildQuantity. The getter shows an empty string for 0, so SetAutoFocus
        /// treats a zero quantity as empty. The setter ignores blank input and keeps the previous
        /// value. Text that fails to parse sets buildQuantity to 0, because double.TryParse writes
        /// 0 on failure. For example, "3.5" stores 3.5 and "abc" stores 0. No change notification
        /// is raised from here.
        /// </summary>
        public string Quantity 
        {
            get
            {
                if (buildQuantity == 0)
                {
                    return string.Empty;
                }

                return buildQuantity.ToString();
            }
            set 
            { 
                if(!string.IsNullOrWhiteSpace(value))
                {
                    double.TryParse(value, out buildQuantity);
                }
            }
        }

        public string BuiltQuantityText
        {
            get { return "Quantity Built: " + builtQuantity.ToString(); }
        }

        public string RemainingQuantityText
        {
            get { return "Remaininig Built: " + remainingQuantity.ToString(); }
        }

        public string EnteredBin { get; set; }
        public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }
        public InventoryStatus SelectedStatus { get; set; }
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public string SelectedStartOperationText 
        { 
            get
            {
                if(selectedStartOperation != null)
                {
                    return "Start Operation: " + selectedStartOperation.OperationName;
                }

                return "Start Operation:";
            }
        }
        public string SelectedEndOperationText
        {
            get
            {
                if (selectedEndOperation != null)
                {
                    return "End Operation: " + selectedEndOperation.OperationName;
                }

                return "End Operation:";
            }
        }
        public string AssemblyName
        {
            get
            {
                var asmName = string.Empty;

                if (manufactureOrder != null)
                {
                    asmName = manufactureOrder.Assembly.AssemblyName;
                }

                return "Assembly: " + asmName;
            }
        }

        /// <summary>
        /// The Is*Item flags mirror the assembly's tracking type, but only in inventory mode;
        /// otherwise they all return false and hide their entries. A null order also yields false.
        /// </summary>
        public bool IsBinnedItem
        {
            get
            {
                if(!showInventoryDataControls)
                {
                    return false;
                }

                return manufactureOrder != null ? manufactureOrder.Assembly.IsBinnedItem : false;
            }
        }

        public bool IsLotItem
        {
            get
            {
                if (!showInventoryDataControls)
                {
                    return false;
                }

                return manufactureOrder != null ? manufactureOrder.Assembly.IsLotItem : false;
            }
        }

        public bool IsSerialItem
        {
            get
            {
                if (!showInventoryDataControls)
                {
                    return false;
                }

                return manufactureOrder != null ? manufactureOrder.Assembly.IsSerialItem : false;
            }
        }

        /// <summary>
        /// True for any non-serial assembly in inventory mode, including lot-tracked and plain
        /// items. These are the cases where a typed quantity is required; serial rows always count
        /// 1.
        /// </summary>
        public bool IsNonSerialItem
        {
            get
            {
                if (!showInventoryDataControls)
                {
                    return false;
                }

                return !IsSerialItem;
            }
        }

        /// <summary>
        /// A picker needs more than one status to offer a choice, whereas InventoryStatusEnabled
        /// needs at least one status to require a selection.
        /// </summary>
        public bool CanChangeInventoryStatus
        {
            get
            {
                if (AvailableInventoryStatuses != null && AvailableInventoryStatuses.Count > 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Also drives the "status required" check in ValidateEntryControls and whether a row
        /// stores a status.
        /// </summary>
        public bool InventoryStatusEnabled
        {
            get
            {
                if (!showInventoryDataControls)
                {
                    return false;
                }

                if (AvailableInventoryStatuses != null && AvailableInventoryStatuses.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The Complete button, which adds rows, exists only in inventory mode. Outside it, Submit
        /// sends the whole quantity with no rows.
        /// </summary>
        public bool ShowCompleteButton
        {
            get
            {
                return showInventoryDataControls;
            }
        }

        /// <summary>
        /// ShowDataCollectionControls and the three Show*List flags act as one panel selector. The
        /// Toggle methods keep at most one of them true at a time.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; }
        public bool ShowOperationList { get; private set; }
        public bool ShowAssemblyComponentsList { get; private set; }
        public bool ShowTimerControls { get; private set; }

        public ObservableCollection<WorkOrderCompletionOperationModel> CompletionOperations { get; private set; }

        public ObservableCollection<AssemblyComponentModel> AssemblyItems { get; private set; }
        public WorkOrderCompletionOperationModel SelectedCompletionOperation { get; set; }

        #endregion

        #region operation timer properties

        /// <summary>
        /// Timed intervals, one per operation at most. TimerButton refuses to time an operation
        /// already in this list, and SubmitCompletion sends every entry.
        /// </summary>
        public ObservableCollection<CompletionTimerModel> TimerHistoryList { get; set; }

        public ObservableCollection<ManufacturingOperations> AvailableCompletionOperations { get; private set; }
        public ManufacturingOperations SelectedTimerOperation { get; set; }

        public string TimerButtonText { get; private set; }

        /// <summary>
        /// One button both starts and stops the timer; TimerButtonText tells the user which action
        /// is next.
        /// </summary>
        public DelegateCommand TimerButtonCommand { get; private set; }

        public DelegateCommand RemoveCompletionOperationCommand { get; private set; }
        public DelegateCommand EditCompletionOperationCommand { get; private set; }

        /// <summary>
        /// False when Initialize found exactly one operation in range and preselected it for the
        /// timer.
        /// </summary>
        public bool CanChangeOperation
        {
            get; private set;
        }

        /// <summary>
        /// Text shown as hh:mm:ss while the timer runs, and cleared when it stops.
        /// </summary>
        public string ElapsedTime { get; private set; }

        #endregion

        #region private member methods

        /// <summary>
        /// Opens the settings page with a flag that marks the call as coming from a completion
        /// session.
        /// </summary>
        private async void ShowManufactureSettings()
        {
            NavigationParameters navParams = new NavigationParameters
            {
                { "ManufactureCompletion", true }
            };

            await NavigateToNewPage($"ManufactureSettingsPage", navParams);
        }

        /// <summary>
        /// Builds label-print data for a successful submit when the workflow settings ask for it.
        /// It reads the first record of the first result set in the response, then looks up the
        /// "Work Order Completion Submit" option under "WorkOrderWIP". If label printing is enabled
        /// there, it matches a company print option by name and that option's label template. It
        /// then passes one WorkflowDrivenPrintData to CreateWorkflowDrivenPrintEventData. If any
        /// lookup misses, nothing is queued.
        /// </summary>
        private void CreateWorkflowDrivenPrintingData(OrderSubmitResponseMessage responseMessage, WorkflowPrintingSettings workflowPrintingSettings)
        {
            OrderPrintOption orderWorkflowPrintingSetting = null;
            // Null-conditional calls make an empty result dictionary or an empty first list yield
            // null, which skips all printing.
            var recordData = responseMessage.ResultingRecordData.Values.FirstOrDefault()?.FirstOrDefault();

            if (recordData != null && workflowPrintingSettings.OrderEventPrintOptions.TryGetValue("WorkOrderWIP", out Dictionary<string, OrderPrintOption> orderPrintingSettings))
            {
                orderPrintingSettings.TryGetValue("Work Order Completion Submit", out orderWorkflowPrintingSetting);
            }

            if (orderWorkflowPrintingSetting != null && orderWorkflowPrintingSetting.LabelPrintEnabled)
            {
                var inventoryItemList = new List<InventoryItemPrintData>();
                var inventoryNumberList = new List<InventoryNumberPrintData>();
                // The print option is matched by OptionName against the setting's
                // WorkflowOptionToPrint. FirstOrDefault returns null when no name matches.
                var printOption = configurationService.CompanyConfiguration.ManufactureConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(orderWorkflowPrintingSetting.WorkflowOptionToPrint));

                if (printOption != null && configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(printOption.Label, out LabelTemplate labelTemplate))
                {
                    var submitResults = new List<SubmitResultPrintData>();
                    var submitResult = new SubmitResultPrintData
                    {
                        RecordInternalID = recordData.InternalID.ToString(),
                        ReferenceNumber = recordData.ReferenceNumber,
                        SubmitType = "Work Order Completion"
                    };

                    // Custom fields from the response are attached only when the response has an
                    // entry keyed by the record's InternalID.
                    if (responseMessage.CustomFields.TryGetValue(recordData.InternalID, out IEnumerable<CustomFieldData> customFieldData))
                    {
                        submitResult.CustomFields = customFieldData;
                    }

                    submitResults.Add(submitResult);

                    var transactionData = new TransactionPrintData
                    {
                        TransactionNumber = manufactureOrder.OrderNumber,
                        CustomFields = manufactureOrder.CustomFields,
                        TransactionType = "Work Order"
                    };

                    // Item and inventory-number lists are filled only for the "Item Data" print
                    // mode. In other modes both lists stay empty and only transaction and submit
                    // data are printed.
                    if (printOption.DataToPrint.Equals("Item Data"))
                    {
                        // One item entry per completion row. In a session with three rows, three
                        // item labels' data are produced, all carrying the assembly name and the
                        // order's custom fields.
                        foreach (var completionOperation in CompletionOperations)
                        {
                            var inventoryItem = new InventoryItemPrintData
                            {
                                OrderNumber = completionOperation.OrderNumber,
                                BinName = completionOperation.BinName,
                                Name = manufactureOrder.Assembly.AssemblyName,
                                UnitOfMeasure = manufactureOrder.Assembly.StockUnitOfMeasure,
                                Quantity = completionOperation.Quantity,
                                CustomFields = manufactureOrder.CustomFields
                            };

                            inventoryItemList.Add(inventoryItem);

                            // Inventory-number entries are added only when the option asks for
                            // them and the assembly is lot- or serial-tracked. Each one uses the
                            // row's number name and quantity.
                            if (printOption.PrintItemInventoryNumbers)
                            {
                                if (manufactureOrder.Assembly.IsLotItem || manufactureOrder.Assembly.IsSerialItem)
                                {
                                    var inventoryNumber = completionOperation.InventoryNumber;
                                    var inventoryNumberPrintData = new InventoryNumberPrintData
                                    {
                                        ItemName = manufactureOrder.Assembly.AssemblyName,
                                        BinName = completionOperation.BinName,
                                        UnitOfMeasure = manufactureOrder.Assembly.StockUnitOfMeasure?.UnitName,
                                        Number = completionOperation.InventoryNumberName,
                                        Quantity = completionOperation.Quantity
                                    };

                                    // Dates and custom fields come from the row's InventoryNumber
                                    // when one exists. For lot rows built without an expiration
                                    // date, the expiration is the default DateTime value.
                                    if (inventoryNumber != null)
                                    {
                                        inventoryNumberPrintData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
                                        inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                        inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
                                    }

                                    inventoryNumberList.Add(inventoryNumberPrintData);
                                }
                            }
                        }
                    }

                    var printData = new WorkflowDrivenPrintData()
                    {
                        TransactionData = transactionData,
                        SubmitResultData = submitResults,
                        InventoryItemData = inventoryItemList,
                        InventoryNumberData = inventoryNumberList,
                        PrintOption = printOption,
                        Template = labelTemplate
                    };

                    // Every row shares the same assembly name, so this loop adds at most one
                    // dictionary entry; ContainsKey prevents a duplicate-key exception on later
                    // rows. With no item rows, no entry is added.
                    foreach (var item in inventoryItemList)
				    {
                        if (!printData.IsInventoryNumberControlled.ContainsKey(manufactureOrder.Assembly.AssemblyName))
                        {
                            if (manufactureOrder.Assembly.IsLotItem || manufactureOrder.Assembly.IsSerialItem)
                            {
                                printData.IsInventoryNumberControlled.Add(manufactureOrder.Assembly.AssemblyName, true);
                            }
                            else
                            {
                                printData.IsInventoryNumberControlled.Add(manufactureOrder.Assembly.AssemblyName, false);
                            }
                        }
				    }

                    CreateWorkflowDrivenPrintEventData(printData);
                }
            }
        }

        /// <summary>
        /// Outside inventory mode, submit is always allowed because the whole quantity was set as
        /// built in Initialize. In inventory mode at least one completion row is needed.
        /// </summary>
        private bool CanSubmitCompletion()
        {
            if (!showInventoryDataControls)
            {
                return true;
            }

            return CompletionOperations?.Count() > 0;
        }

        /// <summary>
        /// Leaves the page only after the user confirms. The session is logged as not completed,
        /// with its duration measured from SessionStartTime, which Initialize sets.
        /// </summary>
        private async void CancelCompletion()
        {
            if (await ShowAlertDialog("Discard Completion", "Do you want to discard your current completion session and return to the work order page?", "Yes", "No"))
            {
                ApplicationCommon.LogAppCenterEvent("ManufacturingSessionResults", new Dictionary<string, string> { { "Completed", "false" }, { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss")}, { "Operation", "Completion" } });
                await NavigateToPreviousPage();
            }
        }

        /// <summary>
        /// Checks the entries for the next completion row in a fixed order: bin, status, lot and
        /// expiration, serial, quantity. The first failure shows an alert where this method raises
        /// one, clears the bad field in some cases, asks the view to focus that control by ID, and
        /// returns false. On success the only side effect is validatedBin. Each check applies only
        /// when its Is* or status flag is true, so outside inventory mode all checks are skipped.
        /// </summary>
        private async Task<bool> ValidateEntryControls()
        {
            if (IsBinnedItem)
            {
                // The bin must resolve through the shared ValidateEnteredBin helper against the
                // order's location. A null bin means it was not found, and errMsg explains why.
                var (location, bin, errMsg, response) = await ValidateEnteredBin(EnteredBin, false, manufactureOrder.Location, true, new[] { "Ignore", "LicensePlate", "SavedSession", "Virtual" });

                if(bin == null)
                {
					EnteredBin = "";
					RaisePropertyChanged("EnteredBin");

                    await ShowAlertDialog("Bin Validation Error", errMsg + " Bin provided must exist in location " + manufactureOrder.Location + ".", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0,true));
                    return false;
                }

                // A bin that resolves but belongs to another location is rejected too, because
                // completion is booked to the order's location by internal ID.
                if(location.InternalID == manufactureOrder.LocationInternalId)
                {
                    validatedBin = bin;
                }
                else
                {
                    EnteredBin = "";
                    RaisePropertyChanged("EnteredBin");

					await ShowAlertDialog("Bin Validation Error", "Provided bin does not exist in location " + location.LocationName + ". A bin from location " + location.LocationName + " must be entered for the completion.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    return false;
                }  
            }

            if(InventoryStatusEnabled && SelectedStatus == null)
            {
                await ShowAlertDialog("Validation Error", "Inventory Status required!", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                return false;
            }

            if(IsLotItem)
            {
                if (string.IsNullOrEmpty(LotNumber))
                {
                    await ShowAlertDialog("Validation Error", "Lot Number required!", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    return false;
                }

                // An expiration date is optional, but when text is present it must parse as a
                // DateTime. Bad text is cleared and focus goes to control 5.
                if(!string.IsNullOrWhiteSpace(ExpirationDate)) 
                {
                    if(!DateTime.TryParse(ExpirationDate, out var expDate))
                    {
                        await ShowAlertDialog("Validation Error", "Expiration date provided isn't a valid date.", "OK");
                        ExpirationDate = "";
                        RaisePropertyChanged("ExpirationDate");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));
                        return false;
                    }
                }
            }

            if(IsSerialItem)
            {
                // Asks the server whether the serial number already exists for this assembly. A
                // serial in use clears the entry and refocuses it. A failed or errored check stops
                // validation without an alert from this method.
                var (success, errorOccurred, serialNumberInUse) = await ValidateSerialNumberDoesNotExist(manufactureOrder.Assembly.InternalID, manufactureOrder.Assembly.AssemblyType, 0, SerialNumber, manufactureOrder.Assembly.IsBinnedItem);

                if(success && !errorOccurred)
                {
                    if(serialNumberInUse)
                    {
                        SerialNumber = "";
                        RaisePropertyChanged("SerialNumber");
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return false;
                    }
                }
                else
                {
		            return false;
                }
            }

            // Quantity 0 covers an empty entry and unparseable text alike, since both leave
            // buildQuantity at 0.
            if(IsNonSerialItem && buildQuantity == 0)
            {
                await ShowAlertDialog("Validation Error", "Quantity required!", "OK");
		        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the entries, then records them as a completion row and updates the built and
        /// remaining totals. Afterwards it clears the entry fields and moves focus to the first
        /// empty required control. It is also re-run by ServerReconnect for the validation
        /// operations.
        /// </summary>
        private async void AddCompletion()
        {
            if(!await ValidateEntryControls())
            {
                return;
            }

            // A row is merged only when the item is binned, has a status and is lot-tracked, and
            // the bin, status and lot name all match. In every other case a new row is created.
            var existingOperation = CompletionOperations.FirstOrDefault(x => IsBinnedItem && x.Bin == validatedBin && InventoryStatusEnabled && x.InventoryStatus == SelectedStatus && IsLotItem && x.InventoryNumber.Name == LotNumber);
 
            if(existingOperation == null)
            {
                existingOperation = new WorkOrderCompletionOperationModel
                {
                    OrderNumber = manufactureOrder.OrderNumber,
                    IsBinnedItem = IsBinnedItem,
                    IsLotItem = IsLotItem,
                    IsSerialItem = IsSerialItem,
                    IsNonSerialItem = IsNonSerialItem,
                    HasInventoryStatus = InventoryStatusEnabled,
                    ExpirationDate = ExpirationDate
                };

                if (IsBinnedItem)
                {
                    existingOperation.Bin = validatedBin;
                }

                if (InventoryStatusEnabled)
                {
                    existingOperation.InventoryStatus = SelectedStatus;
                }

                if (IsLotItem)
                {
                    if (string.IsNullOrWhiteSpace(ExpirationDate))
                    {
                        existingOperation.InventoryNumber = new InventoryNumber { Name = LotNumber };
                    }
                    else
                    {
                        if (DateTime.TryParse(ExpirationDate, out DateTime expDate))
                        {
                            existingOperation.InventoryNumber = new InventoryNumber { Name = LotNumber, ExpirationDate = expDate };
                        }
                        else
                        {
                            existingOperation.InventoryNumber = new InventoryNumber { Name = LotNumber };
                        }
                    }
                }

                if (IsSerialItem)
                {
                    existingOperation.InventoryNumber = new InventoryNumber { Name = SerialNumber };
                }

                // Serial rows always count as one unit. Other rows take the typed quantity; for
                // example, entering 4 with 10 remaining leaves 6 remaining and 4 built.
                if (IsNonSerialItem)
                {
                    existingOperation.Quantity = buildQuantity;
                }
                else
                {
                    existingOperation.Quantity = 1;
                }

                remainingQuantity -= existingOperation.Quantity;
                builtQuantity += existingOperation.Quantity;
                CompletionOperations.Add(existingOperation);
            }
            else
            {
                // Merging adds the new quantity to the matching row, so two entries of 3 into the
                // same bin, status and lot give one row of 6.
                existingOperation.Quantity += buildQuantity;

                remainingQuantity -= buildQuantity;
                builtQuantity += buildQuantity;
            }

			messageService.Show("Assembly Built");

			// Status is kept between entries, while bin, lot, serial, expiration and quantity are
			// cleared for the next unit.
			EnteredBin = string.Empty;
			LotNumber = string.Empty;
			SerialNumber = string.Empty;
            ExpirationDate = string.Empty;
            buildQuantity = 0;

            RaisePropertyChanged("RemainingQuantityText");
            RaisePropertyChanged("BuiltQuantityText");
			RaisePropertyChanged("EnteredBin");
			RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("ExpirationDate");
			RaisePropertyChanged("SerialNumber");
			RaisePropertyChanged("Quantity");
			RaisePropertyChanged("CompletionOperations");
            // The row count changed, which can enable Submit in inventory mode.
            SubmitCommand.RaiseCanExecuteChanged();

            SetAutoFocus();
        }

        /// <summary>
        /// Builds one WorkOrderCompletion from the order, the selected operation range, the
        /// completion rows and the timer history, then sends it if the network allows. On success
        /// it logs the session, may create label-print data, and either starts the print flow or
        /// navigates to the root page. When offline with a closed connection, it records itself for
        /// ServerReconnect.
        /// </summary>
        private async void SubmitCompletion()
        {
            bool taskError = false;

            // A running timer is stopped first, so its interval lands in TimerHistoryList before
            // the list is copied into the request.
            if (operationTimer != null)
            {
                TimerButton();
            }

            var completion = new WorkOrderCompletion
            {
                OrderNumber = manufactureOrder.OrderNumber,
                InternalID = manufactureOrder.InternalId,
                LocationID = manufactureOrder.LocationInternalId,
                BuiltQuantity = buildQuantity,
                InventoryData = new List<WorkOrderCompletionInventoryData>(),
                StartOperation = selectedStartOperation,
                EndOperation = selectedEndOperation
            };

            // Both modes reset BuiltQuantity to 0 before rows are summed. Outside inventory mode,
            // CompletedQuantity starts at builtQuantity, which Initialize set to the full
            // operation quantity. For example, with OperationQuantity 10 and no rows, the request
            // carries BuiltQuantity 0 and CompletedQuantity 10. In inventory mode, rows of 3 and 2
            // give 5 for both fields.
            if(showInventoryDataControls)
            {
                completion.BuiltQuantity = 0;
                completion.CompletedQuantity = 0;
            }
            else
            {
				completion.BuiltQuantity = 0;
				completion.CompletedQuantity = builtQuantity;
            }

            completion.OperationTimerList = new List<WorkOrderOperationTimerData>();

            foreach (var operation in CompletionOperations)
            {
                completion.InventoryData.Add
                (
                    new WorkOrderCompletionInventoryData
                    {
                        Quantity = operation.Quantity,
                        Bin = operation.Bin,
                        InventoryNumber = operation.InventoryNumber,
                        InventoryStatus = operation.InventoryStatus
                    }
                );

                completion.BuiltQuantity += operation.Quantity;
                completion.CompletedQuantity += operation.Quantity;
            }

            // Elapsed time is sent in minutes, so a 90-second interval becomes 1.5.
            foreach (var timer in TimerHistoryList)
            {
                completion.OperationTimerList.Add(new WorkOrderOperationTimerData
				    {
                        OperationInternalID = timer.OperationID,
                        StartTime = timer.StartTime,
                        EndTime = timer.EndTime,
					    ElapsedTime = (timer.EndTime - timer.StartTime).TotalMinutes
				    }
                );
            }

            Task<OrderSubmitResponseMessage> task;

            if (completion != null)
            {
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog");

					// The full request is serialized to the debug log only at or above the minor
					// debug level.
					if (loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent)
					{
						loggingService.LogDebugEvent("WorkOrderCompletionPageViewModel.SubmitCompletion", "Work order completion data: " + JsonConvert.SerializeObject(completion), (int)System.Diagnostics.TraceLevel.Error);
					}

                    task = dataCommunicationService.SubmitWorkOrderCompletionSessionResultAsync(completion);
                    OrderSubmitResponseMessage response;

                    // A thrown exception is logged and flagged, so the "no response" alert below
                    // is not shown on top of it.
                    try
                    {
                        response = await task;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("WorkOrderCompletionPageViewModel.SubmitCompletion", "Exception occured during task execution of sending submit work order completion request. caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, (int)System.Diagnostics.TraceLevel.Error);
                        taskError = true;
                        response = null;
                    }

                    // The status dialog is closed whether the call succeeded, failed or threw.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (response != null)
                    {
                        if (!response.Error)
                        {
                            ApplicationCommon.LogAppCenterEvent("ManufacturingSessionResults", new Dictionary<string, string> { { "Completed", "true" }, { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") }, { "Operation", "Completion" } });

                            WorkflowPrintingSettings workflowPrintingSettings;

                            // Print data is built only when a "Manufacture" workflow setting
                            // exists, is enabled, and the current user has a selected printer.
                            if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Manufacture", out workflowPrintingSettings))
                            {
                                if (workflowPrintingSettings.WorkflowPrintingEnabled && configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser))
                                {
                                    CreateWorkflowDrivenPrintingData(response, workflowPrintingSettings);
                                }
                            }

                            await ShowAlertDialog("Completion Operation Submitted", "Completion operation successfully submitted.", "OK");

                            // The success alert is shown first. If print data was queued, the
                            // flags are set and printing runs at once unless
                            // GetUserDataForWorkflowDrivenPrint returns true; otherwise the page
                            // navigates to root.
                            if (workflowPrintingSettings != null && workflowPrintingSettings.WorkflowPrintingEnabled && workflowDrivenPrintData.Count > 0)
                            {
                                navigateToRootPage = true;
                                processingWorkflowDrivenPrintData = true;

                                if(!await GetUserDataForWorkflowDrivenPrint())
                                {
                                    ExecuteWorkflowDrivenPrint();
                                }
                            }
                            else
                            {
                                await NavigateToRoot();
                            }
                        }
                        else
                        {
                            await ShowErrorDialog("Submit Error", "Error occurred while submitting completion operation.", response);
                        }
                    }
                    else
                    {
                        if (!taskError)
                        {
                            await ShowAlertDialog("Submit Error", "No response received from server for the completion submit.", "OK");
                        }
                    }
                }
                else
                {
                    // Only a closed connection is remembered for replay on ServerReconnect; in
                    // both cases the connection state is shown to the user.
                    if (dataCommunicationService.ConnectionClosed)
                    {
                        lastServerOperation = ServerOperation.SubmitCompletion;
                    }

                    DisplayConnectionStatus();
                }
            }
        }

		/// <summary>
		/// The Toggle methods switch between one list panel and the data entry controls. Calling
		/// one while its panel is open returns to data entry; calling it while closed opens it and
		/// hides the other panels. All four flags are raised each time because none of them notify
		/// on set.
		/// </summary>
		private void ToggleOperationList()
		{
			if (ShowOperationList)
			{
				ShowDataCollectionControls = true;
                ShowAssemblyComponentsList = false;
                ShowOperationList = false;
                ShowTimerControls = false;
            }
			else
			{
				ShowDataCollectionControls = false;
				ShowAssemblyComponentsList = false;
                ShowOperationList = true;
                ShowTimerControls = false;
            }

            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("ShowAssemblyComponentsList");
            RaisePropertyChanged("ShowOperationList");
            RaisePropertyChanged("ShowTimerControls");
        }

        private void ToggleAssemblyComponentsList()
        {
            if (ShowAssemblyComponentsList)
            {
                ShowDataCollectionControls = true;
                ShowAssemblyComponentsList = false;
                ShowOperationList = false;
                ShowTimerControls = false;
            }
            else
            {
                ShowDataCollectionControls = false;
                ShowAssemblyComponentsList = true;
                ShowOperationList = false;
                ShowTimerControls = false;
            }

            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("ShowAssemblyComponentsList");
            RaisePropertyChanged("ShowOperationList");
            RaisePropertyChanged("ShowTimerControls");
        }

		private void ToggleTimerControls()
		{
            if (ShowTimerControls)
			{
				ShowDataCollectionControls = true;
				ShowAssemblyComponentsList = false;
				ShowOperationList = false;
                ShowTimerControls = false;
            }
			else
			{
                ShowDataCollectionControls = false;
                ShowAssemblyComponentsList = false;
				ShowOperationList = false;
                ShowTimerControls = true;
            }

            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("ShowAssemblyComponentsList");
            RaisePropertyChanged("ShowOperationList");
            RaisePropertyChanged("ShowTimerControls");
        }

        /// <summary>
        /// Starts or stops timing for SelectedTimerOperation. Stopping adds a history entry from
        /// operationStartTime to now and resets the button. Starting needs a selected operation
        /// that has not been timed yet; otherwise an alert is queued on the main thread and nothing
        /// starts.
        /// </summary>
        private void TimerButton()
        {
            if (operationTimer != null)
            {
                //stop timer and add results to results collection;
                operationTimer.Stop();
                // Clearing the field after Stop marks the timer as idle for the next call and for
                // SubmitCompletion.
                operationTimer = null;

                TimerHistoryList.Add(new CompletionTimerModel
				    {
                        OperationID = SelectedTimerOperation.InternalID,
                        OperationName = SelectedTimerOperation.OperationName,
                        StartTime = operationStartTime,
                        EndTime = DateTime.Now
                });

                ElapsedTime = "";
                TimerButtonText = "Start Timer";

                RaisePropertyChanged("ElapsedTime");
                RaisePropertyChanged("TimerButtonText");
            }
            else
            {
                if (SelectedTimerOperation == null)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowAlertDialog("Timer Error", "Operation must be selected before starting timer!", "OK");

                        return;
                    });

                    return;
                }

                // Each operation can be timed once per session. Matching is by InternalID against
                // entries already in the history.
                if(TimerHistoryList.Any(x => x.OperationID.Equals(SelectedTimerOperation.InternalID)))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowAlertDialog("Timer Error", "Operation " + SelectedTimerOperation.OperationName + " has already been timed!", "OK");

                        return;
                    });

                    return;
                }

                operationStartTime = DateTime.Now;
                // Ticks once per second and repeats until stopped, updating ElapsedTime on each
                // tick.
                operationTimer = new Timer(1000) { AutoReset = true };
                operationTimer.Elapsed += new ElapsedEventHandler(OnUpdateElapsedTime);
                operationTimer.Start();

                TimerButtonText = "Stop Timer";
                RaisePropertyChanged("TimerButtonText");
            }
        }

        /// <summary>
        /// System.Timers raises Elapsed off the UI thread, so the bound text is updated on the main
        /// thread. For example, 75 seconds after start the text reads 00:01:15.
        /// </summary>
        private void OnUpdateElapsedTime(Object source, ElapsedEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ElapsedTime = (DateTime.Now - operationStartTime).ToString(@"hh\:mm\:ss");

                RaisePropertyChanged("ElapsedTime");
                return;
            });
        }

        /// <summary>
        /// Camera-scanner results arrive through a closing dialog rather than BarcodeScanEvent.
        /// They go through the same BarcodeScanned path when scan data is present.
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

        /// <summary>
        /// Handles one scan. Scans are ignored while any dialog is open. A scan that maps to a
        /// button action triggers Cancel, or Submit when allowed. Otherwise the scan fills fields
        /// on the main thread: multi-part data first fills empty lot, expiration or serial entries,
        /// and then the focused control takes its value.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if(DialogShown || pageDialogShown)
            {
                return;
            }

            // Button-action scans stop here, so they never fill a field. A Submit scan is dropped
            // when Submit is disabled.
            if(TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonAction))
            {
                if (buttonAction == "Cancel")
                {
                    CancelCompletion();
                }
                else if (buttonAction == "Submit")
                {
                    if(SubmitCommand.CanExecute())
                    {
                        SubmitCompletion();
                    }
                }

                return;
            }

            // A scan tied to a source control takes over the focus ID, so its data goes to that
            // control's case below.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
				string lot;
				string expiration;
				string serial;

                // Multi-part fields fill empty entries only; values already present are kept. The
                // parts are also kept for the switch, so the focused entry can be overwritten with
                // them.
                if (barcodeScanData.MultiPartData != null)
                {
                    lot = barcodeScanData.MultiPartData.LotNumber;
                    expiration = barcodeScanData.MultiPartData.ExpirationDate;
					serial = barcodeScanData.MultiPartData.SerialNumber;

					if (IsLotItem)
					{
						if (string.IsNullOrWhiteSpace(LotNumber) && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
						{
							LotNumber = barcodeScanData.MultiPartData.LotNumber;
							RaisePropertyChanged("LotNumber");
						}

                        if (string.IsNullOrWhiteSpace(ExpirationDate) && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.ExpirationDate))
                        {
                            ExpirationDate = barcodeScanData.MultiPartData.ExpirationDate;
                            RaisePropertyChanged("ExpirationDate");
                        }
					}
					else if (IsSerialItem)
					{
						if (!string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber) && string.IsNullOrWhiteSpace(SerialNumber))
						{
							SerialNumber = barcodeScanData.MultiPartData.SerialNumber;
							RaisePropertyChanged("SerialNumber");
						}
					}
                }
                else
                {
                    // A plain barcode is offered whole to whichever lot, serial or expiration
                    // entry has focus.
                    lot = barcodeScanData.BarcodeData;
					serial = barcodeScanData.BarcodeData;
                    expiration = barcodeScanData.BarcodeData;

                }

				// A focus ID of -1 or 1 matches no case, so the scan only triggers SetAutoFocus.
				// The bin case always uses the raw barcode, even for multi-part scans.
				switch (controlWithFocus)
				{
					//entered bin
					case 0:
						EnteredBin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("EnteredBin");
						break;
                    //lot number
					case 2:
                        if (LotNumber != lot)
                        {
						    LotNumber = lot;
						    RaisePropertyChanged("LotNumber");
                        }
					    break;
					// After an expiration scan, the entry is sent focus state false, using the
					// same event tuple as other requests.
					case 5:
                        if(ExpirationDate != expiration)
						{
                            ExpirationDate = expiration;
                            RaisePropertyChanged("ExpirationDate");
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, false));
						}
						break;
					//serial number
					case 3:
                        if (SerialNumber != serial)
                        {
                            SerialNumber = serial;
                            RaisePropertyChanged("SerialNumber");
                        }
                        break;
					//quantity
					case 4:
						// A scanned quantity that does not parse becomes 0, which shows as an
						// empty entry.
						if (!double.TryParse(barcodeScanData.BarcodeData, out buildQuantity))
						{
							buildQuantity = 0;
						}

						RaisePropertyChanged("Quantity");
						break;
				}

                SetAutoFocus();
                return;
            });
        }

		/// <summary>
		/// Tracks focus from the view. A lost-focus event clears the ID to -1, so a scan that
		/// arrives then fills no field.
		/// </summary>
		private void ControlFocused((int, bool) eventData)
		{
			if (eventData.Item2)
			{
				controlWithFocus = eventData.Item1;
			}
			else
			{
				controlWithFocus = -1;
			}
		}

		/// <summary>
		/// When the user finishes an entry, the ID is recorded and focus moves to the next empty
		/// required control.
		/// </summary>
		private void ControlEntryComplete(int controlID)
		{
            controlWithFocus = controlID;
            SetAutoFocus();
		}

		/// <summary>
		/// Requests focus for the first empty required entry, in this order: bin, lot, expiration,
		/// serial, status, quantity. At most one request is sent. With every entry filled, none is
		/// sent. Expiration is chosen only for lot items with a lot number already entered.
		/// </summary>
		private void SetAutoFocus()
		{
			bool controlFocused = false;

			if (string.IsNullOrEmpty(EnteredBin) && IsBinnedItem)
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
				controlFocused = true;
			}

            if (!controlFocused && IsLotItem)
            {
                if (string.IsNullOrEmpty(LotNumber))
                {
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    controlFocused = true;
				}
                else if(string.IsNullOrWhiteSpace(ExpirationDate))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));
                    controlFocused = true;
				}
			}

			if (!controlFocused && string.IsNullOrEmpty(SerialNumber) && IsSerialItem)
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
				controlFocused = true;
			}

			if (!controlFocused && SelectedStatus == null && InventoryStatusEnabled)
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
				controlFocused = true;
			}

			if (!controlFocused && string.IsNullOrEmpty(Quantity) && IsNonSerialItem)
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
			}
		}

		/// <summary>
		/// Replays the pending server action after a reconnect, then clears it so the action runs
		/// once.
		/// </summary>
		private void ServerReconnect()
		{
			switch (lastServerOperation)
			{
                case ServerOperation.None:
                default:
                    break;
                case ServerOperation.ValidateBin:
                    AddCompletion();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.ValidateSerialNumber:
                    AddCompletion();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.SubmitCompletion:
                    SubmitCompletion();
                    lastServerOperation = ServerOperation.None;
                    break;
			}
        }

        /// <summary>
        /// Moves the selected row back into the entry fields for correction. The row is removed,
        /// its values are copied back, and its quantity is added back to remaining and taken from
        /// built; a row of 4 with 6 remaining and 4 built gives 10 and 0. The row is created again
        /// only when the user presses Complete, which re-validates the bin name.
        /// </summary>
        private void EditCompletionOperation()
        {
            if(SelectedCompletionOperation != null)
            {
                CompletionOperations.Remove(SelectedCompletionOperation);
                EnteredBin = SelectedCompletionOperation.Bin?.BinName;

                if(SelectedCompletionOperation.IsLotItem)
                {
                    LotNumber = SelectedCompletionOperation.InventoryNumber.Name;
                    ExpirationDate = SelectedCompletionOperation.ExpirationDate;
                }

                if(SelectedCompletionOperation.IsSerialItem)
                {
                    SerialNumber = SelectedCompletionOperation.InventoryNumber.Name;
                }

                if(SelectedCompletionOperation.HasInventoryStatus)
                {
                    SelectedStatus = SelectedCompletionOperation.InventoryStatus;
                }

                // Serial rows leave buildQuantity unchanged, since serial completions always count
                // 1.
                if(SelectedCompletionOperation.IsNonSerialItem)
                {
                    buildQuantity = SelectedCompletionOperation.Quantity;
                }

                remainingQuantity += SelectedCompletionOperation.Quantity;
                builtQuantity -= SelectedCompletionOperation.Quantity;

                RaisePropertyChanged("EnteredBin");
                RaisePropertyChanged("LotNumber");
                RaisePropertyChanged("ExpirationDate");
                RaisePropertyChanged("SerialNumber");
                RaisePropertyChanged("Quantity");
                RaisePropertyChanged("SelectedStatus");
                RaisePropertyChanged("RemainingQuantityText");
                RaisePropertyChanged("BuiltQuantityText");
                SubmitCommand.RaiseCanExecuteChanged();

                // Closes the operation list and shows the data entry controls, assuming the list
                // was open when the command ran.
                ToggleOperationList();              
            }
        }

		/// <summary>
		/// Drops the selected row and returns its quantity to the remaining total. Submit is
		/// re-evaluated because the list may now be empty.
		/// </summary>
		private void RemoveCompletionOperation()
		{
			if (SelectedCompletionOperation != null)
			{
				CompletionOperations.Remove(SelectedCompletionOperation);

                remainingQuantity += SelectedCompletionOperation.Quantity;
                builtQuantity -= SelectedCompletionOperation.Quantity;

                RaisePropertyChanged("RemainingQuantityText");
                RaisePropertyChanged("BuiltQuantityText");
                SubmitCommand.RaiseCanExecuteChanged();

				ToggleOperationList();
			}
		}

		#endregion

		#region IInitialize implementation

		/// <summary>
		/// Loads the order, its components and the selected operation range from navigation
		/// parameters. It sets the mode: inventory entry is used only when the end operation is the
		/// order's last operation. It also sets the starting quantities and statuses and stamps the
		/// session start time. Every bound property is raised at the end, since they are computed
		/// or have no setter notifications.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
        {
            ShowDataCollectionControls = true;
            ShowOperationList = false;

            // The order's component list is copied into display models for the assembly components
            // panel.
            if (parameters.TryGetValue("ManufacturingOrder", out manufactureOrder))
            {
                foreach (var item in manufactureOrder.AssemblyItems)
			    {
                    AssemblyItems.Add(new AssemblyComponentModel
				        {
                            ItemName = item.InventoryItem.Name,
                            ItemDescription = item.InventoryItem.Description,
                            Quantity = item.AssemblyComponentQuantity
                        }
                    );
			    }
            }

            if (parameters.TryGetValue("StartOperation", out ManufacturingOperations operation))
            {
                selectedStartOperation = operation;
            }

            if (parameters.TryGetValue("EndOperation", out operation))
            {
                selectedEndOperation = operation;
            }

            AvailableCompletionOperations = new ObservableCollection<ManufacturingOperations>();

            // Operations are filtered by sequence between start and end, inclusive. For sequences
            // 10, 20, 30 and 40 with start 20 and end 30, only 20 and 30 are offered for timing.
            // Copies are added, so the order's own operation objects are not bound.
            if(selectedStartOperation != null && selectedEndOperation != null && manufactureOrder != null 
                && manufactureOrder.OperationsList != null && manufactureOrder.OperationsList.Count > 0)
            {
                foreach (var availableOperation in manufactureOrder.OperationsList)
                {
                    if (availableOperation.Sequence >= selectedStartOperation.Sequence
                        && availableOperation.Sequence <= selectedEndOperation.Sequence)
                    {
                        AvailableCompletionOperations.Add(
                            new ManufacturingOperations
                            {
                                InternalID = availableOperation.InternalID,
                                OperationName = availableOperation.OperationName,
                                Sequence = availableOperation.Sequence,
                                Status = availableOperation.Status
                            }
                            );
                    }
                }

                // A single operation in range is preselected and locked for the timer. Otherwise
                // the user must pick one before starting.
                if(AvailableCompletionOperations.Count == 1)
                {
                    SelectedTimerOperation = AvailableCompletionOperations[0];
                    CanChangeOperation = false;
                }
                else
                {
                    SelectedTimerOperation = null;
                    CanChangeOperation = true;
                }

                showInventoryDataControls = false;

                // The end operation is compared with the last operation by list position, not by
                // the highest sequence. If the start, end or operation list is missing, inventory
                // mode stays off.
                if(selectedEndOperation.InternalID == manufactureOrder.OperationsList.Last().InternalID)
                {
                    showInventoryDataControls = true;
                }
            }

            // A missing OperationQuantity leaves remainingQuantity at 0.
            if (parameters.TryGetValue("OperationQuantity", out double qty))
            {
                remainingQuantity = qty;
            }

            // In inventory mode, units are counted as rows are added. Otherwise the whole quantity
            // counts as built at once; for example, 10 becomes builtQuantity 10 and remaining 0.
            if (showInventoryDataControls)
            {
                builtQuantity = 0;
                buildQuantity = 0;
            }
            else
            {
                buildQuantity = remainingQuantity;
                builtQuantity = remainingQuantity;
                remainingQuantity = 0;
            }

            // Statuses are loaded from the shared list only when the company enables them and none
            // are loaded yet, so a second Initialize does not reload them.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                if (AvailableInventoryStatuses == null || AvailableInventoryStatuses.Count == 0)
                {
                    AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>(ApplicationCommon.InventoryStatuses);
                }
            }

            // Start point for the session durations logged on cancel and on a successful submit.
            ApplicationCommon.SessionStartTime = DateTime.Now;

            RaisePropertyChanged("AssemblyName");
            RaisePropertyChanged("SelectedStartOperationText");
            RaisePropertyChanged("SelectedEndOperationText");
            RaisePropertyChanged("BuiltQuantityText");
            RaisePropertyChanged("RemainingQuantityText");
            RaisePropertyChanged("IsBinnedItem");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("IsNonSerialItem");
            RaisePropertyChanged("InventoryStatusEnabled");
            RaisePropertyChanged("CanChangeInventoryStatus");
            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("ShowOperationList");
            RaisePropertyChanged("AvailableInventoryStatuses");
            RaisePropertyChanged("SelectedTimerOperation");
            RaisePropertyChanged("CanChangeOperation");
            RaisePropertyChanged("AvailableCompletionOperations");
            RaisePropertyChanged("ShowCompleteButton");
        }

        /// <summary>
        /// Subscriptions are made on forward or back navigation, and their tokens are queued in the
        /// shared token queue. An ExecutePrint parameter runs the queued workflow print.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
			base.OnNavigatedTo(parameters);

			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
                // With the camera scanner on, scans come from DialogClosed, so the hardware scan
                // event is not subscribed.
                if(!CameraScannerEnabled)
                {
				    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
			}

            if(parameters.ContainsKey("ExecutePrint"))
            {
                ExecuteWorkflowDrivenPrint();
            }
        }

        #endregion
    }
}
