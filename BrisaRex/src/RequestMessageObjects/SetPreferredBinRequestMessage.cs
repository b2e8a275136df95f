/*
 * Sets a preferred bin for an item at a location, giving the item and the bin by both internal ID
 * and name.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class SetPreferredBinRequestMessage : RequestMessage
    {
        public Int32 ItemInternalID { get; set; }
        public string ItemName { get; set; }
        public Int32 BinInternalID { get; set; }
        public string BinName { get; set; }
        public Int32 LocationInternalID { get; set; }
    }
}
