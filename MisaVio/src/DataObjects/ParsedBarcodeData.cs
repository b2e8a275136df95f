/*
 * Holds the parts read from a multi-part barcode, all kept as strings, including the expiration
 * date.
 */
namespace MisaVio.DataObjects
{
    public class ParsedBarcodeData
    {
        public string ItemIdentifier { get; set; }
        public string LotNumber { get; set; }
        public string ExpirationDate { get; set; }
        public string SerialNumber { get; set; }
    }
}
