using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Class that represents a single order that is identified as pickable
    /// </summary>
    public class PickableOrder
    {
        #region Constructor

        /// <summary>
        /// Strings and collections start non-null so a new pickable order can be shown and filled
        /// in without null checks.
        /// </summary>
        public PickableOrder()
        {
            Location = "";
            OrderNumber = "";
            Company = "";
            // Items holds only lines still to be picked; WaveIterations holds ids only, not wave
            // iteration objects.
            Items = new List<PickableOrderItem>();
            SalesSystemExtraData = new Dictionary<string, string>();
            CustomFields = new List<CustomFieldData>();
            WaveIterations = new List<int>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value indicating the name of the location in which the order originates from/in
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        ///     Value indicating the internal id of the location in which the order originates/origin from
        /// </summary>
        public int LocationInternalId { get; set; }

        /// <summary>
        ///     Value indicating the internal id of the pickable order
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        ///     Value indicating the ordered identifier (commonly networking value) for the pickable order
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        ///     Value indicating the type of order this object represents
        /// </summary>
        public PickableOrderType OrderType { get; set; }

        /// <summary>
        ///     Value that represents the company for the order if applicable
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        ///     Value that represents the value of the order in terms of the base currency.
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        ///     Value that represents the extra data for the order stores as a dictionary of key value pairs unique to the Sales
        ///     system that may be populated in the order's presentation to the mobile user.
        /// </summary>
        public Dictionary<string, string> SalesSystemExtraData { get; set; }

        /// <summary>
        /// Value that represents any custom fields that can be printed
        /// </summary>
        public List<CustomFieldData> CustomFields { get; set; }

        /// <summary>
        ///     Value indicating a list of pickable items that have not been picked from their parent pickable order
        /// </summary>
        /// <returns></returns>
        public List<PickableOrderItem> Items { get; set; }

        /// <summary>
        /// Value that represent a list of wave iteration ids 
        /// </summary>
        public List<int> WaveIterations { get; set; }

        #endregion
        /// <summary>
        /// SalesOrder is the first member and so the default when OrderType is not set; the enum is
        /// separate from OrderInformationType.
        /// </summary>
        public enum PickableOrderType
        {
            SalesOrder,
            TransferOrder
        }
    }
}
