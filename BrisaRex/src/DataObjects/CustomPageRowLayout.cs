/*
 * Describes one row of a custom screen: its control type, label, name, required flag, lookup
 * script, picker items and the column and column type its value maps to. The constants list the
 * known control type and column type strings. The XElement constructor reads a row as written by
 * CustomPageLayout.ToXML.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace BrisaRex.DataObjects
{
    public class CustomPageRowLayout
    {
		public const string EntryControlType = "Entry";
		public const string LabelControlType = "Label";
		public const string PickerControlType = "Picker";
		public const string DatePickerControlType = "DatePicker";
		public const string SwitchControlType = "Switch";

		public const string StringColumnType = "string";
		public const string SelectColumnType = "select";
		public const string NumericColumnType = "numeric";
		public const string DateColumnType = "date";
		public const string BooleanColumnType = "boolean";

		/// <summary>
		/// Always creates PickerItemList, which CustomPageLayout.ToXML reads without a null check.
		/// </summary>
		public CustomPageRowLayout()
		{
			PickerItemList = new List<string>();
		}

		/// <summary>
		/// Loads one row element after the list is created, so picker items can be appended.
		/// </summary>
		public CustomPageRowLayout(XElement element)
			:this()
		{
			LoadFromXML(element);
		}

		public string ControlType { get; set; }
		public string LabelText { get; set; }
		public string Name { get; set; }
		public bool IsRequired { get; set; }
		public string LookupScriptName { get; set; }
		public List<string> PickerItemList { get; set; }
		public string SalesSystemColumnName { get; set; }
		public string SalesSystemColumnType { get; set; }

		#region Helper Methods

		/// <summary>
		/// Any missing child element leaves its property null instead of failing, so a row can
		/// contain only the elements it needs.
		/// </summary>
		private void LoadFromXML(XElement element)
		{
			ControlType = element.Element("Type")?.Value;
			LabelText = element.Element("LabelText")?.Value;
			Name = element.Element("Name")?.Value;
			IsRequired = false;
			// Only the exact lowercase text "true" sets IsRequired; any other text or a missing
			// element gives false.
			if (element.Element("IsRequired")?.Value == "true")
				IsRequired = true;
			LookupScriptName = element.Element("LookupScriptName")?.Value;
			// Picker items are added in document order. An empty or missing PickerItemList leaves
			// the list empty.
			if (element.Element("PickerItemList") != null && element.Element("PickerItemList").Elements().Count() > 0)
			{
				foreach (var item in element.Element("PickerItemList").Elements())
				{
					PickerItemList.Add(item.Value);
				}

			}
			SalesSystemColumnName = element.Element("SalesSystemColumnName")?.Value;
				SalesSystemColumnType = element.Element("SalesSystemColumnType")?.Value;
		}
		#endregion
    }
}
