namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents an inventory number detail that is to be moved by a move submit
    /// </summary>
    public class MoveSubmitInventoryDetails
    {
        #region Properties

        /// <summary>
        ///     Value that represents the from location info
        /// </summary>
        public RecordRef FromLocation { get; set; }

        /// <summary>
        ///     Value that represents the from bin info
        /// </summary>
        public RecordRef FromBin { get; set; }

        /// <summary>
        ///     Value that represents the from status info
        /// </summary>
        public RecordRef FromInventoryStatus { get; set; }

        /// <summary>
        ///     Value that represents the to location info
        /// </summary>
        public RecordRef ToLocation { get; set; }

        /// <summary>
        ///     Value that represents the to bin info
        /// </summary>
        public RecordRef ToBin { get; set; }

        /// <summary>
        ///     Value that represents the to inventory status info
        /// </summary>
        public RecordRef ToInventoryStatus { get; set; }

        /// <summary>
        ///     Value that represents the inventory number
        /// </summary>
        public RecordRef InventoryNumber { get; set; }

        /// <summary>
        ///     Value that represents the amount to be moved
        /// </summary>
        public double QuantityMoved { get; set; }

        #endregion
    }
}
