/*
 * Reply stating whether a license plate serial number is valid.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class ValidateLicensePlateSerialNumberResponseMessage : ResponseMessage
    {
        public bool ValidSerialNumber { get; set; }
    }
}
