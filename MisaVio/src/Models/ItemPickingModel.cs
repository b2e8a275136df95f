/*
 * Tracks how much of one order line or one kit component still needs picking. One constructor
 * builds it from an order item; the other builds it from a kit component multiplied by the kit
 * quantity. Both look up the item's base unit and set Remaining. They pass the quantity through
 * ApplicationCommon.CalculateUOMQty only for serial items that have a line or sale unit. Picked,
 * Remaining, PickingOperations and the per-number counts in PreAssignedInventoryNumbers have
 * public setters or mutable contents for later updates.
 */
using MisaVio.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BrisaRex.DataObjects;
using System.Linq;

namespace MisaVio.Models
{
    public class ItemPickingModel
    {
        /// <summary>
        /// Defaults to true; neither constructor changes it.
        /// </summary>
        public bool CanPick { get; set; } = true;

        public ItemPickingModel(string orderNumber, string tote, PickableOrderItem orderItem)
        {
            PickingOperations = new ObservableCollection<PickOperationModel>();
            PickableOrderNumber = orderNumber;
            LineNumber = orderItem.LineNumber;
            Tote = tote;
            LocationID = orderItem.LocationInternalId;
            InventoryItem = orderItem.InventoryItem;
            QuantityToPick = orderItem.QuantityToPick;
            this.PreAssignedInventoryNumbers = new Dictionary<PreAssignedInventoryNumber, double>();
            Picked = 0;
            KitItem = false;
            
            // BaseUnitOfMeasure stays null when the item lists no units or none is flagged as
            // base.
            if(InventoryItem.AvailableUnitOfMeasures != null && InventoryItem.AvailableUnitOfMeasures.Count > 0)
            {
                BaseUnitOfMeasure = InventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);
            }

            // Each pre-assigned number starts with a count of 0. Dictionary.Add throws
            // ArgumentException if the order item lists the same number twice.
            if(orderItem.PreAssignedInventoryNumbers != null)
            {
                foreach (var item in orderItem.PreAssignedInventoryNumbers)
                {
                    this.PreAssignedInventoryNumbers.Add(item, 0);
                }
            }
            
            // Only serial items with a line unit pass QuantityToPick, the base unit and the line
            // unit through CalculateUOMQty. Every other case takes the order quantity as is.
            // QuantityToPick itself is never converted, so for such lines Remaining and
            // QuantityToPick can differ.
            if(this.InventoryItem.IsSerialItem)
            {
                if(orderItem.UnitOfMeasure != null)
                {
                    this.Remaining = ApplicationCommon.CalculateUOMQty(this.QuantityToPick, this.BaseUnitOfMeasure, orderItem.UnitOfMeasure);
                }
                else
                {
                    this.Remaining = orderItem.QuantityToPick;
                }
            }
            else
                this.Remaining = orderItem.QuantityToPick;

            // The order item's unit, possibly null; the list row appends its name to the quantity
            // texts.
            this.LineItemUnitOfMeasure = orderItem.UnitOfMeasure;
        }

        /// <summary>
        /// QuantityToPick is the component's per-kit count times kitQuantity; e.g. 3 per kit for 2
        /// kits gives 6. There are no pre-assigned numbers here, so that dictionary stays empty.
        /// </summary>
        public ItemPickingModel(string orderNumber, string tote, double kitQuantity, KitComponent component)
        {
            PickingOperations = new ObservableCollection<PickOperationModel>();
            PickableOrderNumber = orderNumber;
            LineNumber = component.LineNumber;
            Tote = tote;
            LocationID = component.LocationInternalId;
            InventoryItem = component.Item;
            QuantityToPick = (component.NumberOfItemsRequired * kitQuantity);
            KitItem = true;
            PreAssignedInventoryNumbers = new Dictionary<PreAssignedInventoryNumber, double>();

            if (InventoryItem.AvailableUnitOfMeasures != null && InventoryItem.AvailableUnitOfMeasures.Count > 0)
            {
                BaseUnitOfMeasure = InventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);
            }

            // Serial components convert through the item's sale unit rather than an order line
            // unit.
            if (component.Item.IsSerialItem)
            {
                if (component.Item.SaleUnitOfMeasure != null)
                {
                    this.Remaining = ApplicationCommon.CalculateUOMQty(this.QuantityToPick, this.BaseUnitOfMeasure, component.Item.SaleUnitOfMeasure);
                }
                else
                    this.Remaining = this.QuantityToPick;
            }
            else
                this.Remaining = this.QuantityToPick;
            
            // Kit components report the base unit as their line unit, which is null if no unit is
            // flagged as base.
            this.LineItemUnitOfMeasure = BaseUnitOfMeasure;
        }

        /// <summary>
        /// This and the other private-set properties are assigned only by the constructors.
        /// </summary>
        public string PickableOrderNumber { get; private set; }

        public int LineNumber { get; private set; }

        public bool KitItem { get; private set; }

        public string Tote { get; private set; }

        public int LocationID { get; private set; }

        public InventoryItem InventoryItem { get; private set; }

        public double QuantityToPick { get; private set; }


        public double Picked { get; set; }

        public double Remaining { get; set; }

        public ObservableCollection<PickOperationModel> PickingOperations { get; set; }

        public UnitOfMeasure LineItemUnitOfMeasure { get; set; }
        public UnitOfMeasure BaseUnitOfMeasure { get; private set; }

        public Dictionary<PreAssignedInventoryNumber, double> PreAssignedInventoryNumbers { get; private set; }
    }
}
