using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents order information matched to planned barcodes issued to mobile devices
    /// </summary>
    public class OrderInformation
    {
        #region Constructor

        /// <summary>
        /// A fixed key name, presumably for SalesSystemExtraData, that holds the extra text to show
        /// on the mobile device.
        /// </summary>
        public const string ExtraDataDisplayText = "MobileExtraDataDisplayText";

        /// <summary>
        /// All strings and collections start non-null; IsWIP is set false explicitly, although that
        /// is already the bool default.
        /// </summary>
        public OrderInformation()
        {
            OrderNumber = "";
            Source = "";
            AssemblyName = "";
            CreationDate = "";
            Status = "";
            SalesSystemExtraData = new Dictionary<string, string>();
            // Custom fields and wave iterations start empty so orders without them still enumerate
            // safely.
            CustomFields = new List<CustomFieldData>();
            IsWIP = false;
            WaveIterations = new List<WaveIterationData>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value that represents the actual internal ID in the database
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        ///     Value that represents the user meaningful order number or primary number foir the order
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        ///     Enum value that represents the order information type
        /// </summary>
        public OrderInformationType OrderType { get; set; }

        /// <summary>
        ///     Value that represents the source for the order information
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        ///     Value that represents the number of lines on the order
        /// </summary>
        public int LineItemCount { get; set; }

        /// <summary>
        ///     Value that represents the number of items on the order
        /// </summary>
        public int ItemCount { get; set; }

        /// <summary>
        ///     Value that represents the name of the assembly related to this order
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        ///     Value that represents the quantity of the item to produce for this manufacturing order
        /// </summary>
        public double Quantity { get; set; }

        /// <summary>
        ///     Value that represents the quantity of the item already built
        /// </summary>
        public double Built { get; set; }

        /// <summary>
        ///     Value that represents whether or not this manufacturing order is a work in process order
        /// </summary>
        public bool IsWIP { get; set; }

        /// <summary>
        ///     Value that represents the creation date for the order formatted as a string
        /// </summary>
        public string CreationDate { get; set; }

        /// <summary>
        ///     Value that represents the status of the order
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        ///     Value that represents the location for the order if a direct association is present
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        ///     Dictionary of extra data unique to the sales system.
        /// </summary>
        public Dictionary<string, string> SalesSystemExtraData { get; set; }

        /// <summary>
        /// Value that represents any custom fields that can be printed
        /// </summary>
        public List<CustomFieldData> CustomFields { get; set; }

        /// <summary>
        /// List of wave iterations on the order
        /// </summary>
        public List<WaveIterationData> WaveIterations { get; set; }
        #endregion
        /// <summary>
        /// None is the first member and so the zero default; an order whose type was never set
        /// reads as None, not SalesOrder.
        /// </summary>
        public enum OrderInformationType
        {
            None,
            SalesOrder,
            PurchaseOrder,
            TransferOrder,
            ReturnAuthorization,
            WorkOrder
        }
    }
}
