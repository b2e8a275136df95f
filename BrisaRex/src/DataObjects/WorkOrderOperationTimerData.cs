using System;

namespace BrisaRex.DataObjects
{
    /// <summary>
    /// Records one operation's id, start and end times, and an elapsed time value; nothing here
    /// works out ElapsedTime from the two times.
    /// </summary>
    public class WorkOrderOperationTimerData
    {
        public int OperationInternalID { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public double ElapsedTime { get; set; }
    }
}
