using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents an object to be moved
    /// </summary>
    public class MoveSubmitItemDetails
    {
        #region Constructor

        public MoveSubmitItemDetails()
        {
            InventoryDetails = new List<MoveSubmitInventoryDetails>();
            SkipReasonList = new List<SkippedReason>();
        }

        #endregion
        #region Properties

        /// <summary>
        ///     Value that represents the item Object
        /// </summary>
        public InventoryItem InventoryItem { get; set; }

        /// <summary>
        ///     Value that represents the selected units of measure for the move
        /// </summary>
        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        /// <summary>
        ///     Value that represents the total quantity moved for that item
        /// </summary>
        public double TotalQuantityMoved { get; set; }

        /// <summary>
        ///     Value that represents the details of the items involved in the move
        /// </summary>
        public List<MoveSubmitInventoryDetails> InventoryDetails { get; set; }

        /// <summary>
        /// Value that represents the list of skipped reasons
        /// </summary>
        public List<SkippedReason> SkipReasonList { get; set; }

        #endregion
    }
}
