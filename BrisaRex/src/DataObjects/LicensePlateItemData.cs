using BrisaRex.ConfigurationObjects;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents basic info for an item in a license plate
    /// </summary>
    public class LicensePlateItemData
    {
        #region Constructor

        /// <summary>
        /// All references stay null and ids zero until set; Quantity is in the base unit, so
        /// converting to SelectedUnitOfMeasure is left to the caller.
        /// </summary>
        public LicensePlateItemData()
        { }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Internal ID of the matching item record for this license plate item
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     InventoryItem for this license plate item
        /// </summary>
        public InventoryItem Item { get; set; }

        /// <summary>
        ///     Quantity, in base unit,  of the item contained in the license plate 
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        ///     Selected unit of measure for this item
        /// </summary>
        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        /// <summary>
        ///     Value that represents the inventory status for the item
        /// </summary>
        public InventoryStatus InventoryStatus { get; set; }

        /// <summary>
        ///     Value that represents the bin name of the item
        /// </summary>
        public string Bin { get; set; }

        /// <summary>
        ///     Value that represents the Internal ID of the bin in which this item is
        /// </summary>
        public int BinInternalID { get; set; }

        /// <summary>
        ///     Value that represents the Lot number if the item is a lot item
        /// </summary>
        public string LotNumber { get; set; }

        /// <summary>
        ///     Value that represents the Serial number if the item is a Serialized item
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        ///     Value that represents the ID of the Inventory Number in use
        /// </summary>
        public int InventoryNumberInternalID { get; set; }

        #endregion
    }
}
