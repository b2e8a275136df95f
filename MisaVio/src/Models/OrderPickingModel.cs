/*
 * Turns a pickable order, and the tote it is picked into, into picking state. The constructor
 * copies the order's header values and then sorts each order item: items without a kit become
 * ItemPickingModels and kit items become KitPickingModels, all given the same tote.
 * GetAllItemsToPick flattens both kinds into one list for picking.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class OrderPickingModel
    {
        public OrderPickingModel(PickableOrder order, string tote)
        {
            this.InternalID = order.InternalId;
            this.OrderNumber = order.OrderNumber;
            this.OrderType = order.OrderType;
            this.ToteNumber = tote;
            this.Company = order.Company;
            this.LocationID = order.LocationInternalId;
            this.LocationName = order.Location;
            this.SalesSystemExtraData = order.SalesSystemExtraData;
            this.OrderCustomFields = order.CustomFields;
            this.WaveIterations = order.WaveIterations;

            itemPickingModels = new List<ItemPickingModel>();
            kitPickingModels = new List<KitPickingModel>();
            foreach(var item in order.Items)
            {
                // A null KitItem marks a plain line; any other line goes to KitPickingModel, which
                // exposes its own item models.
                if(item.KitItem == null)
                {
                    itemPickingModels.Add(new ItemPickingModel(order.OrderNumber, tote, item));
                }
                else
                {
                    kitPickingModels.Add(new KitPickingModel(this.OrderNumber, tote, item));
                }
                
            }
        }

        /// <summary>
        /// Builds a fresh list with the plain items first, in order, then each kit's items in kit
        /// order. With two plain lines and one kit of three parts, the result holds five entries,
        /// with the kit parts last.
        /// </summary>
        public IEnumerable<ItemPickingModel> GetAllItemsToPick()
        {
            var items = new List<ItemPickingModel>();
            foreach(var item in itemPickingModels)
            {
                items.Add(item);
            }

            foreach(var kit in kitPickingModels)
            {
                foreach(var kitItem in kit.ItemPickingModels)
                {
                    items.Add(kitItem);
                }
            }

            return items;
        }

        public int InternalID { get; private set; }
        public string OrderNumber { get; private set; }
        public PickableOrder.PickableOrderType OrderType { get; private set; }
        public string ToteNumber { get; private set; }
        public string Company { get; private set; }
        public int LocationID { get; private set; }
        public string LocationName { get; private set; }
        public Dictionary<string, string> SalesSystemExtraData { get; private set; }
        public IEnumerable<ItemPickingModel> ItemPickingModels { get { return itemPickingModels; } }
        public IEnumerable<KitPickingModel> KitPickingModels { get { return kitPickingModels; } }
        public IEnumerable<CustomFieldData> OrderCustomFields { get; private set; }
        /// <summary>
        /// The only property with a public setter, so it can be replaced after construction.
        /// </summary>
        public IEnumerable<int> WaveIterations { get; set; }

        private readonly List<ItemPickingModel> itemPickingModels;
        private readonly List<KitPickingModel> kitPickingModels;
    }
}
