/*
 * Updates one job's task statuses. Its in-progress and loaded flags are nullable, so either flag
 * can be left unset.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class UpdateJobStatusRequestMessage : RequestMessage
    {
        public int JobID { get; set; }
        public bool? InProgress { get; set; }
        public bool? IsLoaded { get; set; }
        public IEnumerable<AssignedTaskStatus> TaskStatuses { get; set; }
    }
}
