/*
 * A search result column with name, label, summary and join table, read from an XML node or left
 * empty.
 */
using System.Xml.Linq;

namespace BrisaRex.DataObjects
{
	public class CustomSearchColumn
	{
		public CustomSearchColumn()
		{
			Name = string.Empty;
			Label = string.Empty;
			Summary = string.Empty;
			JoinTable = string.Empty;
		}

		/// <summary>
		/// A missing child element leaves that property null, whereas the parameterless constructor
		/// sets empty strings.
		/// </summary>
		public CustomSearchColumn(XElement node)
		{
			Name = node.Element("Name")?.Value;
			Label = node.Element("Label")?.Value;
			Summary = node.Element("Summary")?.Value;
			JoinTable = node.Element("JoinTable")?.Value;
		}

		public string Name { get; set; }

		public string Label { get; set; }

		public string Summary { get; set; }

		public string JoinTable { get; set; }
	}
}
