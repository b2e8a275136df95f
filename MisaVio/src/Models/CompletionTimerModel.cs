/*
 * Records when one named operation started and ended and formats the time between them.
 */
using System;

namespace MisaVio.Models
{
    public class CompletionTimerModel
    {
        public int OperationID { get; set; }
        public string OperationName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string ElapsedTimeText
        {
            get
            {
                // The hh specifier shows only the hours part of the span, so 1 day 2 hours 5
                // minutes prints as "02:05:00"; the backslashes escape the colons.
                return (EndTime - StartTime).ToString("hh\\:mm\\:ss");
            }
        }
    }
}
