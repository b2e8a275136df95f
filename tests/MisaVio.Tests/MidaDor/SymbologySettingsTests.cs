/*
 * Checks that SymbologySettings come back the same after a save to XML and a load. Several
 * settings are moved off their defaults, with booleans negated so the test holds whatever the
 * defaults are. The saved element is loaded inside a Scanner parent, and the two serializations
 * must match as text.
 */
using System.Xml.Linq;
using MidaDor.Symbology;
using Xunit;

namespace MisaVio.Tests.MidaDor
{
    public class SymbologySettingsTests
    {
        [Fact]
        public void SavedToXmlAndLoadedBackGivesTheSameSettings()
        {
            SymbologySettings saved = new SymbologySettings();
            saved.Aztec.MinimumLength = 7;
            saved.Code128.MaximumLength = 42;
            saved.Codabar.SendStartStop = !saved.Codabar.SendStartStop;
            saved.EAN_13.SendCheckDigit = !saved.EAN_13.SendCheckDigit;
            saved.UPC_E.SendNumberSystem = !saved.UPC_E.SendNumberSystem;
            saved.MSI.LengthSettings.MaximumLength = 11;

            SymbologySettings loaded = new SymbologySettings();
            loaded.FromXML(new XElement("Scanner", saved.ToXML()));

            Assert.Equal(saved.ToXML().ToString(), loaded.ToXML().ToString());
            Assert.Equal(7, loaded.Aztec.MinimumLength);
            Assert.Equal(42, loaded.Code128.MaximumLength);
        }
    }
}
