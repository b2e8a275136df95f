using System;

namespace BrisaRex.RequestMessageObjects
{
    /// <summary>
    /// Loads a plate by number or internal ID.
    /// </summary>
    public class LicensePlateLoadRequestMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public bool ReturnItemData { get; set; }
        public Int32 InternalID { get; set; }
    }
}
