namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Records why an item was skipped, by item name, bin name and reason text.
    /// </summary>
    public class SaveSessionReasonListInfo
    {
        public string ItemName { get; set; }

        public string BinName { get; set; }

        public string Reason { get; set; }
    }
}
