/*
 * Holds general app options (forced logout, item description display and truncation, item search,
 * serial validation, GS1 expiration date format) plus the list of button action mappings, and
 * round-trips them through a General XML element. The parameterless constructor sets baseline
 * defaults. The XML constructor chains to it, then overwrites each value from a same-named child
 * element, with a per-field default wherever an element is missing or unparsable. The forced
 * logout password goes through SecurityCommon.DecryptValue on read and SecurityCommon.EncryptValue
 * on write.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
	public class GeneralConfiguration
	{
		/// <summary>
		/// GS1Expiration00DateFormat and ForceLogoutAdminPassword are left null here; only the XML
		/// constructor gives them fallback values.
		/// </summary>
		public GeneralConfiguration()
		{
			this.ItemDescriptionDisplayField = DescriptionText;
			this.RealTimeSerialNumberValidation = true;
			this.ButtonActionMappings = new List<ButtonActionMapping>();
		}

		//Helper constructor
		public GeneralConfiguration(XElement generalElement)
			: this()
		{
			if (generalElement != null)
			{
				this.AllowForceLogout = ConfigurationHelpers.ParseBool(generalElement.Element("AllowForceLogout"), false);
				this.RequireForceLogoutAdminPassword = ConfigurationHelpers.ParseBool(generalElement.Element("RequireForceLogoutAdminPassword"), false);
				// Defaults to an empty string, and the decrypt step below runs only for non-empty
				// text, so an absent or empty element leaves the password empty.
				this.ForceLogoutAdminPassword = ConfigurationHelpers.ParseString(generalElement.Element("ForceLogoutAdminPassword"), "");
				if (this.ForceLogoutAdminPassword != string.Empty)
				{
					this.ForceLogoutAdminPassword = SecurityCommon.DecryptValue(this.ForceLogoutAdminPassword);
				}

				// An empty ItemDescriptionDisplayField element yields an empty string, not
				// Description, because ParseString returns element.Value whenever the element
				// exists.
				this.ItemDescriptionDisplayField = ConfigurationHelpers.ParseString(generalElement.Element("ItemDescriptionDisplayField"), GeneralConfiguration.DescriptionText);
				this.UseDescriptionIfDisplayFieldBlank = ConfigurationHelpers.ParseBool(generalElement.Element("UseDescriptionIfDisplayFieldBlank"), false);

				this.TruncateItemDescription = ConfigurationHelpers.ParseBool(generalElement.Element("TruncateItemDescription"), false);
				// Missing or non-integer text gives 0; for example "40" gives 40 and "forty" gives
				// 0.
				this.ItemDescriptionTruncationLength = ConfigurationHelpers.ParseInt(generalElement.Element("ItemDescriptionTruncationLength"), 0);
				this.IgnoreLeadingZerosOnItemSearch = ConfigurationHelpers.ParseBool(generalElement.Element("IgnoreLeadingZerosOnItemSearch"), false);
				this.ShowListOfAvailableInventoryNumbers = ConfigurationHelpers.ParseBool(generalElement.Element("ShowListOfAvailableInventoryNumbers"), false);

				// Defaults to true, matching the parameterless constructor, unlike the other
				// booleans here, which default to false.
				this.RealTimeSerialNumberValidation = ConfigurationHelpers.ParseBool(generalElement.Element("RealTimeSerialNumberValidation"), true);

                // Any text in the element is stored as is; StartOfMonth applies only when the
                // element is missing.
                this.GS1Expiration00DateFormat = ConfigurationHelpers.ParseString(generalElement.Element("GS1Expiration00DateFormat"), GeneralConfiguration.GS1ExpirationStartOfMonth);

                // Button Mappings
                XElement buttonActionMappingsElement = generalElement.Element("ButtonActionMappings");
				// Every child of ButtonActionMappings is read as a mapping, whatever its name, in
				// document order. Duplicates are kept, and a missing ButtonAction or TriggerText
				// child becomes an empty string. Items are appended to the list created by the
				// chained constructor.
				if (buttonActionMappingsElement != null)
				{
					foreach (XElement buttonActionMappingElement in buttonActionMappingsElement.Elements())
					{
						var buttonActionMapping = new ButtonActionMapping();
						buttonActionMapping.ButtonAction = ConfigurationHelpers.ParseString(buttonActionMappingElement.Element("ButtonAction"), "");
						buttonActionMapping.TriggerText = ConfigurationHelpers.ParseString(buttonActionMappingElement.Element("TriggerText"), "");
						this.ButtonActionMappings.Add(buttonActionMapping);
					}
				}

			}
			else
			{
				// Assigns the same value the chained constructor already set, so a null element
				// yields a fully default object.
				this.ItemDescriptionDisplayField = DescriptionText;
			}
		}




		public bool AllowForceLogout { get; set; }

		public bool RequireForceLogoutAdminPassword { get; set; }

		public string ForceLogoutAdminPassword { get; set; }

		public string ItemDescriptionDisplayField { get; set; }

		public bool UseDescriptionIfDisplayFieldBlank { get; set; }

		public bool TruncateItemDescription { get; set; }

		public int ItemDescriptionTruncationLength { get; set; }

        public bool IgnoreLeadingZerosOnItemSearch { get; set; }

        public const string GS1ExpirationStartOfMonth = "StartOfMonth";
        public const string GS1ExpirationEndOfMonth = "EndOfMonth";
        public string GS1Expiration00DateFormat { get; set; }

        public List<ButtonActionMapping> ButtonActionMappings { get; set; }

		public bool RealTimeSerialNumberValidation { get; set; }

		public bool ShowListOfAvailableInventoryNumbers { get; set; }

		/// <summary>
		/// Writes every field unconditionally, so a later read finds every element present and no
		/// XML-constructor default applies. A null string property becomes an empty element that
		/// reads back as ""; for example, a GS1Expiration00DateFormat left null by the
		/// parameterless constructor round-trips to "" rather than StartOfMonth.
		/// </summary>
		public XElement ToXML()
		{
			var generalElement = new XElement("General");

			var buttonActionMappingsElement = new XElement("ButtonActionMappings");

			generalElement.Add(new XElement("AllowForceLogout", this.AllowForceLogout));
			generalElement.Add(new XElement("RequireForceLogoutAdminPassword", this.RequireForceLogoutAdminPassword));
			// The password is always handed to EncryptValue, whereas the read side skips
			// decryption for empty text.
			generalElement.Add(new XElement("ForceLogoutAdminPassword", SecurityCommon.EncryptValue(this.ForceLogoutAdminPassword)));

			generalElement.Add(new XElement("ItemDescriptionDisplayField", this.ItemDescriptionDisplayField));
			generalElement.Add(new XElement("UseDescriptionIfDisplayFieldBlank", this.UseDescriptionIfDisplayFieldBlank));

			generalElement.Add(new XElement("TruncateItemDescription", this.TruncateItemDescription));
			generalElement.Add(new XElement("ItemDescriptionTruncationLength", this.ItemDescriptionTruncationLength));

			generalElement.Add(new XElement("RealTimeSerialNumberValidation", this.RealTimeSerialNumberValidation));

			generalElement.Add(new XElement("IgnoreLeadingZerosOnItemSearch", this.IgnoreLeadingZerosOnItemSearch));

			generalElement.Add(new XElement("ShowListOfAvailableInventoryNumbers", this.ShowListOfAvailableInventoryNumbers));

            generalElement.Add(new XElement("GS1Expiration00DateFormat", this.GS1Expiration00DateFormat));

            // Throws if ButtonActionMappings has been set to null, which CompanySettings.ToXML
            // catches and turns into a null result. Each mapping is written as
            // ButtonActionMapping, though reading accepts any child name.
            foreach (var buttonActionMapping in this.ButtonActionMappings)
			{
				var buttonActionMappingElement = new XElement("ButtonActionMapping");
				buttonActionMappingElement.Add(new XElement("ButtonAction", buttonActionMapping.ButtonAction));
				buttonActionMappingElement.Add(new XElement("TriggerText", buttonActionMapping.TriggerText));
				buttonActionMappingsElement.Add(buttonActionMappingElement);
			}

			generalElement.Add(buttonActionMappingsElement);

			return generalElement;
		}

		#region "Lists"
		public const string DisplayNameText = "DisplayName";
		public const string DescriptionText = "Description";

		/// <summary>
		/// Returns a new list on each call, Description first and then DisplayName; Description is
		/// also the default display field.
		/// </summary>
		public static IEnumerable<string> GetAllItemDescriptionDisplayFields()
		{
			var itemDescriptionDisplayFields = new List<string>();

			itemDescriptionDisplayFields.Add(DescriptionText);
			itemDescriptionDisplayFields.Add(DisplayNameText);

			return itemDescriptionDisplayFields;
		}
		#endregion

	}
}
