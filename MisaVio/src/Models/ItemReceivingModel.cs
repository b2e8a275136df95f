/*
 * Holds the receiving state of one order line: order, location, item, ordered quantity, line unit,
 * and pre-assigned inventory numbers. It also holds the quantity still to receive and lists for
 * received numbers, receive operations and skip reasons. The constructor copies the line and sets
 * Remaining, converting it only for serial items whose line unit is not the base unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ItemReceivingModel
    {
        private readonly InventoryItem inventoryItem;

        /// <summary>
        /// receivableOrderItem must not be null; a null InventoryItem on it is allowed.
        /// </summary>
        public ItemReceivingModel(string orderNumber, ReceivableOrder.ReceivableOrderType orderType, ReceivableOrderItem receivableOrderItem)
        {
            OrderNumber = orderNumber;
            LocationID = receivableOrderItem.LocationInternalID;
            OrderType = orderType;
            inventoryItem = receivableOrderItem.InventoryItem;
            QuantityOrdered = receivableOrderItem.QuantityOrdered;
            LineNumber = receivableOrderItem.LineNumber;
            LineItemUnitOfMeasure = receivableOrderItem.UnitOfMeasure;
            PreAssignedInventoryNumbers = new Dictionary<BrisaRex.DataObjects.PreAssignedInventoryNumber, double>();
            // Stays null when there is no item, the item has no units, or none of its units is the
            // base unit.
            UnitOfMeasure preferredSerialReceivingUOM = null;

            if (inventoryItem != null && inventoryItem.AvailableUnitOfMeasures.Count > 0)
            {
                preferredSerialReceivingUOM = inventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);
            }

            if (receivableOrderItem.PreAssignedInventoryNumbers != null)
            {
                // Each pre-assigned number is mapped to 0. Add throws if the source list holds the
                // same key twice.
                foreach (PreAssignedInventoryNumber PA in receivableOrderItem.PreAssignedInventoryNumbers)
                {
                    PreAssignedInventoryNumbers.Add(PA, 0);
                }
            }

            // Only serial items can get a converted Remaining. Every other path sets Remaining to
            // QuantityOrdered.
            if (inventoryItem != null && inventoryItem.IsSerialItem)
            {
                if (receivableOrderItem.UnitOfMeasure != null)
                {
                    if (receivableOrderItem.UnitOfMeasure.IsBaseUnit)
                    {
                        Remaining = QuantityOrdered;
                    }
                    else if (!(preferredSerialReceivingUOM is null))
                    {
                        // Passes the ordered quantity, the item's base unit and the line's unit to
                        // CalculateUOMQty. This runs only when the line unit is not the base unit
                        // and the item has a base unit.
                        Remaining = Common.ApplicationCommon.CalculateUOMQty(QuantityOrdered, preferredSerialReceivingUOM, receivableOrderItem.UnitOfMeasure);
                    }
                    else
                    {
                        Remaining = QuantityOrdered;
                    }
                }
                else
                {
                    Remaining = QuantityOrdered;
                }
            }
            else
            {
                Remaining = QuantityOrdered;
            }


            ReceiveOperations = new List<ReceiveOperationModel>();
        }

        public string OrderNumber { get; private set; }

        public int LocationID { get; private set; }

        public ReceivableOrder.ReceivableOrderType OrderType { get; private set; }

        public int LineNumber { get; private set; }

        public InventoryItem InventoryItem { get { return inventoryItem; } }

        /// <summary>
        /// The value for each key starts at 0.
        /// </summary>
        public Dictionary<PreAssignedInventoryNumber, double> PreAssignedInventoryNumbers { get; private set; }

        public double Remaining { get; set; }

        public double Received { get; set; }

        public double QuantityOrdered { get; private set; }

        public UnitOfMeasure LineItemUnitOfMeasure { get; set; }

        /// <summary>
        /// Keyed by inventory number name, with a DateTime value. Starts empty.
        /// </summary>
        public Dictionary<string, DateTime> ReceivedInventoryNumbers { get; private set; } = new Dictionary<string, DateTime>();

        public List<ReceiveOperationModel> ReceiveOperations { get; set; }

        /// <summary>
        /// Each entry is a title, a short name and a source barcode. Starts empty.
        /// </summary>
        public List<(string Title, string ShortName, string SourceBarcode)> SkipReasonList { get; set; } = new List<(string Title, string ShortName, string SourceBarcode)>();
    }
}
