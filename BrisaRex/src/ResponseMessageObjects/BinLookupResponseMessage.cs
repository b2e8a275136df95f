/*
 * Carries a bin lookup result: item and license plate collections, a location ID and the bin's
 * internal ID.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class BinLookupResponseMessage : ResponseMessage
    {
        public IEnumerable<BinLookupItem> BinLookupItems { get; set; }
        public IEnumerable<LicensePlate> BinLookupLicensePlates { get; set; }
        public int LocationID { get; set; }
        public int BinInternalID { get; set; }
    }
}
