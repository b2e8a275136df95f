/*
 * Reports the internal IDs of tasks completed within one job.
 */
using System.Collections.Generic;

namespace BrisaRex.RequestMessageObjects
{
    public class TaskCompletionSubmitMessage : RequestMessage
    {
        public int JobInternalID { get; set; }
        public IEnumerable<int> CompletedTasks { get; set; }
    }
}
