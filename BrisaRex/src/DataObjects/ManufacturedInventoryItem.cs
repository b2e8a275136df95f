using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object used to hold the basic information about an inventory item that is contained in a manufacturing order and
    ///     matched from scanning.
    /// </summary>
    public class ManufacturedInventoryItem
    {
        #region Constructor

        /// <summary>
        /// ItemName starts empty and the pick data list empty; one item may carry several pick data
        /// entries for its single line.
        /// </summary>
        public ManufacturedInventoryItem()
        {
            ItemName = "";
            ItemPickData = new List<InventoryItemPickData>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value representing the internal ID of the item (database internal ID)
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value that represents the item's name
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        ///     Value that represents the item's line number in the manufacturing order
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        ///     Value representing the Pick Data for the Item in the Manufacturing Order
        /// </summary>
        public List<InventoryItemPickData> ItemPickData { get; set; }
        #endregion
    }
}
