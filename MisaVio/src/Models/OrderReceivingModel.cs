/*
 * Turns a receivable order into receiving state. The constructor copies the order's id, number,
 * type, location and custom fields, and stores the vendor as OrderSource. It then creates one
 * ItemReceivingModel per order item, passing each the order number and type, and exposes that list
 * as an enumerable.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using MisaVio.Common;

namespace MisaVio.Models
{
    public class OrderReceivingModel
    {
        private List<ItemReceivingModel> itemReceivingModels;
        public OrderReceivingModel(ReceivableOrder order)
        {
            itemReceivingModels = new List<ItemReceivingModel>();
            this.InternalID = order.InternalId;
            this.OrderNumber = order.OrderNumber;
            this.OrderType = order.OrderType;
            // OrderSource holds the vendor name, not a separate source field.
            this.OrderSource = order.Vendor;
            this.LocationID = order.LocationInternalId;
            this.OrderCustomFields = order.CustomFields;

            foreach (var item in order.OrderItems)
            {
                itemReceivingModels.Add(new ItemReceivingModel(this.OrderNumber, this.OrderType, item));
            }

        }

        public int InternalID { get; private set; }
        public string OrderNumber { get; private set; }
        public ReceivableOrder.ReceivableOrderType OrderType { get; private set; }
        public string OrderSource { get; private set; }
        public IEnumerable<ItemReceivingModel> ItemReceivingModels { get { return itemReceivingModels; } }
        public int LocationID { get; private set; }
        public IEnumerable<CustomFieldData> OrderCustomFields { get; private set; }
    }
}
