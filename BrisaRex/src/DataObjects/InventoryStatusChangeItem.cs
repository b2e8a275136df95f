using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that holds information about items and lots that need to have their inventory adjusted
    /// </summary>
    public class InventoryStatusChangeItem
    {
        #region Properties

        /// <summary>
        ///     Value that represents the item internal ID
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value that represents the total quantity to be moved
        /// </summary>
        public double TotalQuantity { get; set; }

        /// <summary>
        ///     Value that represents if the item is a binned item or not
        /// </summary>
        public bool IsBinnedItem { get; set; }

        /// <summary>
        ///     Value that represents if the item is a lot item or not
        /// </summary>
        public bool IsLotItem { get; set; }

        /// <summary>
        ///     Value that represents if the item is a serial item or not
        /// </summary>
        public bool IsSerialItem { get; set; }

        /// <summary>
        ///     Value that represents the unit of measure internal id
        /// </summary>
        public int UnitOfMeasureInternalID { get; set; }

        /// <summary>
        ///     List of inventory assignments to be updated
        /// </summary>
        public List<InventoryStatusChangeInventoryAssignment> InventoryAssignments { get; set; }

        #endregion
        /// <summary>
        /// InventoryAssignments stays null until set, so code that reads it must handle the null
        /// case for items with no assignments.
        /// </summary>
        public InventoryStatusChangeItem()
        {
        }
    }
}
