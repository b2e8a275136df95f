using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class LicensePlatePrintData
    {
        /// <summary>
        /// Provides the license plate number.
        /// </summary>
        public string LicensePlateNumber { get; set; }
        /// <summary>
        /// Provides the location of the transaction.
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// Provides the bin of the transaction.
        /// </summary>
        public string Bin { get; set; }
        /// <summary>
        /// Data from a user prompt in a report running to print this label.
        /// </summary>
        public Dictionary<string, string>? UserPromptData { get; set; }
    }
}
