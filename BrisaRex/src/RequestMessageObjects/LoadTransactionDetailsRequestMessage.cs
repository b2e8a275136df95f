/*
 * Asks for one transaction's details by ID. Its order type and resulting transaction type are
 * given as enums nested in the data classes.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class LoadTransactionDetailsRequestMessage : RequestMessage
    {
        public int TransactionId { get; set; }
        public OrderInformation.OrderInformationType OrderType { get; set; }
        public ResultingTransactionInformation.ResultingTransactionInformationType ResultingTransactionType { get; set; }
    }
}
