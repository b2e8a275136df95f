using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    /// <summary>
    /// Details for a saved transaction by tote number.
    /// </summary>
    public class LoadTransactionDetailsResponseMessage : ResponseMessage
    {
        /// <summary>
        /// TransactionItems starts as an empty list so callers can add or iterate without a null
        /// check, unless the deserializer replaces it with null from the reply.
        /// </summary>
        public LoadTransactionDetailsResponseMessage() : base()
        {
            TransactionItems = new List<TransactionItem>();
        }
        #region Properties

        /// <summary>
        /// Tote number details are queried for
        /// </summary> 
        public string ToteNumber { get; set; }

        /// <summary>
        /// Individual items saved under the tote number
        /// </summary>
        public List<TransactionItem> TransactionItems { get; set; }  

        /// <summary>
        /// Collection of custom fields associated with the tote/transaction detail
        /// </summary>
        public IEnumerable<CustomFieldData> TransactionCustomFields { get; set; }

        /// <summary>
        /// Collection of custom fields associated with the transaction for the item displayed
        /// </summary>
        public IEnumerable<CustomFieldData> ItemCustomFields { get; set; }

        /// <summary>
        /// Collection of update custom fields for the inventory number
        /// </summary>
        public IEnumerable<CustomFieldData> InventoryNumberCustomFields { get; set; }
        #endregion
    }
}
