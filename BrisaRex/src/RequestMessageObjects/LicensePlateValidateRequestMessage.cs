/*
 * Request carrying a license plate number to validate.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateValidateRequestMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
    }
}
