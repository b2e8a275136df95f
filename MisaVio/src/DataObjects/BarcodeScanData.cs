/*
 * Carries one scan: raw barcode text and format, an optional source control ID with its flag, and
 * parsed parts.
 */
namespace MisaVio.DataObjects
{
    public class BarcodeScanData
    {
        public bool UseSourceControlID { get; set; }
        public int SourceControlID { get; set; }
        public string BarcodeFormat { get; set; }
        public string BarcodeData { get; set; }
        public ParsedBarcodeData MultiPartData { get; set; }
    }
}
