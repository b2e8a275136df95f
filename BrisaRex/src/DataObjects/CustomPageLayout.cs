/*
 * Reads and writes the definition of a custom screen as XML. The root VALNETIACustom holds a
 * Screen element with version, name, title, storage script, table name, optional Printing labels,
 * a Layout list and CustomConfigurationData pairs. A constructor taking a file name or an element
 * fills the object through LoadFromXML, and each Layout child becomes a CustomPageRowLayout. ToXML
 * builds the same shape back, so its output can be passed to the XElement constructor.
 */
using System.Collections.Generic;
using System.Xml.Linq;


namespace BrisaRex.DataObjects
{
	/// <summary>
	/// Screen layout read from and written back to a VALNETIACustom XML document.
	/// </summary>
	public class CustomPageLayout
    {
		/// <summary>
		/// Every other constructor runs this first, so strings start empty and collections exist
		/// even when loading fails or the root is wrong.
		/// </summary>
		public CustomPageLayout()
		{
			Name = "";
			Title = "";
			SalesSystemStorageScript = "";
			SalesSystemTableName = "";
			DefaultLabel = "";
			AvailableLabels = new List<string>();
			RowLayouts = new List<CustomPageRowLayout>();
			CustomConfigurationData = new Dictionary<string, string>();
		}

		/// <summary>
		/// A file that cannot be loaded or parsed, or a Screen missing a required element, has its
		/// message written to the console instead of being thrown. The object then keeps the
		/// defaults, or whatever fields were set before the failure.
		/// </summary>
		public CustomPageLayout(string configFileName)
			:this()
		{
			try
			{
				XDocument loaded = XDocument.Load(configFileName);
				if (loaded == null || loaded.Root == null) return;
				LoadFromXML(loaded.Root);
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Unlike the file constructor, this one does not catch errors, so a malformed element
		/// throws to the caller.
		/// </summary>
		public CustomPageLayout(XElement element)
			:this()
		{
			LoadFromXML(element);
		}

		public int Version { get; set; }
		public string Name { get; set; }
		public string Title { get; set; }
		public bool IsMultiOperation { get; set; }
		public string SalesSystemStorageScript { get; set; }
		public string SalesSystemTableName { get; set; }
		public string DefaultLabel { get; set; }
		public List<string> AvailableLabels { get; set; }
		public List<CustomPageRowLayout> RowLayouts { get; set; }
		public Dictionary<string, string> CustomConfigurationData { get; set; }

		#region Helper Methods

		/// <summary>
		/// Fills properties from the root element. Screen, Version, Name and Title must be present,
		/// or reading their Value throws a NullReferenceException. Version must also be integer
		/// text, or Convert.ToInt32 throws.
		/// </summary>
		private void LoadFromXML(XElement rootElement)
		{
			// The root name must be exactly VALNETIACustom. Any other name loads nothing and
			// leaves the defaults.
			if (rootElement.Name != "VALNETIACustom") return;

			XElement Screen = rootElement.Element("Screen");
			Version = System.Convert.ToInt32(Screen.Element("Version").Value);
			Name = Screen.Element("Name").Value;
			Title = Screen.Element("Title").Value;
			IsMultiOperation = false;
			// Only the exact lowercase text "true" turns the flag on. "True" or a missing element
			// leaves it false. ToXML writes the bool as "true" or "false", so a saved layout reads
			// back correctly.
			if (Screen.Element("IsMultiOperation")?.Value == "true")
				IsMultiOperation = true;
			// A missing element sets these to null, replacing the empty-string default.
			SalesSystemStorageScript = Screen.Element("SalesSystemStorageScript")?.Value;
			SalesSystemTableName = Screen.Element("SalesSystemTableName")?.Value;
			XElement printingElement = Screen.Element("Printing");
			if (printingElement != null)
			{
				DefaultLabel = printingElement.Element("DefaultLabel")?.Value;
				// The list is replaced only when AvailableLabels has at least one child. Every
				// child's text is taken whatever its element name, and otherwise the empty list
				// from the constructor stays.
				if (printingElement.Element("AvailableLabels") != null && printingElement.Element("AvailableLabels").HasElements)
				{
					var tempList = new List<string>();
					foreach (var assetLabelElement in printingElement.Element("AvailableLabels").Elements())
					{
						tempList.Add(assetLabelElement.Value);
					}

					AvailableLabels = tempList;
				}
			}

			// Each child of every Layout element becomes one row, in document order, whatever the
			// child element is named.
			foreach (XElement layoutElement in Screen.Elements("Layout").Elements())
			{
				var newRowLayout = new CustomPageRowLayout(layoutElement);
				RowLayouts.Add(newRowLayout);
			}

			if (Screen.Elements("CustomConfigurationData") != null)
			{
				foreach (var customDataElement in Screen.Elements("CustomConfigurationData").Elements())
				{
					// Each child needs a name attribute, or reading its Value throws. A repeated
					// name also throws, because Dictionary.Add rejects duplicate keys.
					CustomConfigurationData.Add(customDataElement.Attribute("name").Value, customDataElement.Value);
				}
			}
		}

		/// <summary>
		/// Creates a formatted XML document element 
		/// </summary>
		public XElement ToXML()
		{
			// Builds the element tree in memory and does not save it. Elements are written in the
			// names and nesting that LoadFromXML expects.
			var result = new XElement("VALNETIACustom");
			var screen = new XElement("Screen");
			var layout = new XElement("Layout");
			var customConfigElement = new XElement("CustomConfigurationData");

			screen.Add(new XElement("Version", Version));
			screen.Add(new XElement("Name", Name));
			screen.Add(new XElement("Title", Title));
			screen.Add(new XElement("IsMultiOperation", IsMultiOperation));
			screen.Add(new XElement("SalesSystemStorageScript", SalesSystemStorageScript));
			screen.Add(new XElement("SalesSystemTableName", SalesSystemTableName));

			// Printing is written whenever the list is non-null, even when it is empty. Reading
			// back an empty AvailableLabels then leaves the defaults in place.
			if (AvailableLabels != null)
			{
				var printingElement = new XElement("Printing");
				var availableLabelsElement = new XElement("AvailableLabels");
				printingElement.Add(new XElement("DefaultLabel", DefaultLabel));
				foreach (var label in AvailableLabels)
				{
					availableLabelsElement.Add(new XElement("Label", label));
				}

				printingElement.Add(availableLabelsElement);
				screen.Add(printingElement);
			}

			// Rows are written as RowLayout elements in list order; LoadFromXML reads back any
			// child name under Layout. Every row needs a non-null PickerItemList, because its
			// Count is read below.
			foreach (CustomPageRowLayout row in RowLayouts)
			{
				var rowElement = new XElement("RowLayout");
				rowElement.Add(new XElement("Name", row.Name));
				rowElement.Add(new XElement("LabelText", row.LabelText));
				rowElement.Add(new XElement("Type", row.ControlType));
				rowElement.Add(new XElement("IsRequired", row.IsRequired));
				// LookupScriptName is only written for rows whose type is exactly "Entry", so it
				// is lost on a round trip for any other control type.
				if (row.ControlType == "Entry")
				{
					rowElement.Add(new XElement("LookupScriptName", row.LookupScriptName));					
				}

				if (row.PickerItemList.Count > 0)
				{
					var pickerList = new XElement("PickerItemList");
					foreach (var item in row.PickerItemList)
					{
						pickerList.Add(new XElement("Item", item));
					}
					rowElement.Add(pickerList);
				}

				rowElement.Add(new XElement("SalesSystemColumnName", row.SalesSystemColumnName));
				rowElement.Add(new XElement("SalesSystemColumnType", row.SalesSystemColumnType));
				layout.Add(rowElement);
			}

			// Each pair becomes a CustomData element whose text is the value and whose name
			// attribute is the key, the shape LoadFromXML reads back.
			foreach (var key in CustomConfigurationData.Keys)
			{
				var configDataElement = new XElement("CustomData", CustomConfigurationData[key]);
				configDataElement.SetAttributeValue("name", key);
				customConfigElement.Add(configDataElement);
			}

			// CustomConfigurationData is written before Layout. LoadFromXML finds both by element
			// name, so their order does not matter when reading.
			screen.Add(customConfigElement);
			screen.Add(layout);
			result.Add(screen);
			return result;
		}

		#endregion
	}
}
