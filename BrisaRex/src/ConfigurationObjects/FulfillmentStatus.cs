/*
 * Plain data holder associating a location and an order type with a status string.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.ConfigurationObjects
{
    public class FulfillmentStatus
    {
        public FulfillmentStatus()
        {

        }

        public Location Location { get; set; }

        public string OrderType { get; set; }

        public string Status { get; set; }
    }
}
