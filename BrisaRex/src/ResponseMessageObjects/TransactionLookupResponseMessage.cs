/*
 * Returns transaction lookup results, split into orders and resulting transactions.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class TransactionLookupResponseMessage : ResponseMessage
    {
        /// <summary>
        /// Both lists start empty, so a search with no matches returns empty lists rather than
        /// null.
        /// </summary>
        public TransactionLookupResponseMessage() : base()
        {
            Orders = new List<OrderInformation>();
            ResultingTransactions = new List<ResultingTransactionInformation>();
        }

        public List<OrderInformation> Orders { get; set; }
        public List<ResultingTransactionInformation> ResultingTransactions { get; set; }
    }
}
