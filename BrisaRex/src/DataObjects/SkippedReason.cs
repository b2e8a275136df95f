namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Records the reason text for a skipped pick or put-away, keyed by order, item and bin ids.
    /// </summary>
    public class SkippedReason
    {
        public int OrderInternalID { get; set; }
        public int ItemInternalID { get; set; }

        public int BinInternalID { get; set; }

        public string Reason { get; set; }
    }
}
