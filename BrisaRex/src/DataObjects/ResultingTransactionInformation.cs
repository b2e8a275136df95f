/*
 * Describes a transaction that resulted from another one, such as a receipt or fulfillment: its
 * id, number, source, type, status, creation date, location, the related transaction's number and
 * id, and custom fields.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ResultingTransactionInformation
    {
        /// <summary>
        /// None is the first member, so ResultingTransactionType is None on a new object until it
        /// is set.
        /// </summary>
        public enum ResultingTransactionInformationType { None, Receipt, Fulfillment };

        public ResultingTransactionInformation()
        {
            // The transaction number starts empty and the custom field list starts empty.
            this.ResultingTransactionNumber = "";
            this.CustomFields = new List<CustomFieldData>();
        }

        public int InternalId { get; set; }

        public string ResultingTransactionNumber { get; set; }

        public string Source { get; set; }

        public ResultingTransactionInformationType ResultingTransactionType { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Kept as a string, so any date formatting is up to whoever fills it.
        /// </summary>
        public string CreationDate { get; set; }

        public string Location { get; set; }

        public string RelatedTransactionNumber { get; set; }

        public int RelatedTransactionInternalId { get; set; }

        public List<CustomFieldData> CustomFields { get; set; }
    }
}
