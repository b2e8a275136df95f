/*
 * Returns a sequence of search results plus a separate single LicensePlate in SingleResultData.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class LicensePlateSearchResponseMessage : ResponseMessage
    {
        public IEnumerable<LicensePlateSearchResult> SearchResults { get; set; }
        public LicensePlate SingleResultData { get; set; }

    }
}
