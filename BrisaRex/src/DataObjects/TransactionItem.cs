namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Describes one item movement: location and bin names, the item or kit, the requested and
    /// submitted quantities, unit of measure, inventory status, and inventory number.
    /// </summary>
    public class TransactionItem
    {
        public string LocationName { get; set; }

        public string BinName { get; set; }

        public InventoryItem InventoryItem { get; set; }

        public Kit KitItem { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// Kept apart from Quantity so the amount actually submitted can differ from the amount
        /// asked for.
        /// </summary>
        public double SubmittedQuantity { get; set; }

        public UnitOfMeasure UnitOfMeasure { get; set; }

        public InventoryStatus InventoryStatus { get; set; }

        public InventoryNumber InventoryNumber { get; set; }
    }
}
