using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Holds the timing for a wave: an interval with start and end times, a list of set times, and
    /// the days of the week it runs.
    /// </summary>
    public class WaveDefinitionTimingData
    {
        public int Interval { get; set; }

        public DateTime IntervalStartTime { get; set; }

        public DateTime IntervalEndTime { get; set; }

        /// <summary>
        /// Neither list is created here, so both stay null until assigned.
        /// </summary>
        public List<DateTime> Times { get; set; }

        public List<DayOfWeek> Days { get; set; }
    }
}
