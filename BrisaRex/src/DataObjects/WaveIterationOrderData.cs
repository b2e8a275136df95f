using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Describes one order in a wave iteration: its ids, order number, active and completed flags,
    /// and its item lines.
    /// </summary>
    public class WaveIterationOrderData
    {
        public int WaveIterationOrderID { get; set; }

        public int WaveHeaderID { get; set; }

        public int OrderInternalID { get; set; }

        public string OrderNumber { get; set; }

        public bool Active { get; set; }

        public bool Completed { get; set; }

        public IEnumerable<WaveIterationItemData> ItemData { get; set; }
    }
}
