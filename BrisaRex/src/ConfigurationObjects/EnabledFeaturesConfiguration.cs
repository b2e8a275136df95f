/*
 * Holds feature on/off flags and maps them to and from an EnabledFeatures element. AssignedJobs
 * and LicensePlates default to true and Waves to false, both in the parameterless constructor and
 * when an XML child is missing or unparsable.
 */
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
	public class EnabledFeaturesConfiguration
	{
		public EnabledFeaturesConfiguration()
		{
            this.AssignedJobs = true;
            this.LicensePlates = true;

        }

        //Helper constructor
        public EnabledFeaturesConfiguration(XElement enabledFeaturesElement)
			: this()
		{
			if (enabledFeaturesElement != null)
			{
				this.AssignedJobs = ConfigurationHelpers.ParseBool(enabledFeaturesElement.Element("AssignedJobs"), true);
				this.LicensePlates = ConfigurationHelpers.ParseBool(enabledFeaturesElement.Element("LicensePlates"), true);
				this.Waves = ConfigurationHelpers.ParseBool(enabledFeaturesElement.Element("Waves"), false);
			}
		}

		public bool AssignedJobs { get; set; }

		public bool LicensePlates { get; set; }

		public bool Waves { get; set; }

		public bool Zones { get; set; }

		/// <summary>
		/// Writes the three flags the XML constructor reads, under the same names, so their values
		/// survive a round trip.
		/// </summary>
		public XElement ToXML()
		{
			var mainElement = new XElement("EnabledFeatures");

			mainElement.Add(new XElement("AssignedJobs", this.AssignedJobs));
			mainElement.Add(new XElement("LicensePlates", this.LicensePlates));
			mainElement.Add(new XElement("Waves", this.Waves));

			return mainElement;
		}
	}
}
