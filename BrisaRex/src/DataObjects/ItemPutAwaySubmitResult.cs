namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents an item that had some amount of its inventory put away
    /// </summary>
    public class ItemPutAwaySubmitResult
    {
        #region Properties

        /// <summary>
        ///     Value that represents the internal id of the item
        /// </summary>
        public int ItemInternalID { get; set; }

        /// <summary>
        ///     Value that represents the bin internal ID in which they work put away
        /// </summary>
        public int BinInternalID { get; set; }

        /// <summary>
        ///     Value that represents the unit of measure chosen to be put away
        /// </summary>
        public UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        ///     Value that represents if there was an error submitting an item
        /// </summary>
        public string ErrorMessage { get; set; }

        #endregion
        /// <summary>
        /// ErrorMessage and UnitOfMeasure start null; a null message is what marks a result with no
        /// error here.
        /// </summary>
        public ItemPutAwaySubmitResult()
        {
        }
    }
}
