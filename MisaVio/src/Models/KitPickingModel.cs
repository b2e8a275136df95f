/*
 * Holds the picking state of one kit order line. The constructor makes one ItemPickingModel per
 * kit component, each given the kit quantity, and maps each model to the number of that component
 * one kit needs. Remaining starts equal to the kit quantity and Picked at 0.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class KitPickingModel
    {
        /// <summary>
        /// orderItem.KitItem must be set; it is read without a null check.
        /// </summary>
        public KitPickingModel(string orderNumber, string tote, PickableOrderItem orderItem)
        {
            KitInternalID = orderItem.KitItem.InternalID;
            KitName = orderItem.KitItem.KitName;
            PickableOrderNumber = orderNumber;
            LineNumber = orderItem.LineNumber;
            LocationID = orderItem.LocationInternalId;
            QuantityOrdered = orderItem.KitItem.KitQuantity;
            Remaining = QuantityOrdered;
            ItemPickingModels = new List<ItemPickingModel>();
            RequiredComponentQuantities = new Dictionary<ItemPickingModel, double>();

            // The list and the dictionary get the same model instances in component order, so a
            // model from ItemPickingModels can be used as a key in RequiredComponentQuantities.
            foreach (KitComponent component in orderItem.KitItem.Components)
            {
                ItemPickingModel model = new ItemPickingModel(orderNumber, tote, QuantityOrdered, component);
                ItemPickingModels.Add(model);
                RequiredComponentQuantities.Add(model, component.NumberOfItemsRequired);
            }
        }

        public int KitInternalID { get; private set; }

        public string KitName { get; private set; }

        public string PickableOrderNumber { get; private set; }

        public int LineNumber { get; private set; }

        public int LocationID { get; private set; }

        public double QuantityOrdered { get; private set; }

        public double Picked { get; set; }

        public double Remaining { get; set; }

        public List<ItemPickingModel> ItemPickingModels { get; private set; }

        /// <summary>
        /// Value is the component's NumberOfItemsRequired for one kit.
        /// </summary>
        public Dictionary<ItemPickingModel, double> RequiredComponentQuantities { get; private set; }
    }
}
