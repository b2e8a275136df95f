using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     base class for specific order load request types
    /// </summary>
    public class OrderLoadRequestData
    {
        #region Constructor
        /// <summary>
        /// Stores the caller's extra data dictionary as given, possibly null; LoadInventoryData is
        /// not a parameter and starts false.
        /// </summary>
        public OrderLoadRequestData(int internalID, string orderNumber, OrderInformation.OrderInformationType orderType, Dictionary<string, string> extraData, int waveIterationID = 0)
        {
            InternalID = internalID;
            OrderNumber = orderNumber;
            OrderType = orderType;
            SalesSystemExtraData = extraData;
            WaveIterationID = waveIterationID;
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value that represents the Internal ID of the order to load
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value that represents the Order Number of the order to load
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        ///     Value that represents if the order should load up all inventory-specific values at a location. False will skip
        ///     the query off of inventory numbers, i.e. loading from a urn code. saving queries from loads that don't benefit
        ///     and will only waste time.
        /// </summary>
        public bool LoadInventoryData { get; set; }

        /// <summary>
        ///     Value that represents the Order Type enumeration value
        /// </summary>
        public OrderInformation.OrderInformationType OrderType { get; set; }

        /// <summary>
        ///     Value that represents the wave iteration id to be used with the order load for this transaction. Could be null/0
        ///     which represents no wave iteration to use for the order load.
        /// </summary>
        public int WaveIterationID { get; set; }

        /// <summary>
        ///     Value that represents the dictionary of extra data from a sales system to be populated back into the transaction
        ///     after all submissions have had resulting actions carried out.
        /// </summary>
        public Dictionary<string, string> SalesSystemExtraData { get; set; }
        #endregion
    }
}
