/*
 * Request to break a license plate, which is given by number and internal ID.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateBreakSubmitMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LicensePlateInternalID { get; set; }
    }
}
