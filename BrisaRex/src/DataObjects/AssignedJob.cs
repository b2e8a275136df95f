/*
 * Plain records for work assigned to a device user: a job holds its type, schedule, priority,
 * progress flags and a sequence of tasks, and each task carries either order information or count
 * information. ParseJobType is the only logic, and it turns a job type string into the JobType
 * enum.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class AssignedJob
    {
		public int InternalID { get; set; }
		public JobType AssignedJobType { get; set; }
		public System.DateTime StartDate { get; set; }
		public System.DateTime DueDate { get; set; }
		public int Priority { get; set; }
		public bool InProgress { get; set; }
		public bool IsLoaded { get; set; }

		public IEnumerable<AssignedTask> Tasks { get; set; }

		/// <summary>
		/// Matches the exact, case-sensitive strings only, so "Inventory Count" with a space maps
		/// to InventoryCount and "inventory count" maps to Unknown. Null or any other text also
		/// falls to Unknown, and Delivery and CycleCount are never returned here.
		/// </summary>
		public static JobType ParseJobType(string jobType)
		{
			switch (jobType)
			{
				case "Pick":
					return JobType.Pick;
				case "Receive":
					return JobType.Receive;
				case "Inventory Count":
					return JobType.InventoryCount;
				case "Bin Count":
					return JobType.BinCount;
				default:
					return JobType.Unknown;
			}
		}

		public enum JobType
		{
			/// <summary>
			/// Unknown is fixed at 0, so a JobType that was never assigned reads as Unknown.
			/// </summary>
			Unknown = 0,
			Pick,
			Receive,
			InventoryCount,
			BinCount,
			Delivery,
			CycleCount
		}
	}

	public class AssignedTask
	{
		public int InternalID { get; set; }
		public TaskType AssignedTaskType { get; set; }
		public bool InProgress { get; set; }
		public bool IsLoaded { get; set; }
		public bool Completed { get; set; }

		public OrderInformation TaskOrderInformation { get; set; }

		public CountInformation TaskCountInformation { get; set; }

		// could be one of the transaction types and/or physical count types.
		public enum TaskType
		{
			SalesOrder,
			PurchaseOrder,
			TransferOrder,
			BinCount,
			InventoryCount
		}
	}
}
