/*
 * Identifies a bin and its location by both internal ID and name, with a flag to include lot and
 * serial data.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class LookupLoadBinRequestData
    {
        public Int32 LocationInternalID { get; set; }
        public string LocationName { get; set; }
        public Int32 BinInternalID { get; set; }
        public string BinName { get; set; }
        public Boolean IncludeLotSerialData { get; set; }
    }
}
