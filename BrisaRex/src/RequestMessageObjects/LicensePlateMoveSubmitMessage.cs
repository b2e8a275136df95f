using System;

namespace BrisaRex.RequestMessageObjects
{
    /// <summary>
    /// Moves a license plate to a bin.
    /// </summary>
    public class LicensePlateMoveSubmitMessage : RequestMessage
    {
        public Int32 LicensePlateInternalID { get; set; }
        public Int32 BinInternalID { get; set; }
        public Int32 LocationInternalID { get; set; }
    }
}
