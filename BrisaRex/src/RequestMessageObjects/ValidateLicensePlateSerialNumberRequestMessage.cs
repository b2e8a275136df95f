/*
 * Request carrying a serial number to check for a license plate.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class ValidateLicensePlateSerialNumberRequestMessage : RequestMessage
    {
        public string SerialNumber { get; set; }
    }
}
