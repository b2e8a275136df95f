/*
 * Holds the put-away settings: several flags, an integer scanning mode, and a skip-suggestion
 * group with its list of reasons. The XElement constructor reads each value through
 * ConfigurationHelpers with a fallback default. ToXML writes the same element names under PutAway
 * and SkipSuggestion, so its output can be read back. Scanning modes are stored as int codes, with
 * separate text constants as their display names.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class PutAwayConfiguration
    {
        /// <summary>
        /// ScanningMode stores and ToXML writes these codes; the *Text constants pair with them by
        /// name only, and no code here converts between the two.
        /// </summary>
        public const int StandardScanningMode = 1;
        public const int FastScanScanningMode = 2;

        public const string StandardScanningModeText = "Standard";
        public const string FastScanScanningModeText = "Fast Scan";

        /// <summary>
        /// Used alone, this leaves every flag false, ScanningMode at 0 rather than
        /// StandardScanningMode, and SkipSuggestionReasons null.
        /// </summary>
        public PutAwayConfiguration()
        { }

        public PutAwayConfiguration(XElement putAwayElement) : this()
        {
            // A null element keeps those defaults.
            if (putAwayElement != null)
            {
                AllowPreferredBinChange = ConfigurationHelpers.ParseBool(putAwayElement.Element("AllowPreferredBinChange"), false);
                // When the element is missing, the fallback is StandardScanningMode (1); any
                // integer is accepted, with no check against 1 or 2.
                ScanningMode = ConfigurationHelpers.ParseInt(putAwayElement.Element("ScanningMode"), StandardScanningMode);
                AllowIndividualPutAwayForLPs = ConfigurationHelpers.ParseBool(putAwayElement.Element("AllowIndividualPutAwayForLPs"), false);
                TouchAndFillInBin = ConfigurationHelpers.ParseBool(putAwayElement.Element("TouchAndFillInBin"), false);

                XElement skipSuggestionElement = putAwayElement.Element("SkipSuggestion");

                // Without SkipSuggestion, both skip flags stay false and the reasons stay null.
                if (skipSuggestionElement != null)
                {
                    MustProvideReasonForSkip = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("MustProvideReasonForSkip"), false);
                    AllowFreeFormSkipReason = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("AllowFreeFormSkipReason"), false);

                    if (skipSuggestionElement.Element("SkipReasons") != null)
                    {
                        List<string> values = new List<string>();

                        // Every child's text is taken regardless of its name. An empty SkipReasons
                        // gives an empty list, while a missing one leaves null.
                        foreach (XElement element in skipSuggestionElement.Element("SkipReasons").Elements())
                        {
                            values.Add(element.Value);
                        }

                        SkipSuggestionReasons = values;
                    }
                }
            }
        }

        public bool MustProvideReasonForSkip { get; set; }
        public bool AllowFreeFormSkipReason { get; set; }
        public IEnumerable<string> SkipSuggestionReasons { get; set; }
        public bool AllowPreferredBinChange { get; set; }
        public bool TouchAndFillInBin { get; set; }

        /// <summary>
        /// Returns a new list in order Standard, then Fast Scan.
        /// </summary>
        public static IEnumerable<string> GetAllScanningModeText()
        {
            List<string> values = new List<string>();
            values.Add(PutAwayConfiguration.StandardScanningModeText);
            values.Add(PutAwayConfiguration.FastScanScanningModeText);
            return values;
        }
        public int ScanningMode { get; set; }
        public bool AllowIndividualPutAwayForLPs { get; set; }

        /// <summary>
        /// Error is always empty. SkipReasons is always written even when there are no reasons, so
        /// a null list is read back as an empty one.
        /// </summary>
        public XElement ToXML(out string error)
        {
            error = string.Empty;
            XElement putAwayElement = new XElement("PutAway");
            XElement skipSuggestionElement = new XElement("SkipSuggestion");
            XElement skipReasonsElement = new XElement("SkipReasons");

            putAwayElement.Add(new XElement("AllowPreferredBinChange", this.AllowPreferredBinChange));
            putAwayElement.Add(new XElement("TouchAndFillInBin", this.TouchAndFillInBin));
            // Written as the numeric code, which ParseInt reads on load.
            putAwayElement.Add(new XElement("ScanningMode", this.ScanningMode));
            putAwayElement.Add(new XElement("AllowIndividualPutAwayForLPs", this.AllowIndividualPutAwayForLPs));
            skipSuggestionElement.Add(new XElement("MustProvideReasonForSkip", this.MustProvideReasonForSkip));
            skipSuggestionElement.Add(new XElement("AllowFreeFormSkipReason", this.AllowFreeFormSkipReason));

            if (this.SkipSuggestionReasons != null)
            {
                foreach (string reason in this.SkipSuggestionReasons)
                {
                    skipReasonsElement.Add(new XElement("Reason", reason));
                }
            }
            skipSuggestionElement.Add(skipReasonsElement);
            putAwayElement.Add(skipSuggestionElement);

            return putAwayElement;
        }
    }
}
