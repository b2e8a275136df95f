/*
 * Updates a license plate's memo. The plate is identified by number and internal ID, and its
 * location by ID.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateUpdateDataSubmitMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LicensePlateInternalID { get; set; }
        public Int32 LocationInternalID { get; set; }
        public string Memo { get; set; }
    }
}
