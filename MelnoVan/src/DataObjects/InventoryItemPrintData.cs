using VELVIMEXDataObject = BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class InventoryItemPrintData
    {
        /// <summary>
        /// Provides the record internal identifier for the order that this inventory record is being picked for.
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// Provides the warehouse bin that this transaction line or inventory record is being picked from.
        /// </summary>
        public string BinName { get; set; }
        /// <summary>
        /// Provides a warehouse license plate
        /// </summary>
        public string LicensePlate { get; set; }
        /// <summary>
        /// Provides the warehouse item name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Provides the UPC item name
        /// </summary>
        public string UPC { get; set; }
        /// <summary>
        /// Provides the warehouse item's inventory stock unit of measure. 
        /// </summary>
        public VELVIMEXDataObject.UnitOfMeasure? UnitOfMeasure { get; set; }
        /// <summary>
        /// Provides a warehouse item description. 
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Provides the item's unit of measure that was ordered. 
        /// </summary>
        public VELVIMEXDataObject.UnitOfMeasure? LineItemUnitOfMeasure { get; set; } 
        /// <summary>
        /// Provides the precision used for quantities in the unit of measure.  
        /// </summary>
        public int UnitOfMeasurePrecision { get; set; }  
        /// <summary>
        /// Provides the warehouse inventory status that inventory is being moved into.
        /// </summary>
        public string InventoryStatus { get; set; }
        /// <summary>
        /// Provides the quantity of the item being picked into a bin & inventory status.
        /// </summary>
        public double Quantity { get; set; }
        /// <summary>
        /// Provides the current quantity in the stock unit of measure that needs to be picked
        /// </summary>
        public double RemainingQuantity { get; set; }
        /// <summary>
        /// Provides the quantity ordered ; line item quantity 
        /// </summary>
        public double OrderedQuantity { get; set; }
        /// <summary>
        /// Provides a list of fields on the Inventory Item.
        /// </summary>
        /// <remarks>
        /// Includes a custom field, customized in customization code, and made available to VELVIMEX Ignite specification forms in which Inventory Item is used.Custom fields may be warehouse work order, purchase order or transfer order header and line fields, and warehouse item master and/or pick/putaway preference fields.
        /// Custom fields do not have a specific order, so it is up to the printer format to know which custom fields it expects to use and what order they should be printed.
        /// </remarks>
        public IEnumerable<VELVIMEXDataObject.CustomFieldData>? CustomFields { get; set; }
        /// <summary>
        /// Data from a user prompt in a report running to print this label.
        /// </summary>
        public Dictionary<string, string>? UserPromptData { get; set; }
    }
}
