/*
 * Builds the picking state for one line of a manufacture order. Each constructor copies the order
 * number, line, location, item and quantity, finds the item's base unit of measure, and works out
 * how much is still to pick. ManufactureItemPickingModel can work from the order line alone, or
 * from an item and quantity supplied apart from it. Picked, Remaining, CanPick, PickingOperations
 * and LineItemUnitOfMeasure have public setters; the other values are fixed once built.
 * ManufactureItemPickingModelGroup is a list of list view models that also carries a title, short
 * name and subtitle.
 */
using System.Collections.Generic;
using System.Linq;
using BrisaRex.DataObjects;
using System.Collections.ObjectModel;

namespace MisaVio.Models
{
    public class ManufactureItemPickingModel
    {
        /// <summary>
        /// Takes the item and quantity straight from the order line; Picked starts at zero and
        /// PickingOperations starts empty.
        /// </summary>
        public ManufactureItemPickingModel(string orderNumber, ManufacturingItem item)
        {
            this.PickingOperations = new ObservableCollection<ManufacturePickOperationModel>();
            this.PickableOrderNumber = orderNumber;
            this.LineNumber = item.LineNumber;
            this.LocationID = item.LocationInternalId;
            this.InventoryItem = item.InventoryItem;
            this.Quantity = item.Quantity;
            this.Picked = 0.0;
            if (InventoryItem.AvailableUnitOfMeasures != null && InventoryItem.AvailableUnitOfMeasures.Count > 0)
            {
                // Stays null when the item lists no units, and FirstOrDefault also gives null when
                // no unit is flagged as the base unit.
                BaseUnitOfMeasure = InventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);
            }


            //Set up the remaining
            if (InventoryItem.IsSerialItem)
            {
                if (item.UnitOfMeasure != null)
                {
                    if (item.UnitOfMeasure.IsBaseUnit)//no conversion required
                    {
                        Remaining = item.Quantity;
                    }
                    else
                    {
                        // Converts a serial item's line quantity into base units. With a line unit
                        // rate of 12, a base rate of 1 and Quantity 2, Remaining is (12 / 1) * 2 =
                        // 24. Non-serial items keep the quantity in the line's own unit.
                        Remaining = (item.UnitOfMeasure.ConversionRate / BaseUnitOfMeasure.ConversionRate) * this.Quantity;
                    }
                }
                else
                {
                    Remaining = item.Quantity;
                }
            }
            else
            {
                Remaining = item.Quantity;
            }

            LineItemUnitOfMeasure = item.UnitOfMeasure;
        }

        /// <summary>
        /// Used when the item and quantity to pick differ from the order line's own; only the line
        /// number, location and unit come from orderItem. Picked is not set here, so it keeps its
        /// default of zero.
        /// </summary>
        public ManufactureItemPickingModel(string orderNumber, InventoryItem inventoryItem, double quantity, ManufacturingItem orderItem)
        {
            this.PickingOperations = new ObservableCollection<ManufacturePickOperationModel>();
            this.PickableOrderNumber = orderNumber;
            this.LineNumber = orderItem.LineNumber;
            this.LocationID = orderItem.LocationInternalId;
            this.InventoryItem = inventoryItem;
            this.Quantity = quantity;
            if (InventoryItem.AvailableUnitOfMeasures != null && InventoryItem.AvailableUnitOfMeasures.Count > 0)
            {
                BaseUnitOfMeasure = InventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);
            }

            //Set up the remaining			
            if (inventoryItem.IsSerialItem)
            {
                if (orderItem.UnitOfMeasure != null)
                {
                    if (orderItem.UnitOfMeasure.IsBaseUnit)//no conversion required
                    {
                        // Every case uses the passed-in quantity.
                        Remaining = quantity;
                    }
                    else
                    {
                        // Same conversion as the other constructor: the supplied quantity is
                        // scaled by the line unit's rate divided by the base unit's rate.
                        Remaining = (orderItem.UnitOfMeasure.ConversionRate / BaseUnitOfMeasure.ConversionRate) * this.Quantity;
                    }
                }
                else
                {
                    Remaining = quantity;
                }
            }
            else
            {
                Remaining = quantity;
            }
			
			
            LineItemUnitOfMeasure = orderItem.UnitOfMeasure;
        }

        public string PickableOrderNumber { get; private set; }
        public int LineNumber { get; private set; }
        public int LocationID { get; private set; }
        public InventoryItem InventoryItem { get; private set; }
        public double Quantity { get; private set; }
        public double Picked { get; set; }
        public double Remaining { get; set; }
        /// <summary>
        /// Starts true for every new line model.
        /// </summary>
        public bool CanPick { get; set; } = true;

        public ObservableCollection<ManufacturePickOperationModel> PickingOperations { get; set; }
        /// <summary>
        /// The order line's unit as given, which may be null. Remaining is in base units only for
        /// serial items whose line unit is not the base unit.
        /// </summary>
        public UnitOfMeasure LineItemUnitOfMeasure { get; set; }
        public UnitOfMeasure BaseUnitOfMeasure { get; private set; }
    }

    public class ManufactureItemPickingModelGroup : List<ManufactureItemPickingListViewModel>
    {
        public ManufactureItemPickingModelGroup(string title, string shortName) : base()
        {
            Title = title;
            ShortName = shortName;
        }
        public string Title { get; set; }
        public string ShortName { get; set; }
        public string Subtitle { get; set; }
    }
}
