/*
 * Returns the jobs assigned to the user.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class UserAssignedJobsResponseMessage : ResponseMessage
    {
        public IEnumerable<AssignedJob> Jobs { get; set; }
    }
}
