/*
 * Display row for one transaction item: it holds raw values and derives the text and visibility
 * flags a list template can bind to. Derived properties are computed on each read, and the class
 * raises no change notifications, so a bound view does not see later edits unless it rebinds.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class TransactionItemCollectionViewModel
    {
        /// <summary>
        /// Classifies the row; nothing in this class reads it, so it only guides callers.
        /// </summary>
        public enum TransactionItemType
        {
            PickableOrderItem,
            ReceivableOrderItem,
            ResultingTransactionItem,
            Other,
        }

        public TransactionItem ItemData { get; set; }
        public TransactionItemType ItemType { get; set; }
        public bool Selected { get; set; }

        public string ItemName {get;set;}
        public double Quantity { get; set; }

        /// <summary>
        /// Appends the unit name when a unit is set, e.g. Quantity 3 with unit "ea" gives "3 ea";
        /// with no unit it is just "3". Number formatting follows the current culture.
        /// </summary>
        public string QuantityText
        {
            get
            {
                return ItemUnitOfMeasure is null ? Quantity.ToString() : $"{Quantity} {ItemUnitOfMeasure.UnitName}";
            }
        }
        public double QuantityRemaining { get; set; }
        /// <summary>
        /// Same formatting as QuantityText, applied to QuantityRemaining.
        /// </summary>
        public string QuantityRemainingText
        {
            get
            {
                return ItemUnitOfMeasure is null ? QuantityRemaining.ToString() : $"{QuantityRemaining} {ItemUnitOfMeasure.UnitName}";
            }
        }
        public double QuantityOrdered { get; set; }
        /// <summary>
        /// Same formatting as QuantityText, applied to QuantityOrdered.
        /// </summary>
        public string QuantityOrderedText
        {
            get
            {
                return ItemUnitOfMeasure is null ? QuantityOrdered.ToString() : $"{QuantityOrdered} {ItemUnitOfMeasure.UnitName}";
            }
        }
        public string Location { get; set; }
        public string BinName { get; set; }
        /// <summary>
        /// False for null, empty or whitespace-only bin names, so blank bins stay hidden.
        /// </summary>
        public bool ShowBinName
        {
            get
            {
                return !string.IsNullOrWhiteSpace(BinName);
            }
        }
        public InventoryStatus Status { get; set; }
        /// <summary>
        /// Falls back to an empty string so a missing status binds as blank, not null.
        /// </summary>
        public string StatusName
        {
            get
            {
                return Status is null ? "" : Status.Name;
            }
        }
        public bool ShowStatus
        {
            get
            {
                return Status is not null;
            }
        }
        public InventoryNumber InventoryNumber { get; set; }
        /// <summary>
        /// Empty string when no inventory number is set; ShowInventoryNumber hides it then.
        /// </summary>
        public string InventoryNumberText
        {
            get
            {
                return InventoryNumber is not null ? InventoryNumber.Name : "";
            }
        }
        public bool ShowInventoryNumber
        {
            get
            {
                return InventoryNumber is not null;
            }
        }
        public UnitOfMeasure ItemUnitOfMeasure { get; set; }
    }
}
