using System;

namespace BrisaRex.RequestMessageObjects
{
    /// <summary>
    /// Sets whether a license plate can be picked.
    /// </summary>
    public class LicensePlateIsPickableSubmitMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LicensePlateInternalID { get; set; }
        public bool IsPickable { get; set; }
    }
}
