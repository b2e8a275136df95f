using VELVIMEXDataObject = BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class TransactionPrintData
    {
        /// <summary>
        /// Provides the internal identifier for the transaction.
        /// </summary>
        public string TransactionNumber { get; set; }
        /// <summary>
        /// Provides the document number for the transaction for documents assigned to a tote.
        /// </summary>
        public string ToteNumber { get; set; }
        /// <summary>
        /// Provides the type of the transaction.
        /// </summary>
        public string TransactionType { get; set; }
        /// <summary>
        /// Provides the name of the subsidiary tied to the transaction.
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// Provides the date the transaction was created.
        /// </summary>
        public string CreationDate { get; set; }
        /// <summary>
        /// Provides a list of fields on the Transaction.
        /// </summary>
        /// <remarks>
        /// Includes a custom field, customized in customization code, and made available to VELVIMEX Ignite specification forms in which work order or transfer order is used.Custom fields may be warehouse work order, purchase order or transfer order header and line fields, and warehouse item master and/or pick/putaway preference fields.
        /// Custom pick/putaway preference fields have their own specific data object definitions.
        /// </remarks>
        public IEnumerable<VELVIMEXDataObject.CustomFieldData>? CustomFields { get; set; }
        /// <summary>
        /// Data from a user prompt in a report running to print this label.
        /// </summary>
        public Dictionary<string, string>? UserPromptData { get; set; }
    }
}
