using System;

namespace BrisaRex.RequestMessageObjects
{
    /// <summary>
    /// License plate search with location and filter.
    /// </summary>
    public class LicensePlateSearchRequestMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LocationID { get; set; }
        public string SelectedFilter { get; set; }
    }
}
