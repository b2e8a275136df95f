/*
 * Request to combine a source license plate into a destination plate. Each plate is identified by
 * both its number and its internal ID.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateCombineSubmitMessage : RequestMessage
    {
        public string DestinationLicensePlateNumber { get; set; }
        public Int32 DestinationLicensePlateInternalID { get; set; }
        public string SourceLicensePlateNumber { get; set; }
        public Int32 SourceLicensePlateInternalID { get; set; }
    }
}
