using VELVIMEXDataObject = BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class InventoryNumberPrintData
    {      
        /// <summary>
        /// Provides a warehouse item name.
        /// </summary>
        public string ItemName { get; set; }     
        /// <summary>
        /// Provides a warehouse bin name.
        /// </summary>
        public string BinName { get; set; }
        /// <summary>
        /// Provides a warehouse item unit of measure.
        /// </summary>
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// Provides a warehouse inventory status.
        /// </summary>
        public string InventoryStatus { get; set; }
        /// <summary>
        /// Provides an inventory number for the inventory transaction line.
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Provides an expiration date for the inventory item.
        /// </summary>
        public string ExpirationDate { get; set; }
        /// <summary>
        /// Provides a receipt date for the inventory item.
        /// </summary>
        public string ReceiptDate { get; set; }
        /// <summary>
        /// Provides the quantity of the item in the warehouse inventory transaction line.
        /// </summary>
        public double Quantity { get; set; }
        /// <summary>
        /// Provides the order number, if applicable, for the originating order.
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        ///      Provides a list of fields on the InventoryNumber.
        ///      Fields are Inventory Number, Inventory master file preferences and custom fields.
        /// </summary>
        /// <remarks>
        ///     Fields include a custom field, customized in customization code, and made available to VELVIMEX Ignite specification forms in which Inventory Number is used.
        ///     Custom fields on the inventory number record, inventory master and inventory master preferences are made avaialble to specification forms.
        ///     Inventory master preferences are custom fields which may be in the multiple class relationship for Inventory Number used for Warehouse items versus Inventory items.
        ///     Custom fields do not have a specific order, so it is up to the printer format to know which custom fields it expects to use and what order they should be printed.
        /// </remarks>
        public IEnumerable<VELVIMEXDataObject.CustomFieldData>? CustomFields { get; set; }
        /// <summary>
        /// Data from a user prompt in a report running to print this label.
        /// </summary>
        public Dictionary<string, string>? UserPromptData { get; set; }
    }
}
