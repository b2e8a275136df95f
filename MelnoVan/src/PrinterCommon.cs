/*
 * Nests an enum that names the two supported printer kinds: LinkOS and RawTCP.
 */
namespace MelnoVan
{
    public class PrinterCommon
    {
        public enum PrinterType
        {
            LinkOS,
            RawTCP
        }
    }
}
