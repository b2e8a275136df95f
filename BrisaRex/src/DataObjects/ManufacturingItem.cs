using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object that represents a single item that is contained in an Assembly that calls for assembly building
    /// </summary>
    public class ManufacturingItem
    {
        #region Constructor

        /// <summary>
        /// The pre-assigned list starts empty so items without preset lot or serial numbers can be
        /// enumerated; InventoryItem and UnitOfMeasure stay null until set.
        /// </summary>
        public ManufacturingItem()
        {
            PreAssignedInventoryNumbers = new List<InventoryNumber>();
        }

        #endregion
        #region Properties
        /// <summary>
        /// Value that represents the Internal ID of the location where the mfg order is to be built
        /// </summary>
        public int LocationInternalId { get; set; }

        /// <summary>
        /// Value that represents this item's line number in the Mfg order
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// Object that represents this item in the Mfg order
        /// </summary>
        public InventoryItem InventoryItem { get; set; }

        /// <summary>
        ///     Value that represents the quantity of the item that needs to be scanned
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        ///     Quantity per assembly of item needed in an assembly build before conversions
        ///     are handled, only available if line item is an assembly component item
        /// </summary>
        public double AssemblyComponentQuantity { get; set; }

        /// <summary>
        ///     Unit of measure object that represents the base conversion rate for the item
        /// </summary>
        public UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        /// List of inventory numbers that were pre-assigned/pre-set for the item
        /// </summary>
        public List<InventoryNumber> PreAssignedInventoryNumbers { get; set; }

        #endregion
    }
}
