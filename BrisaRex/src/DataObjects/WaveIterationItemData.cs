namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Describes one item line in a wave order: its ids, line number, quantity, and whether it is
    /// completed.
    /// </summary>
    public class WaveIterationItemData
    {
        public int WaveIterationItemID { get; set; }

        public int WaveOrderID { get; set; }

        public int ItemInternalID { get; set; }

        public int LineNumber { get; set; }

        public double Quantity { get; set; }

        public bool Completed { get; set; }
    }
}
