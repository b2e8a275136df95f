/*
 * A search filter definition: filter name, column, operator, join table, whether a search value is
 * required, what the filter applies to and its lookup type. It can be read from an XML node or
 * start with empty strings.
 */
using System;
using System.Xml.Linq;

namespace BrisaRex.DataObjects
{
	public class CustomSearchFilter
	{
		public CustomSearchFilter()
		{
			FilterName = string.Empty;
			ColumnName = string.Empty;
			SearchOperator = string.Empty;
			JoinTable = string.Empty;
			AppliesTo = string.Empty;
			LookupType = string.Empty;
		}

		/// <summary>
		/// Missing child elements leave the string properties null, unlike the empty strings set by
		/// the parameterless constructor.
		/// </summary>
		public CustomSearchFilter(XElement node)
		{
			FilterName = node.Element("FilterName")?.Value;
			ColumnName = node.Element("ColumnName")?.Value;
			SearchOperator = node.Element("SearchOperator")?.Value;
			JoinTable = node.Element("JoinTable")?.Value;
			// A missing element gives false, because Convert.ToBoolean returns false for null.
			// "true" or "false" in any letter case parse, and any other text throws a
			// FormatException.
			SearchValueRequired = Convert.ToBoolean(node.Element("SearchValueRequired")?.Value);
			AppliesTo = node.Element("AppliesTo")?.Value;
			LookupType = node.Element("LookupType")?.Value;
		}

		public string FilterName { get; set; }

		public string ColumnName { get; set; }

		public string SearchOperator { get; set; }

		public string JoinTable { get; set; }

		public bool SearchValueRequired { get; set; }

		public string AppliesTo { get; set; }

		public string LookupType { get; set; }
	}
}
