using VELVIMEXDataObject = BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MelnoVan.DataObjects
{
    /// <summary>
    /// Class to send to the printer, to fill the fields of a label.
    /// </summary>
    public class SubmitResultPrintData
    {
        /// <summary>
        /// Provides the submit type of the type of transaction returned in the RecordInternalID.
        /// </summary>
        public string SubmitType { get; set; }
        /// <summary>
        /// Provides the Internal ID of a created record.
        /// </summary>
        public string RecordInternalID { get; set; }
        /// <summary>
        /// Provides the Transaction Reference Number
        /// </summary>
        public string ReferenceNumber { get; set; }
        /// <summary>
        ///     Provides a list of fields on the Transaction.
        /// </summary>
        /// <remarks>
        ///     Includes a custom field, customized in customization code, and made available to VELVIMEX Ignite specification forms in which work order or transfer order is used.
        ///     Custom fields may be warehouse work order, purchase order or transfer order header and line fields, and warehouse item master and/or pick/putaway preference fields.
        ///     Custom pick/putaway preference fields have their own specific data object definitions.
        /// </remarks>
        public IEnumerable<VELVIMEXDataObject.CustomFieldData>? CustomFields { get; set; }
    }
}
