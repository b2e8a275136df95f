/*
 * Holds four count-workflow switches and maps them to and from a Count element. Each switch is
 * false when the element or its child is missing or is not a valid boolean. ToXML always writes
 * all four, so a written element reads back with the same values.
 */
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class CountConfiguration
    {
        public CountConfiguration()
        {

        }

        //Helper constructor
        public CountConfiguration(XElement countElement)
            : this()
        {
            // A null element leaves all four flags at false, the bool default.
            if (countElement != null)
            {
                this.LockCounts = ConfigurationHelpers.ParseBool(countElement.Element("LockCounts"), false);
                this.ShowExpectedAmount = ConfigurationHelpers.ParseBool(countElement.Element("ShowExpectedAmount"), false);
                this.AllowBinRecount = ConfigurationHelpers.ParseBool(countElement.Element("AllowBinRecount"), false);
                this.LoadZeroEntries = ConfigurationHelpers.ParseBool(countElement.Element("LoadZeroEntries"), false);
            }
        }

        public bool LockCounts { get; set; }

        public bool ShowExpectedAmount { get; set; }

        public bool AllowBinRecount { get; set; }

        public bool LoadZeroEntries { get; set; }

        /// <summary>
        /// Cannot report a failure: error is always set to empty, and the out parameter only
        /// matches the ToXML(out string) shape that CompanySettings calls on each section.
        /// </summary>
        public XElement ToXML(out string error)
        {
            error = string.Empty;

            var countElement = new XElement("Count");

            countElement.Add(new XElement("LockCounts", this.LockCounts));
            countElement.Add(new XElement("ShowExpectedAmount", this.ShowExpectedAmount));
            countElement.Add(new XElement("AllowBinRecount", this.AllowBinRecount));
            countElement.Add(new XElement("LoadZeroEntries", this.LoadZeroEntries));

            return countElement;
        }
    }
}
