using VELVIMEXDataObject = BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class BinPrintData
    {
        /// <summary>
        /// Provides a name for a Bin
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Provides the location of the bin.
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// Provides the name of the item in the bin.
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// Provides the quantity of the item assigned to a bin.
        /// </summary>
        public double ItemQuantity { get; set; }
        /// <summary>
        /// Provides a list of fields on the bin.
        /// </summary>
        /// <remarks>
        /// Includes a custom field, customized in customization code, and made available to VELVIMEX Ignite specification forms in which warehouse bin is used.
        /// Custom Warehouse bin data and/or out of the box data is made available in specification forms.
        /// Custom fields do not have a specific order, so it is up to the printer format to know which custom fields it expects to use and what order they should be printed.
        /// </remarks>
        public IEnumerable<VELVIMEXDataObject.CustomFieldData>? CustomFields { get; set; }
        /// <summary>
        /// Data from a user prompt in a report running to print this label.
        /// </summary>
        public Dictionary<string, string>? UserPromptData { get; set; }
    }
}
