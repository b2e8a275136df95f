namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Describes one portion of completed output: its quantity, bin, inventory number, and
    /// inventory status.
    /// </summary>
    public class WorkOrderCompletionInventoryData
    {
        public double Quantity { get; set; }

        public Bin Bin { get; set; }

        public InventoryNumber InventoryNumber { get; set; }

        public InventoryStatus InventoryStatus { get; set; }
    }
}
