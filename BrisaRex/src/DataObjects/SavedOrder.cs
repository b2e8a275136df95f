/*
 * Stores an order in a saved session: its number, id, pick order type, tote, and extra sales
 * system data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrisaRex.DataObjects
{
    public class SavedOrder
    {
        public SavedOrder()
        {
            this.OrderNumber = "";
            // Defaults to SalesOrder, so a saved order with no type set is handled as a sales
            // order.
            this.OrderType = PickableOrder.PickableOrderType.SalesOrder;
            this.AssignedTote = "";
        }

        public string OrderNumber { get; set; }

        public int OrderInternalID { get; set; }

        public PickableOrder.PickableOrderType OrderType { get; set; }

        public string AssignedTote { get; set; }

        /// <summary>
        /// XmlSerializer cannot write Dictionary types, so this attribute skips the field; after an
        /// XML round trip it comes back null, since nothing here creates it.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> SalesSystemExtraData { get; set; }
    }
}
