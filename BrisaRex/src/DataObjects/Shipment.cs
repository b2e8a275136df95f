namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Holds a shipment's id, carrier and tracking number.
    /// </summary>
    public class Shipment
    {
        public string ID { get; set; }

        public string Carrier { get; set; }

        public string TrackingNumber { get; set; }
    }
}
