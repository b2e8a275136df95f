/*
 * Holds the two bin-related move settings and converts them to and from a "Move" XML element. A
 * null element or a missing child leaves the flag false.
 */
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class MoveConfiguration
    {

        public MoveConfiguration()
        {

        }

        public MoveConfiguration(XElement moveElement):this()
        {
            if (moveElement != null)
            {
                AllowPreferredBinChange = ConfigurationHelpers.ParseBool(moveElement.Element("AllowPreferredBinChange"), false);
                TouchAndFillInBin = ConfigurationHelpers.ParseBool(moveElement.Element("TouchAndFillInBin"), false);
            }
        }

        public bool AllowPreferredBinChange { get; set; }
        public bool TouchAndFillInBin { get; set; }

        /// <summary>
        /// Always writes both flags, so the output holds every setting the constructor reads.
        /// </summary>
        public XElement ToXML(out string error)
        {
            error = string.Empty;
            XElement root = new XElement("Move");
            root.Add(new XElement("AllowPreferredBinChange", AllowPreferredBinChange));
            root.Add(new XElement("TouchAndFillInBin", TouchAndFillInBin));

            return root;
        }
    }
}
