/*
 * Request to break a license plate, given by number and ID, into a destination bin and location
 * given by internal IDs.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateBreakToBinSubmitMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LicensePlateInternalID { get; set; }
        public Int32 DestinationBinInternalID { get; set; }
        public Int32 DestinationLocationInternalID { get; set; }
    }
}
