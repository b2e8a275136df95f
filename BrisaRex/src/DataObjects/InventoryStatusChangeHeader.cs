using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents the overall information to change the inventory status of some number of items at a location
    /// </summary>
    public class InventoryStatusChangeHeader
    {
        #region Properties

        /// <summary>
        ///     Value that represents the internal ID of the location in which the inventory's status is to be changed
        /// </summary>
        public int LocationID { get; set; }

        /// <summary>
        ///     Value that represents the internal ID of the inventory status from which the items are to be moved
        /// </summary>
        public int PreviousStatusID { get; set; }

        /// <summary>
        ///     Value that represents the internal ID of the inventory status to which the items are to be set
        /// </summary>
        public int RevisedStatusID { get; set; }

        /// <summary>
        ///     List of items whose inventory at the location is to be adjusted
        /// </summary>
        public List<InventoryStatusChangeItem> InventoryList { get; set; }

        #endregion
        /// <summary>
        /// InventoryList is left null here; callers must assign a list before adding items or
        /// enumerating it.
        /// </summary>
        public InventoryStatusChangeHeader()
        {
        }
    }
}
