using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Data Object for Manufacturing Order
    /// </summary>
    public class ManufactureOrder
    {
        #region Constructor

        /// <summary>
        /// Every collection and the assembly are created up front so callers can add lines, custom
        /// fields and operations without null checks; Status alone is left null.
        /// </summary>
        public ManufactureOrder()
        {
            Location = "";
            OrderNumber = "";
            Assembly = new AssemblyItem();
            AssemblyItems = new List<ManufacturingItem>();
            CustomFields = new List<CustomFieldData>();
            OperationsList = new List<ManufacturingOperations>();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Value that represents the location on the Manufacturing order
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Value that represents that location's Internal ID
        /// </summary>
        public int LocationInternalId { get; set; }

        /// <summary>
        /// Value that represents the database record ID for the manufacturing order
        /// </summary>
        public int InternalId { get; set; }

        /// <summary>
        /// Value that represents the order number for the manufacturing order
        /// </summary>
        public string OrderNumber { get; set; }

        /// <summary>
        /// Value that represents the assembly being built in the order
        /// </summary>
        public AssemblyItem Assembly { get; set; }

        /// <summary>
        /// Value that represents the quantity of that assembly item to build
        /// </summary>
        public double QuantityToBuild { get; set; }

        /// <summary>
        /// Value that represents the quantity of that assembly item already built
        /// </summary>
        public double QuantityBuilt { get; set; }

        /// <summary>
        /// Value that represents the status of the manufacturing order
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Value that represents the list of items that need to be assembled for the manufacturing order
        /// </summary>
        public List<ManufacturingItem> AssemblyItems { get; set; }

        /// <summary>
        /// Value that represents any custom fields that need to be printed
        /// </summary>
        public List<CustomFieldData> CustomFields { get; set; }

        /// <summary>
        /// Value that contains a list of manufacturing operations for the manufacturing order
        /// </summary>
        public List<ManufacturingOperations> OperationsList { get; set; }

        #endregion
        /// <summary>
        /// Has a single member, WorkOrder, so its zero default equals WorkOrder.
        /// </summary>
        public enum ManufacturingOrderType
        {
            WorkOrder
        }
    }
}
