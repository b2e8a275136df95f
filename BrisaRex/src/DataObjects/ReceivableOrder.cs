/*
 * Describes an order that can be received: its location, ids, order number, type, vendor, custom
 * fields, and the lines to receive.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ReceivableOrder
    {
        /// <summary>
        /// None is the first member, so a new order's OrderType is None until a caller sets it.
        /// </summary>
        public enum ReceivableOrderType { None, PurchaseOrder, TransferOrder, ReturnAuthorization };

        public ReceivableOrder()
        {
            // Location, order number and vendor start as empty strings, and both lists start
            // empty.
            this.Location = "";
            this.OrderNumber = "";
            this.Vendor = "";
            this.OrderItems = new List<ReceivableOrderItem>();
            this.CustomFields = new List<CustomFieldData>();
        }

        public string Location { get; set; }

        /// <summary>
        /// Numeric id of the location, held beside the Location display string.
        /// </summary>
        public int LocationInternalId { get; set; }

        public int InternalId { get; set; }

        public string OrderNumber { get; set; }

        public ReceivableOrderType OrderType { get; set; }

        public string Vendor { get; set; }

        public List<CustomFieldData> CustomFields { get; set; }

        public List<ReceivableOrderItem> OrderItems { get; set; }
    }
}
