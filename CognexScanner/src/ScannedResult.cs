/*
 * Holds a scanned code and its symbology as two strings that stay settable after construction.
 */
namespace CognexScanner
{
    class ScannedResult
    {
        public ScannedResult(string resultCode, string resultSymbology)
        {
            ResultCode = resultCode;
            ResultSymbology = resultSymbology;
        }

        public string ResultCode { get; set; }
        public string ResultSymbology { get; set; }
    }
}
