/*
 * Returns an existence flag and, in LicensePlateData, a single LicensePlate record.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class LicensePlateLoadResponseMessage : ResponseMessage
    {
        public bool LicensePlateExists { get; set; }
        public LicensePlate LicensePlateData { get; set; }
    }
}
