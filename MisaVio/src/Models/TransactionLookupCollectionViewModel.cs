/*
 * Plain data row for a transaction lookup list, holding identifiers, display strings and a link to
 * one related transaction.
 */
namespace MisaVio.Models
{
    public class TransactionLookupCollectionViewModel
    {
        public enum TransactionType
        {
            SalesOrder,
            PurchaseOrder,
            Fulfillment,
            Receipt,
        }

        /// <summary>
        /// Which of the four TransactionType kinds this row describes.
        /// </summary>
        public TransactionType LookupType { get; set; }
        public string ModelType { get; set; }
        public int InternalID { get; set; }
        public string TransactionNumber { get; set; }
        public string TransactionDate { get; set; }
        public string Status { get; set; }
        public string Location { get; set; }
        public string Company { get; set; }
        public string RelatedTransaction { get; set; }
        public int RelatedTransactionInternalID { get; set; }
    }
}
