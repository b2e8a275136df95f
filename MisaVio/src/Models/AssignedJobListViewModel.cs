/*
 * Wraps one AssignedJob and turns its fields into display strings; Job hands back the same wrapped
 * object for callers that need more than text.
 */
using System;
using System.Linq;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class AssignedJobListViewModel
    {
        private readonly AssignedJob job;

        public AssignedJobListViewModel(AssignedJob assignedJob)
        {
            job = assignedJob;
        }

        public string JobID
        {
            get
            {
                return job.InternalID.ToString();
            }
        }

        public string AssignedJobTypeText
        {
            get
            {
                return job.AssignedJobType.ToString();
            }
        }

        public string DueDate
        {
            get
            {
                return job.DueDate.ToShortDateString();
            }
        }

        public string JobPriority
        {
            get
            {
                // Zero and negative priorities both show as "No Priority".
                if (job.Priority > 0)
                {
                    return job.Priority.ToString();
                }

                return "No Priority";
            }
        }

        public string TaskCount
        {
            get
            {
                return job.Tasks.Count().ToString();
            }
        }

        public string JobStatus
        {
            get
            {
                // Today at midnight is compared with the due date, so a job due at any time today
                // is not overdue, while one due yesterday at 23:00 is.
                DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                // Overdue is checked before every other state, so a job in progress past its due
                // date still shows "Overdue".
                if (today.CompareTo(job.DueDate) > 0)
                {
                    return "Overdue";
                }

                // IsLoaded is checked before InProgress, so a job that is both reports "Load to
                // Device".
                if (job.IsLoaded)
                {
                    return "Load to Device";
                }

                if (job.InProgress)
                {
                    return "In Progress";
                }

                return "Not Started";
            }
        }

        public AssignedJob Job
        {
            get
            {
                return job;
            }
        }
    }
}
