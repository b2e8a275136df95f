namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents the inventory assignments for an inventory status change item
    /// </summary>
    public class InventoryStatusChangeInventoryAssignment
    {
        #region Properties

        /// <summary>
        ///     Value that represents the quantity being assigned
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        ///     Value that represents the internal ID of the bin
        /// </summary>
        public int BinInternalId { get; set; }

        /// <summary>
        ///     Value that represents the internal ID of the inventory number 
        /// </summary>
        public int InventoryNumberInternalId { get; set; }

        #endregion
        /// <summary>
        /// All fields default to zero; a zero bin or inventory number id is sent as is and is not
        /// treated as absent by this object.
        /// </summary>
        public InventoryStatusChangeInventoryAssignment()
        {
        }
    }
}
