/*
 * Defines a printing option tied to a workflow event: its name, event, what data to print, label,
 * the order types it applies to, and whether to print item inventory numbers. The constants are
 * the text values that WorkflowEvent, DataToPrint and OrderTypes are compared against.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class WorkflowPrintingOption
    {
        #region Data To Print string values

        /// <summary>
        /// Values for DataToPrint.
        /// </summary>
        public const string OrderDataToPrint = "Order Data";
        public const string ItemDataToPrint = "Item Data";

        #endregion

        #region Workflow Event values

        /// <summary>
        /// Values for WorkflowEvent; they are compared as exact strings, so the text must match
        /// exactly.
        /// </summary>
        public const string FufillmentSubmitPrintEvent = "Fulfillment Submit";
        public const string ItemReceiptPrintEvent = "Item Receipt";
        public const string ReceiptSubmitPrintEvent = "Receipt Submit";
        public const string LicensePlateNumberAssignmentEvent = "License Plate Number Assignment";

        public const string WOIssueSubmitPrintEvent = "Work Order Issue Submit";
        public const string WOCompletionSubmitPrintEvent = "Work Order Completion Submit";

        #endregion

        #region Order Types

        /// <summary>
        /// SalesOrder, PurchaseOrder, TransferOrder and ReturnAuthorization spell the same as the
        /// matching enum members, so calling ToString on those enum values gives these strings.
        /// </summary>
        public const string SalesOrderType = "SalesOrder";
        public const string PurchaseOrderType = "PurchaseOrder";
        public const string TransferOrderType = "TransferOrder";
        public const string ReturnAuthorizationType = "ReturnAuthorization";

        public const string WorkOrderWIPType = "WorkOrderWIP";
        #endregion

        public WorkflowPrintingOption()
        {
            // Starts empty; the shown code does not say how an empty list is handled.
            this.OrderTypes = new List<string>();
        }

        public string OptionName { get; set; }

        public string WorkflowEvent { get; set; }

        public string DataToPrint { get; set; }

        public string Label { get; set; }

        public List<string> OrderTypes { get; set; }

        public bool PrintItemInventoryNumbers { get; set; }
    }
}
