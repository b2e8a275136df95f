namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object that represents an order item to submit at a given unit of measure abstraction or rate
    /// </summary>
    public class OrderItemSubmitData
    {
        #region Properties
        /// <summary>
        /// Value that represents the internal ID of the inventory item matching the order item
        /// </summary>
        public int ItemInternalID { get; set; }

        /// <summary>
        /// Value that represents the line number for the item on the Order (or other object)
        /// </summary>
        public int LineNumber { get; set; }
        #endregion
    }
}
