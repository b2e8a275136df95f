namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Object to hold info about a specific kit component
    /// </summary>
    public class KitComponent
    {
        #region Properties
        /// <summary>
        /// Number that represents the component's line number
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// Value that represents the internal ID of the component's location
        /// </summary>
        public int LocationInternalId { get; set; }

        /// <summary>
        /// Value that represents the amount of items needed for the kit
        /// </summary>
        public double NumberOfItemsRequired { get; set; }

        /// <summary>
        /// Relevant item data
        /// </summary>
        public InventoryItem Item { get; set; }
        #endregion
        /// <summary>
        /// Item is not created here, so a component read before its item is assigned has a null
        /// Item.
        /// </summary>
        public KitComponent()
        {
        }
    }
}
