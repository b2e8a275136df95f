using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using MelnoVan.DataObjects;
using Newtonsoft.Json;
using Prism.Navigation;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Members of the order picking page that its commands, scan handler and submit call and that
    /// no other piece holds.
    /// </summary>
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Private Variables
        // The suggestion a skip reason is asked for; the list is rebuilt before the dialog closes.
        private (string itemName, string binName) skippedSuggestion;
        #endregion

        #region Public Variables
        /// <summary>
        /// The page's item list, handed over by the page so a scan can have it redraw its rows.
        /// </summary>
        public ListView ItemsListView { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Skips the current suggestion: the walk route gets [item, bin or license plate, location
        /// id, empty] and the list is rebuilt in the active mode. A reason, when the company asks
        /// for one, comes back in DialogClosed.
        /// </summary>
        private void SkipPickingSuggestion()
        {
            string[] walkRouteLocation = new string[4];

            if (configurationService.CompanyConfiguration.PickingConfiguration.MustProvideReasonForSkip)
            {
                skippedSuggestion = (suggestedItem, suggestedBinOrBinlessLP);
                ShowDialog("SkipSuggestionDialog", new DialogParameters
                {
                    { "PreDefinedSkipReasons", configurationService.CompanyConfiguration.PickingConfiguration.SkipSuggestionReasons },
                    { "AllowFreeFormSkipReason", configurationService.CompanyConfiguration.PickingConfiguration.AllowFreeFormSkipReason }
                });
            }
            else
            {
                ApplicationCommon.LogAppCenterEvent("SuggestionSkipped", new Dictionary<string, string> { { "Workflow", "Picking" }, { "Item", suggestedItem } });
            }

            walkRouteLocation[0] = suggestedItem;
            walkRouteLocation[1] = suggestedBinOrBinlessLP;
            if (!string.IsNullOrWhiteSpace(suggestedLocation))
            {
                Location location = itemLocations.FirstOrDefault(x => x.LocationName.Equals(suggestedLocation));
                if (location != null)
                {
                    walkRouteLocation[2] = location.InternalID.ToString();
                }
            }
            else if (ApplicationCommon.WorkingLocation != null)
            {
                walkRouteLocation[2] = ApplicationCommon.WorkingLocation.InternalID.ToString();
            }
            walkRouteGenerator.SkipWalkRouteLocation(walkRouteLocation);

            RebuildItemList();
        }

        /// <summary>
        /// Closes the current bin. Each item of the bin's group is marked complete or not in the walk
        /// route; then the next bin to go to is shown or, when no bin is left, the non-binned items.
        /// </summary>
        private void DoneAtBin()
        {
            Dictionary<string, bool> itemsComplete = new Dictionary<string, bool>();
            suggestedBinOrBinlessLP = "";
            suggestedItem = "";

            if (ItemsToPick.Count > 0)
            {
                foreach (ItemPickingListViewModel row in ItemsToPick[0])
                {
                    // An item is complete only when none of its rows has anything remaining, or,
                    // with overpicking allowed, is marked for overpick.
                    bool rowComplete = row.Remaining <= 0 && !(configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking && row.OverpickItem);
                    itemsComplete[row.ItemName] = itemsComplete.TryGetValue(row.ItemName, out bool complete) ? complete && rowComplete : rowComplete;
                }
            }
            foreach (KeyValuePair<string, bool> itemComplete in itemsComplete)
            {
                walkRouteGenerator.SetItemPickingComplete(itemComplete.Key, itemComplete.Value);
            }

            var (binName, zone) = walkRouteGenerator.GetCurrentBinToPick();
            binToPickFrom = binName;
            suggestedZone = zone;
            if (!string.IsNullOrWhiteSpace(binName))
            {
                // The list is cleared and the bin field unlocked for the worker to scan the next bin.
                ItemsToPick.Clear();
                EnableCurrentBin = true;
                SkipEnabled = false;
                NextItemToPick = string.IsNullOrWhiteSpace(zone) ? "Go To Bin: " + binName : "Go To Bin: " + binName + " in zone " + zone;
                RaisePropertyChanged(nameof(NextItemToPick));
            }
            else
            {
                EnableCurrentBin = false;
                SkipEnabled = true;
                PopulateNonBinnedItems();
            }
            RaisePropertyChanged(nameof(EnableCurrentBin));
            RaisePropertyChanged(nameof(SkipEnabled));

            // Cleared through the field, so the setter does not rebuild the list just built.
            currentBin = "";
            RaisePropertyChanged(nameof(CurrentBin));
        }

        private async void EditContainer()
        {
            await NavigateToNewPage("ItemContainerPage");
        }

        /// <summary>
        /// Runs after a scanned bin matched the bin to pick from: lists the bin's items as typing the
        /// bin does and hands focus to the item entry; a bin with nothing left to pick is closed.
        /// </summary>
        private void CheckListViewCount()
        {
            CurrentBin = binToPickFrom;
            if (walkRouteGenerator.GenerateItemsToPickForCurrentBin().Any())
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.OrderItemPickingPageControls.ItemEntryControl, true));
            }
            else
            {
                DoneAtBin();
            }
        }

        /// <summary>
        /// Rebuilds the list in the active mode: the current bin or the non-binned items in arrival
        /// scan mode, otherwise the chosen grouping.
        /// </summary>
        private void RebuildItemList()
        {
            if (ArrivalScanMode)
            {
                if (!string.IsNullOrWhiteSpace(currentBin))
                {
                    PopulateBinItems(currentBin);
                }
                else
                {
                    PopulateNonBinnedItems();
                }
                return;
            }
            switch (itemGrouping)
            {
                case ApplicationCommon.PickingItemGrouping.Items:
                    GroupByItems();
                    break;
                case ApplicationCommon.PickingItemGrouping.Kits:
                    GroupByKits();
                    break;
                case ApplicationCommon.PickingItemGrouping.Orders:
                    GroupByOrders();
                    break;
            }
        }

        /// <summary>
        /// Retries a submit or save that was stopped by a closed connection, once.
        /// </summary>
        private void ServerReconnect()
        {
            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            switch (lastServerOperation)
            {
                case ServerOperation.SubmitPick:
                    lastServerOperation = ServerOperation.None;
                    SubmitPick();
                    break;
                case ServerOperation.SavePick:
                    lastServerOperation = ServerOperation.None;
                    SavePick();
                    break;
            }
        }

        /// <summary>
        /// Dumps every order picking model at debug level 2 or higher, on a background task so
        /// serialising does not hold up the UI.
        /// </summary>
        private void LogCurrentPickingModelInfo()
        {
            if ((loggingService.DebugLogging || loggingService.LiveLogging) && loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
            {
                List<OrderPickingModel> models = orderPickingModels.ToList();
                Task.Run(() =>
                {
                    string text = "Current picking model data";
                    foreach (OrderPickingModel model in models)
                    {
                        text += Environment.NewLine + JsonConvert.SerializeObject(model);
                    }
                    loggingService.LogDebugEvent(GetType().Name, text, ApplicationCommon.MajorDebugLogEvent);
                });
            }
        }

        /// <summary>
        /// Also takes the skip reason dialog's answer and the camera scanner's result.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.TryGetValue("SelectedReason", out string skipReason))
            {
                skipReasonList.Add((skippedSuggestion.itemName, skippedSuggestion.binName, skipReason));
                ApplicationCommon.LogAppCenterEvent("SuggestionSkipped", new Dictionary<string, string> { { "Workflow", "Picking" }, { "Item", skippedSuggestion.itemName }, { "Reason", skipReason } });
            }
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Queues workflow labels for each fulfillment the server returned, for order types whose
        /// print option is enabled and whose configured event is "Fulfillment Submit". The order is
        /// found by the record key, its order number.
        /// </summary>
        private void CreateWorkflowDrivenPrintingData(OrderSubmitResponseMessage responseMessage, WorkflowPrintingSettings workflowPrintingSettings)
        {
            foreach (var recordDataPair in responseMessage.ResultingRecordData)
            {
                OrderPickingModel orderModel = orderPickingModels.FirstOrDefault(x => x.OrderNumber.Equals(recordDataPair.Key));
                if (orderModel == null || !workflowPrintingSettings.OrderPrintOptions.TryGetValue(orderModel.OrderType.ToString(), out OrderPrintOption orderPrintOption) || !orderPrintOption.LabelPrintEnabled)
                {
                    continue;
                }
                WorkflowPrintingOption printingOption = configurationService.CompanyConfiguration.PickingConfiguration.WorkflowPrintingOptions
                    .FirstOrDefault(x => x.OptionName.Equals(orderPrintOption.WorkflowOptionToPrint) && x.WorkflowEvent.Equals(WorkflowPrintingOption.FufillmentSubmitPrintEvent));
                if (printingOption == null || !configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(printingOption.Label, out LabelTemplate labelTemplate))
                {
                    continue;
                }

                foreach (ResultingRecordData resultingData in recordDataPair.Value)
                {
                    var itemData = new List<InventoryItemPrintData>();
                    var inventoryNumberData = new List<InventoryNumberPrintData>();
                    var workflowPrintData = new WorkflowDrivenPrintData
                    {
                        TransactionData = CreateTransactionPrintData(orderModel),
                        SubmitResultData = new List<SubmitResultPrintData> { CreateSubmitResultPrintData(responseMessage, resultingData) },
                        InventoryItemData = itemData,
                        InventoryNumberData = inventoryNumberData,
                        PrintOption = printingOption,
                        Template = labelTemplate
                    };
                    if (printingOption.DataToPrint.Equals(WorkflowPrintingOption.ItemDataToPrint))
                    {
                        AddPickedItemPrintData(orderModel, printingOption.PrintItemInventoryNumbers, itemData, inventoryNumberData);
                        foreach (ItemPickingModel itemModel in orderModel.GetAllItemsToPick())
                        {
                            workflowPrintData.IsInventoryNumberControlled[itemModel.InventoryItem.Name] = itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem;
                        }
                    }
                    CreateWorkflowDrivenPrintEventData(workflowPrintData);
                }
            }
        }

        /// <summary>
        /// Queues packing slips on the company's packing slip label: one per fulfillment the server
        /// returned when slips are per fulfillment, else one per order. Each slip carries the order,
        /// its fulfillment records and the items picked for it.
        /// </summary>
        private void CreatePackingSlipPrintData(OrderSubmitResponseMessage responseMessage)
        {
            var pickingConfiguration = configurationService.CompanyConfiguration.PickingConfiguration;
            if (string.IsNullOrWhiteSpace(pickingConfiguration.PackingSlipLabel) ||
                !configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(pickingConfiguration.PackingSlipLabel, out LabelTemplate labelTemplate))
            {
                loggingService.LogEvent(GetType().Name, $"Packing slip label {pickingConfiguration.PackingSlipLabel} not found, no packing slip printed", BrisaRex.LoggingEnums.LogLevel.Error);
                return;
            }

            printJob = new PrintJob
            {
                Template = labelTemplate,
                Printer = string.IsNullOrWhiteSpace(ApplicationCommon.SelectedPrinter.Name) ? ApplicationCommon.SelectedPrinter.Address : ApplicationCommon.SelectedPrinter.Name,
                PrintTime = DateTime.Now.ToString(),
                PrintType = ApplicationCommon.PackingSlipPrinting,
                Workflow = ApplicationCommon.CurrentWorkflow
            };
            ApplicationCommon.CurrentPrintJobs.Add(printJob);

            foreach (var recordDataPair in responseMessage.ResultingRecordData)
            {
                OrderPickingModel orderModel = orderPickingModels.FirstOrDefault(x => x.OrderNumber.Equals(recordDataPair.Key));
                if (orderModel == null || recordDataPair.Value.Count == 0)
                {
                    continue;
                }
                var transactionData = new List<TransactionPrintData> { CreateTransactionPrintData(orderModel) };
                var itemData = new List<InventoryItemPrintData>();
                var inventoryNumberData = new List<InventoryNumberPrintData>();
                AddPickedItemPrintData(orderModel, true, itemData, inventoryNumberData);

                List<List<SubmitResultPrintData>> slips = new List<List<SubmitResultPrintData>>();
                if (pickingConfiguration.PackingSlipPerFulfillment && !pickingConfiguration.PackingSlipCombineFufillments)
                {
                    slips.AddRange(recordDataPair.Value.Select(x => new List<SubmitResultPrintData> { CreateSubmitResultPrintData(responseMessage, x) }));
                }
                else
                {
                    slips.Add(recordDataPair.Value.Select(x => CreateSubmitResultPrintData(responseMessage, x)).ToList());
                }

                foreach (List<SubmitResultPrintData> submitResults in slips)
                {
                    var data = new RequestPrintEventData
                    {
                        LabelTemplate = labelTemplate,
                        NumberOfCopies = 1,
                        TransactionData = transactionData,
                        SubmitResultData = submitResults,
                        InventoryItemData = itemData,
                        InventoryNumberData = inventoryNumberData,
                        AssociatedPrintJob = printJob
                    };
                    data.JobDataNumber = printJob.AddJobData(1, transactionData, null, itemData, inventoryNumberData, null, submitResults);
                    printJob.LabelsExpected++;
                    workflowDrivenPrintData.Add(data);
                }
            }
        }

        private TransactionPrintData CreateTransactionPrintData(OrderPickingModel orderModel)
        {
            var transactionPrintData = new TransactionPrintData
            {
                TransactionNumber = orderModel.OrderNumber,
                ToteNumber = orderModel.ToteNumber,
                Company = orderModel.Company,
                CustomFields = orderModel.OrderCustomFields
            };
            switch (orderModel.OrderType)
            {
                case PickableOrder.PickableOrderType.SalesOrder:
                    transactionPrintData.TransactionType = "Sales Order";
                    break;
                case PickableOrder.PickableOrderType.TransferOrder:
                    transactionPrintData.TransactionType = "Transfer Order";
                    break;
            }
            return transactionPrintData;
        }

        private static SubmitResultPrintData CreateSubmitResultPrintData(OrderSubmitResponseMessage responseMessage, ResultingRecordData resultingData)
        {
            var submitResultPrintData = new SubmitResultPrintData
            {
                RecordInternalID = resultingData.InternalID.ToString(),
                ReferenceNumber = resultingData.ReferenceNumber,
                SubmitType = "Item Fulfillment"
            };
            if (responseMessage.CustomFields.TryGetValue(resultingData.InternalID, out IEnumerable<CustomFieldData> customFields))
            {
                submitResultPrintData.CustomFields = customFields;
            }
            return submitResultPrintData;
        }

        /// <summary>
        /// Adds one item entry per picking operation of the order's picked lines that are not left
        /// out of workflow printing, and, when asked, one entry per lot or serial number picked.
        /// </summary>
        private void AddPickedItemPrintData(OrderPickingModel orderModel, bool includeInventoryNumbers, List<InventoryItemPrintData> itemData, List<InventoryNumberPrintData> inventoryNumberData)
        {
            foreach (ItemPickingModel itemModel in orderModel.GetAllItemsToPick().Where(x => x.Picked > 0 && !x.InventoryItem.IgnoreForWorkflowDrivenPrinting))
            {
                Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                foreach (PickOperationModel operationModel in itemModel.PickingOperations)
                {
                    itemData.Add(new InventoryItemPrintData
                    {
                        OrderNumber = itemModel.PickableOrderNumber,
                        BinName = operationModel.Bin,
                        Name = itemModel.InventoryItem.Name,
                        Description = itemModel.InventoryItem.Description,
                        UPC = itemModel.InventoryItem.UPC,
                        UnitOfMeasure = operationModel.PickedUnitOfMeasure,
                        InventoryStatus = operationModel.StatusName,
                        Quantity = operationModel.Quantity,
                        CustomFields = itemModel.InventoryItem.CustomFields
                    });

                    if (!includeInventoryNumbers || !(itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem))
                    {
                        continue;
                    }
                    string number = itemModel.InventoryItem.IsLotItem ? operationModel.LotNumber : operationModel.SerialNumber;
                    InventoryNumber inventoryNumber = itemLocation?.GetBinsForItem(itemModel.InventoryItem.InternalID)
                        .Where(x => x.BinData.ContainsKey(itemModel.InventoryItem.InternalID))
                        .SelectMany(x => x.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers)
                        .FirstOrDefault(x => x.Name.Equals(number));
                    inventoryNumberData.Add(new InventoryNumberPrintData
                    {
                        ItemName = itemModel.InventoryItem.Name,
                        BinName = operationModel.Bin,
                        UnitOfMeasure = operationModel.UnitOfMeasureName,
                        InventoryStatus = operationModel.StatusName,
                        Number = number,
                        Quantity = operationModel.Quantity,
                        ExpirationDate = inventoryNumber?.ExpirationDate.ToShortDateString(),
                        ReceiptDate = inventoryNumber?.ReceiptDate.ToShortDateString(),
                        CustomFields = inventoryNumber?.CustomFields
                    });
                }
            }
        }
        #endregion
    }
}
