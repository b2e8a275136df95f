/*
 * Describes an inventory number assigned to a line ahead of time: its id, name, quantity,
 * expiration and receipt dates, and inventory status.
 */
using System;

namespace BrisaRex.DataObjects
{
    public class PreAssignedInventoryNumber
    {
        public PreAssignedInventoryNumber()
        {
            this.Name = "";
        }

        public int InternalID { get; set; }

        public string Name { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// If no date is set, this and ReceiptDate keep DateTime.MinValue.
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        public DateTime ReceiptDate { get; set; }

        public InventoryStatus InventoryStatus { get; set; }
    }
}
