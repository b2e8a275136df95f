/*
 * Stores a default value for a workflow field at a location. Static lookups report which fields a
 * workflow supports and which validation each field gets.
 */
using System.Collections.Generic;

namespace BrisaRex.ConfigurationObjects
{
	public class DefaultWorkflowFieldValue
	{
		public DefaultWorkflowFieldValue()
		{
		}

		#region "Defined workflow fields"
		public const string AllLocations = "All Locations";
		public const string BinField = "Bin";
		public const string QuantityField = "Quantity";
		#endregion

		public string LocationName { get; set; }

		public int LocationId { get; set; }

		public string WorkflowField { get; set; }

		public string DefaultValue { get; set; }

		/// <summary>
		/// Only the exact, case-sensitive name "Picking" yields fields, Bin then Quantity; any
		/// other name, including null, gets a new empty list.
		/// </summary>
		public static List<string> GetWorkflowFieldList(string workflow)
		{
			if (workflow == "Picking")
			{
				var workflowFields = new List<string>();
				workflowFields.Add(BinField);
				workflowFields.Add(QuantityField);

				return workflowFields;
			}
			else
			{
				return new List<string>();
			}
		}

		/// <summary>
		/// Bin maps to Bin validation and Quantity to Numeric; anything else, including
		/// AllLocations or null, gets None.
		/// </summary>
		public static FieldValidationTypes GetFieldValidationType(string workflowField)
		{
			switch (workflowField)
			{
				case BinField:
					return FieldValidationTypes.Bin;

				case QuantityField:
					return FieldValidationTypes.Numeric;

				default:
					return FieldValidationTypes.None;
			}
		}

		public enum FieldValidationTypes
		{
			Bin,
			Numeric,
			None
		}
	}
}
