/*
 * Shows one transaction's header fields and line items, and sends selected or all items to batch
 * label printing. Initialize reads the navigation parameters, fills the header properties and
 * builds one item view model per transaction item, choosing the item kind from the transaction
 * type. PerformOperation stores the chosen items in itemsToPrint and then navigates to the batch
 * label print page. When that page navigates back with a template and a label count, OnNavigatedTo
 * builds one shared print job and one print request per stored item. The print branch therefore
 * depends on PerformOperation having filled itemsToPrint first; with an empty list the job expects
 * zero labels and no requests are added.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// The view model for the TransactionDetailPage XAML page.
    /// </summary>
    public class TransactionDetailPageViewModel : ViewModelBase, IInitialize
    {
        #region Constructor
        /// <summary>
        /// The list and the collection are created here so that PerformOperation and Initialize can
        /// clear them or add to them without null checks.
        /// </summary>
        public TransactionDetailPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IConfigurationService configurationService, IDialogService dialogService, IPageDialogService pageDialogService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService)
        {
            itemsToPrint = new List<TransactionItemCollectionViewModel>();
            TransactionItems = new ObservableCollection<TransactionItemCollectionViewModel>();
            PerformOperationCommand = new DelegateCommand(PerformOperation);
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Set in Initialize and read again in OnNavigatedTo, where it picks the transaction type
        /// text and decides whether inventory number data is built.
        /// </summary>
        private TransactionLookupCollectionViewModel.TransactionType transactionType;
        /// <summary>
        /// All three custom field sets come from navigation parameters and stay null when their key
        /// is absent. OnNavigatedTo checks the item and inventory number sets for null, but assigns
        /// this transaction set to the print data as it is.
        /// </summary>
        private IEnumerable<CustomFieldData> transactionCustomFieldData;
        private IEnumerable<CustomFieldData> itemCustomFieldData;
        private IEnumerable<CustomFieldData> inventoryNumberCustomFieldData;
        /// <summary>
        /// Filled by PerformOperation before navigating away and read when the page is navigated
        /// back to. For example, three items printed with two labels each give LabelsExpected = 2 ×
        /// 3 = 6.
        /// </summary>
        private List<TransactionItemCollectionViewModel> itemsToPrint;
        #endregion

        #region Properties
        /// <summary>
        /// These setters raise no change notification, so Initialize raises PropertyChanged by name
        /// for each property after filling them.
        /// </summary>
        public string TransactionNumber { get; private set; }
        public string Company { get; private set; }
        public string CompanyTypeText { get; private set; }
        /// <summary>
        /// True only when Company holds non-whitespace text, so null, empty and blank values all
        /// hide the company row.
        /// </summary>
        public bool ShowCompany
        {
            get
            {
                return string.IsNullOrWhiteSpace(Company) ? false : true;
            }
        }
        public string LocationName { get; private set; }
        public string CreationDate { get; private set; }
        public string Status { get; private set; }
        public bool ShowStatus
        {
            get
            {
                return string.IsNullOrWhiteSpace(Status) ? false : true;    
            }
        }    
        public string ToteNumber { get; private set; }
        public bool ShowToteNumber
        {
            get
            {
                return string.IsNullOrWhiteSpace(ToteNumber) ? false : true;
            }
        }
        /// <summary>
        /// Set only in Initialize: false for sales and purchase orders, true for fulfillments and
        /// receipts, and left false for any other type.
        /// </summary>
        public bool ShowRelatedTransaction { get; private set; }
        public string RelatedTransaction { get; private set; }
        public ObservableCollection<TransactionItemCollectionViewModel> TransactionItems { get; private set; }
        public DelegateCommand PerformOperationCommand { get; private set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Offers the two print choices. Cancelling or dismissing the sheet returns a value that is
        /// not in the list, so nothing changes.
        /// </summary>
        private async void PerformOperation()
        {
            List<string> actions = new List<string>();
            actions.Add("Print Selected");
            actions.Add("Print All");
            string operation = await ShowActionSheetDialog("Operations", "Cancel", null, actions.ToArray());
            if (actions.Contains(operation))
            {
                // The list is cleared so that items from an earlier choice do not carry into this
                // batch.
                itemsToPrint.Clear();
                switch (operation)
                {
                    case "Print Selected":
                        // Navigation to the print page is blocked unless at least one item is
                        // selected, so the batch is never empty on this path.
                        if (!TransactionItems.Any(x => x.Selected))
                        {
                            await ShowAlertDialog("No Item Selected", "At least one item must be selected to perform a batch print.", "OK");
                            return;
                        }
                        foreach (TransactionItemCollectionViewModel item in TransactionItems)
                        {
                            if (item.Selected)
                            {
                                itemsToPrint.Add(item);
                            }
                        };
                        // No parameters are passed; the template and label count come back through
                        // OnNavigatedTo when the print page returns.
                        await NavigateToNewPage("BatchLabelPrintPage", null);
                        break;
                    case "Print All":
                        // The list is replaced with a copy, so later changes to TransactionItems
                        // do not alter the batch.
                        itemsToPrint = new List<TransactionItemCollectionViewModel>(TransactionItems);
                        await NavigateToNewPage("BatchLabelPrintPage", null);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Navigation Methods
        /// <summary>
        /// Initialization behavior for the page.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // When a key is missing, TryGetValue leaves the out value at its default, so the
            // matching field stays null.
            parameters.TryGetValue("TransactionCustomFields", out transactionCustomFieldData);
            parameters.TryGetValue("ItemCustomFields", out itemCustomFieldData);
            parameters.TryGetValue("InventoryNumberCustomFields", out inventoryNumberCustomFieldData);
            // Every branch of the switch below assigns this variable, and it is only used while
            // building items inside that block.
            TransactionItemCollectionViewModel.TransactionItemType transactionItemType;
            if (parameters.TryGetValue("ToteNumber", out string toteNumber))
            {
                ToteNumber = toteNumber;
            }
            // Without TransactionDetails the header stays empty and no items are added, but the
            // notifications at the end still run.
            if (parameters.TryGetValue("TransactionDetails", out TransactionLookupCollectionViewModel transactionLookup))
            {
                transactionType = transactionLookup.LookupType;
                TransactionNumber = transactionLookup.TransactionNumber;
                Company = transactionLookup.Company;
                LocationName = transactionLookup.Location;
                CreationDate = transactionLookup.TransactionDate;
                Status = transactionLookup.Status;
                RelatedTransaction = transactionLookup.RelatedTransaction;
                // Picks the item kind and the label for the company field; fulfillments and
                // receipts leave CompanyTypeText null.
                switch (transactionLookup.LookupType)
                {
                    case TransactionLookupCollectionViewModel.TransactionType.SalesOrder:
                        ShowRelatedTransaction = false;
                        transactionItemType = TransactionItemCollectionViewModel.TransactionItemType.PickableOrderItem;
                        CompanyTypeText = "Customer";
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.PurchaseOrder:
                        ShowRelatedTransaction = false;
                        transactionItemType = TransactionItemCollectionViewModel.TransactionItemType.ReceivableOrderItem;
                        CompanyTypeText = "Vendor";
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.Fulfillment:
                        ShowRelatedTransaction = true;
                        transactionItemType = TransactionItemCollectionViewModel.TransactionItemType.ResultingTransactionItem;
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.Receipt:
                        ShowRelatedTransaction = true;
                        transactionItemType = TransactionItemCollectionViewModel.TransactionItemType.ResultingTransactionItem;
                        break;
                    default:
                        transactionItemType = TransactionItemCollectionViewModel.TransactionItemType.Other;
                        break;
                }
                // Items are loaded only when TransactionDetails was also passed, because the item
                // kind depends on the transaction type.
                if (parameters.TryGetValue("TransactionItems", out List<TransactionItem> transactionItems))
                {
                    foreach (TransactionItem t in transactionItems)
                    {
                        TransactionItemCollectionViewModel transactionItemViewModel = new TransactionItemCollectionViewModel { ItemData = t, ItemName = t.InventoryItem.Name, ItemType = transactionItemType, Location = t.LocationName, ItemUnitOfMeasure = t.UnitOfMeasure };
                        // Order items show progress. For example, ordered 10 with 4 submitted
                        // gives Quantity 4, QuantityOrdered 10 and QuantityRemaining 6.
                        if (transactionItemType == TransactionItemCollectionViewModel.TransactionItemType.PickableOrderItem || transactionItemType == TransactionItemCollectionViewModel.TransactionItemType.ReceivableOrderItem)
                        {
                            transactionItemViewModel.Quantity = t.SubmittedQuantity;
                            transactionItemViewModel.QuantityOrdered = t.Quantity;
                            transactionItemViewModel.QuantityRemaining = t.Quantity - t.SubmittedQuantity;
                        }
                        else if (transactionItemType == TransactionItemCollectionViewModel.TransactionItemType.ResultingTransactionItem)
                        {
                            transactionItemViewModel.Quantity = t.Quantity;
                            transactionItemViewModel.BinName = t.BinName;
                            transactionItemViewModel.InventoryNumber = t.InventoryNumber;
                            transactionItemViewModel.Status = t.InventoryStatus;
                        }
                        TransactionItems.Add(transactionItemViewModel);
                    }
                }
            }
            // Raised for every header property, including the computed Show flags, because none of
            // them notify on their own.
            RaisePropertyChanged("TransactionNumber");
            RaisePropertyChanged("Company");
            RaisePropertyChanged("CompanyTypeText");
            RaisePropertyChanged("ShowCompany");
            RaisePropertyChanged("LocationName");
            RaisePropertyChanged("CreationDate");
            RaisePropertyChanged("Status");
            RaisePropertyChanged("ShowStatus");
            RaisePropertyChanged("ToteNumber");
            RaisePropertyChanged("ShowToteNumber");
            RaisePropertyChanged("ShowRelatedTransaction");
            RaisePropertyChanged("RelatedTransaction");
        }

        /// <summary>
        /// Event that occurs when the page is navigated to.
        /// </summary>
        /// <param name="parameters">Parameters passed to the page using the INavigation service.</param>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            // The inherited ignoreNavigatedTo flag skips exactly one call and then resets, so the
            // next navigation is handled normally.
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }
            base.OnNavigatedTo(parameters);
            // The print branch runs only when both the template and the label count were passed
            // back together.
            if (parameters.TryGetValue("SelectedLabelTemplate", out LabelTemplate template) && parameters.TryGetValue("NumberOfLabels", out int labelsToPrint))
            {
                string value;
                // AppCenter - Add Template & Custom Field Info
                Dictionary<string, string> templateDictionary;
                templateDictionary = new Dictionary<string, string>();
                // Each template tag becomes a comma-separated string of its values, or the tag
                // name itself when it has none. For example, values A and B build "A, B, ", and
                // the Substring removes the last two characters to give "A, B".
                foreach (KeyValuePair<string, List<string>> templateTag in template.GetTemplateTags(template.Label, configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields))
                {
                    value = "";
                    if (templateTag.Value.Count > 0)
                    {
                        foreach (string s in templateTag.Value)
                        {
                            value += s + ", ";
                        }
                        value = value.Substring(0, value.Length - 2);
                    }
                    else
                    {
                        value = templateTag.Key;
                    }
                    templateDictionary.Add(templateTag.Key, value);
                }
                // These two keys are added after the tags; Dictionary.Add throws if a tag already
                // used either key.
                templateDictionary.Add("Workflow", "Lookup");
                templateDictionary.Add("PrintTrigger", "Batch");
                ApplicationCommon.LogAppCenterEvent("PrintedLabelTemplateTags", templateDictionary);
                // The inherited printJob field gets one new job for the whole batch, expecting the
                // per-item label count times the number of items.
                printJob = new PrintJob();
                printJob.Template = template;
                printJob.LabelsExpected = labelsToPrint * itemsToPrint.Count;
                printJob.PrintType = "Batch";
                // The printer is recorded by name and falls back to its address when the name is
                // blank.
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
                // The job is registered in the shared CurrentPrintJobs list before its per-item
                // data is attached below.
                ApplicationCommon.CurrentPrintJobs.Add(printJob);
                // Transaction Data
                TransactionPrintData transactionPrintData = new TransactionPrintData();
                transactionPrintData.TransactionNumber = TransactionNumber;
                transactionPrintData.ToteNumber = ToteNumber;
                transactionPrintData.Company = Company;
                transactionPrintData.CreationDate = CreationDate;
                // Transaction types with no case here leave TransactionType unset.
                switch (transactionType)
                {
                    case TransactionLookupCollectionViewModel.TransactionType.SalesOrder:
                        transactionPrintData.TransactionType = "Sales Order";
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.PurchaseOrder:
                        transactionPrintData.TransactionType = "Transfer Order";
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.Fulfillment:
                        transactionPrintData.TransactionType = "Fulfillment";
                        break;
                    case TransactionLookupCollectionViewModel.TransactionType.Receipt:
                        transactionPrintData.TransactionType = "Receipt";
                        break;
                }
                transactionPrintData.CustomFields = transactionCustomFieldData;
                List<InventoryItemPrintData> inventoryItemPrintDataList = new List<InventoryItemPrintData>();
                List<InventoryNumberPrintData> inventoryNumberPrintDataList = new List<InventoryNumberPrintData>();
                // Each item produces its own print request, and every request shares the same
                // transactionPrintData instance.
                foreach (TransactionItemCollectionViewModel transactionItemViewModel in itemsToPrint)
                {
                    // Both lists are reused and cleared for each item; each request receives new
                    // List copies, so clearing does not empty the lists already stored in earlier
                    // requests.
                    inventoryItemPrintDataList.Clear();
                    inventoryNumberPrintDataList.Clear();
                    // Inventory Item Data
                    InventoryItemPrintData inventoryItemPrintData = new InventoryItemPrintData();
                    inventoryItemPrintData.OrderNumber = TransactionNumber;
                    inventoryItemPrintData.BinName = transactionItemViewModel.BinName;
                    inventoryItemPrintData.Name = transactionItemViewModel.ItemName;
                    inventoryItemPrintData.Description = transactionItemViewModel.ItemData.InventoryItem.Description;
                    inventoryItemPrintData.UPC = transactionItemViewModel.ItemData.InventoryItem.UPC;
                    inventoryItemPrintData.UnitOfMeasure = transactionItemViewModel.ItemUnitOfMeasure;
                    inventoryItemPrintData.InventoryStatus = transactionItemViewModel.StatusName;
                    inventoryItemPrintData.Quantity = transactionItemViewModel.Quantity;
                    inventoryItemPrintData.RemainingQuantity = transactionItemViewModel.QuantityRemaining;
                    inventoryItemPrintData.OrderedQuantity = transactionItemViewModel.QuantityOrdered;
                    if (itemCustomFieldData != null && itemCustomFieldData.Any())
                    {
                        // Keeps only the custom field entries whose InternalID matches this item's
                        // inventory item.
                        inventoryItemPrintData.CustomFields = itemCustomFieldData.Where(x => x.InternalID == transactionItemViewModel.ItemData.InventoryItem.InternalID);
                    }
                    inventoryItemPrintDataList.Add(inventoryItemPrintData);
                    // Inventory Number Data (Only present on Fulfillments and Receipts)
                    if (transactionType == TransactionLookupCollectionViewModel.TransactionType.Fulfillment || transactionType == TransactionLookupCollectionViewModel.TransactionType.Receipt)
                    {
                        if (transactionItemViewModel.ItemData.InventoryItem.IsLotItem || transactionItemViewModel.ItemData.InventoryItem.IsSerialItem)
                        {
                            InventoryNumberPrintData inventoryNumberPrintData = new InventoryNumberPrintData();
                            inventoryNumberPrintData.ItemName = transactionItemViewModel.ItemName;
                            inventoryNumberPrintData.BinName = transactionItemViewModel.BinName;
                            inventoryNumberPrintData.UnitOfMeasure = transactionItemViewModel.ItemUnitOfMeasure?.UnitName;
                            inventoryNumberPrintData.InventoryStatus = transactionItemViewModel.StatusName;
                            inventoryNumberPrintData.Number = transactionItemViewModel.InventoryNumber.Name;
                            inventoryNumberPrintData.Quantity = transactionItemViewModel.Quantity;
                            // A default DateTime is treated as unset, so the date field is left
                            // empty rather than printed as the minimum date.
                            if (transactionItemViewModel.InventoryNumber.ExpirationDate != default)
                            {
                                inventoryNumberPrintData.ExpirationDate = transactionItemViewModel.InventoryNumber.ExpirationDate.ToShortDateString();
                            }
                            if (transactionItemViewModel.InventoryNumber.ReceiptDate != default)
                            {
                                inventoryNumberPrintData.ReceiptDate = transactionItemViewModel.InventoryNumber.ReceiptDate.ToShortDateString();
                            }
                            if (inventoryNumberCustomFieldData != null && inventoryNumberCustomFieldData.Any())
                            {
                                inventoryNumberPrintData.CustomFields = inventoryNumberCustomFieldData.Where(x => x.InternalID == transactionItemViewModel.InventoryNumber.InternalID);
                            }
                            inventoryNumberPrintDataList.Add(inventoryNumberPrintData);
                        }
                    }
                    RequestPrintEventData requestPrintEventData = new RequestPrintEventData();
                    requestPrintEventData.LabelTemplate = template;
                    requestPrintEventData.NumberOfCopies = labelsToPrint;
                    if (transactionPrintData != null)
                    {
                        requestPrintEventData.TransactionData = new List<TransactionPrintData>() { transactionPrintData };
                    }
                    if (inventoryItemPrintData != null)
                    {
                        requestPrintEventData.InventoryItemData = new List<InventoryItemPrintData>(inventoryItemPrintDataList);
                    }
                    if (inventoryItemPrintDataList != null)
                    {
                        requestPrintEventData.InventoryNumberData = new List<InventoryNumberPrintData>(inventoryNumberPrintDataList);
                    }
                    // Records this item's data on the shared job, and stores the returned value as
                    // JobDataNumber to link the request to that entry.
                    requestPrintEventData.JobDataNumber = printJob.AddJobData(labelsToPrint, requestPrintEventData.TransactionData, null, inventoryItemPrintDataList, inventoryNumberPrintDataList);
                    requestPrintEventData.AssociatedPrintJob = printJob;
                    // Requests collect in the inherited workflowDrivenPrintData collection, which
                    // the workflow-driven print methods work from.
                    workflowDrivenPrintData.Add(requestPrintEventData);
                };
                // Any request sets the workflow flags and awaits
                // GetUserDataForWorkflowDrivenPrint; printing starts here only when that call
                // returns false.
                if (workflowDrivenPrintData.Count > 0)
                {
                    navigateToRootPage = false;
                    processingWorkflowDrivenPrintData = true;
                    if (!await GetUserDataForWorkflowDrivenPrint())
                    {
                        ExecuteWorkflowDrivenPrint();
                    }
                }
            }
            // Handled apart from the print branch: any navigation that carries an ExecutePrint
            // key, whatever its value, starts the workflow-driven print.
            if (parameters.ContainsKey("ExecutePrint"))
            {
                ExecuteWorkflowDrivenPrint();
            }
        }
        #endregion

    }
}
