/*
 * Turns a manufacture order into picking state. The constructor copies the order's id, number and
 * custom fields, then creates one ManufactureItemPickingModel per assembly item, in order. Callers
 * read the lines through ItemPickingModels or through a copied list from GetAllItemsToPick.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;
using static BrisaRex.DataObjects.ManufactureOrder;


namespace MisaVio.Models
{
    public class ManufacturePickingModel
    {
        public ManufacturePickingModel(ManufactureOrder order)
        {
            this.InternalID = order.InternalId;
            this.OrderNumber = order.OrderNumber;
            this.OrderCustomFields = order.CustomFields;

            itemPickingModels = new List<ManufactureItemPickingModel>();
            foreach (var item in order.AssemblyItems)
            {
                itemPickingModels.Add(new ManufactureItemPickingModel(order.OrderNumber, item));
            }
        }

        /// <summary>
        /// Returns a new list on each call, so adding or removing entries leaves the model's own
        /// list alone; the item models inside are still the same objects.
        /// </summary>
        public IEnumerable<ManufactureItemPickingModel> GetAllItemsToPick()
        {
            var items = new List<ManufactureItemPickingModel>();
            foreach (var item in itemPickingModels)
            {
                items.Add(item);
            }
            return items;
        }

        public int InternalID { get; private set; }
        public string OrderNumber { get; private set; }
        public ManufacturingOrderType OrderType { get; private set; }
        public string ToteNumber { get; private set; }
        public string Company { get; private set; }
        public Dictionary<string, string> SalesSystemExtraData { get; private set; }
        public IEnumerable<ManufactureItemPickingModel> ItemPickingModels { get { return itemPickingModels; } }
        public IEnumerable<CustomFieldData> OrderCustomFields { get; private set; }

        private readonly List<ManufactureItemPickingModel> itemPickingModels;
    }
}
