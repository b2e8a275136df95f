using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Summarizes one run of a wave definition: its ids and name, item count, creation time as a
    /// value and as formatted text, active and completed flags, its orders, and a text list of
    /// their numbers.
    /// </summary>
    public class WaveIterationData
    {
        public int DefinitionId { get; set; }

        public string DefinitionName { get; set; }

        public int IterationId { get; set; }

        public int ItemCount { get; set; }

        public DateTime IterationCreationDateTime { get; set; }

        /// <summary>
        /// Kept apart from IterationCreationDateTime; the shown code does not link the two.
        /// </summary>
        public string FormattedCreationDateTime { get; set; }

        public bool Active { get; set; }

        public bool Completed { get; set; }

        public IEnumerable<WaveIterationOrderData> OrderData { get; set; }

        public string OrderNumberList { get; set; }
    }
}
