namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents basic search result from aplanned barcode scan
    /// </summary>
    public class LicensePlateSearchResult
    {
        #region Public Propoerties

        /// <summary>
        ///     Object that represents the meaningful/human readable license plate
        /// </summary>
        public string LicensePlateNumber { get; set; }

        /// <summary>
        ///     Object that represents the database internal id for the license plate number in the scanned code
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Object that represents the actual internal ID of the current location of the license plate
        /// </summary>
        public int CurrentLocationInternalID { get; set; }

        /// <summary>
        ///     Object that represents the name of the bin in which the license plate is
        /// </summary>
        public string CurrentBin { get; set; }

        /// <summary>
        ///     Object that represents whether or not this license plate is able to be moved
        /// </summary>
        public bool IsPickable { get; set; }

        /// <summary>
        ///     Object that represents the resulting quantity for the item contained in the scanned item
        /// </summary>
        public double ItemQuantity { get; set; }

        #endregion
    }
}
