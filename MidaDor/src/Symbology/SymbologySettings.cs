/*
 * Aggregates barcode option objects for 32 formats and saves or loads them as one
 * SymbologySettings XML tree. The 21 formats that need only a length range share
 * LengthSymbologySettings, while the rest use their own classes with check digit and output flags.
 * ToXML collects each part's element under one root and FromXML hands each part the node it
 * expects, so the two methods must list the same parts under the same names. FromXML takes the
 * element that contains SymbologySettings, not the SymbologySettings element itself.
 */
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class SymbologySettings
    {
        /// <summary>
        /// Seeds each format with default length limits, e.g. QR Code 1 to 7089 and Code 128 0 to
        /// 80; FromXML later overwrites only the values it finds and parses, so these defaults
        /// remain for any value not parsed from saved text.
        /// </summary>
        public SymbologySettings()
        {
            // Aztec allows up to 3828 characters; the maximum, like every limit here, is only a
            // stored number, and nothing in this class compares decoded data against it.
            Aztec = new LengthSymbologySettings()
            {
                MaximumLength = 3828,
                MinimumLength = 1
            };
            ChinaPost = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 4
            };
            CodablockA = new LengthSymbologySettings()
            {
                MaximumLength = 2048,
                MinimumLength = 0
            };
            CodablockF = new LengthSymbologySettings()
            {
                MaximumLength = 2048,
                MinimumLength = 0
            };
            // Code128 and GS1_128 share the 0 to 80 range but are separate instances, so each is
            // saved and loaded under its own element name.
            Code128 = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 0
            };
            Composite = new LengthSymbologySettings()
            {
                MaximumLength = 300,
                MinimumLength = 1
            };
            DataMatrix = new LengthSymbologySettings()
            {
                MaximumLength = 3116,
                MinimumLength = 1
            };
            DotCode = new LengthSymbologySettings()
            {
                MaximumLength = 2400,
                MinimumLength = 1
            };
            GridMatrix = new LengthSymbologySettings()
            {
                MaximumLength = 2751,
                MinimumLength = 1
            };
            GS1_128 = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 0
            };
            GS1_DataBar = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 1
            };
            HanXin = new LengthSymbologySettings()
            {
                MaximumLength = 6000,
                MinimumLength = 1
            };
            IATA2Of5 = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 4
            };
            KoreanPost = new LengthSymbologySettings()
            {
                MaximumLength = 48,
                MinimumLength = 4
            };
            Matrix2Of5 = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 4
            };
            Maxicode = new LengthSymbologySettings()
            {
                MaximumLength = 150,
                MinimumLength = 1
            };
            MicroPDF417 = new LengthSymbologySettings()
            {
                MaximumLength = 2750,
                MinimumLength = 1
            };
            PDF417 = new LengthSymbologySettings()
            {
                MaximumLength = 2750,
                MinimumLength = 1
            };
            QRCode = new LengthSymbologySettings()
            {
                MaximumLength = 7089,
                MinimumLength = 1
            };
            Standard2Of5 = new LengthSymbologySettings()
            {
                MaximumLength = 48,
                MinimumLength = 4
            };
            Telepen = new LengthSymbologySettings()
            {
                MaximumLength = 60,
                MinimumLength = 1
            };

            // The remaining formats get their own classes, whose constructors set their own
            // defaults; the EAN and UPC flags are set here because those classes have no
            // constructors of their own.
            Codabar = new CodabarSymbologySettings();
            Code11 = new Code11SymbologySettings();
            Code39 = new Code39SymbologySettings();
            Code93 = new Code93SymbologySettings();
            EAN_13 = new EANSymbologySettings()
            {
                SendCheckDigit = false
            };
            EAN_8 = new EANSymbologySettings()
            {
                SendCheckDigit = false
            };
            Interleaved2Of5 = new Interleaved2Of5SymbologySettings();
            MSI = new MSISymbologySettings();
            Postal = new PostalSymbologySettings();
            UPC_A = new UPCSymbologySettings()
            {
                SendCheckDigit = false,
                SendNumberSystem = false
            };
            UPC_E = new UPCSymbologySettings()
            {
                SendCheckDigit = false,
                SendNumberSystem = false
            };
        }

        /// <summary>
        /// Length-only formats; each property holds its own instance, so changing one format's
        /// limits does not affect another's.
        /// </summary>
        public LengthSymbologySettings Aztec { get; set; }
        public LengthSymbologySettings ChinaPost { get; set; }
        public LengthSymbologySettings CodablockA { get; set; }
        public LengthSymbologySettings CodablockF { get; set; }
        public LengthSymbologySettings Code128 { get; set; }
        public LengthSymbologySettings Composite { get; set; }
        public LengthSymbologySettings DataMatrix { get; set; }
        public LengthSymbologySettings DotCode { get; set; }
        public LengthSymbologySettings GridMatrix { get; set; }
        public LengthSymbologySettings GS1_128 { get; set; }
        public LengthSymbologySettings GS1_DataBar { get; set; }
        public LengthSymbologySettings HanXin { get; set; }
        public LengthSymbologySettings IATA2Of5 { get; set; }
        public LengthSymbologySettings KoreanPost { get; set; }
        public LengthSymbologySettings Matrix2Of5 { get; set; }
        public LengthSymbologySettings Maxicode { get; set; }
        public LengthSymbologySettings MicroPDF417 { get; set; }
        public LengthSymbologySettings PDF417 { get; set; }
        public LengthSymbologySettings QRCode { get; set; }
        public LengthSymbologySettings Standard2Of5 { get; set; }
        public LengthSymbologySettings Telepen { get; set; }

        /// <summary>
        /// EAN_13 and EAN_8 share one class, as do UPC_A and UPC_E; the XML node name passed to
        /// ToXML and the child looked up in FromXML are what keep each pair apart.
        /// </summary>
        public CodabarSymbologySettings Codabar { get; set; }
        public Code11SymbologySettings Code11 { get; set; }
        public Code39SymbologySettings Code39 { get; set; }
        public Code93SymbologySettings Code93 { get; set; }
        public EANSymbologySettings EAN_13 { get; set; }
        public EANSymbologySettings EAN_8 { get; set; }
        public Interleaved2Of5SymbologySettings Interleaved2Of5 { get; set; }
        public MSISymbologySettings MSI { get; set; }
        public PostalSymbologySettings Postal { get; set; }
        public UPCSymbologySettings UPC_A { get; set; }
        public UPCSymbologySettings UPC_E { get; set; }

        /// <summary>
        /// Produces one child per property in a fixed order. Length-only formats are wrapped here
        /// in an element named for the property, so with defaults Aztec becomes an Aztec element
        /// holding Lengths with Minimum 1 and Maximum 3828.
        /// </summary>
        public XElement ToXML()
        {
            XElement element = new XElement("SymbologySettings");
            element.Add(new XElement("Aztec", Aztec.ToXML()));
            element.Add(new XElement("ChinaPost", ChinaPost.ToXML()));
            element.Add(new XElement("CodablockA", CodablockA.ToXML()));
            element.Add(new XElement("CodablockF", CodablockF.ToXML()));
            element.Add(new XElement("Code128", Code128.ToXML()));
            element.Add(new XElement("Composite", Composite.ToXML()));
            element.Add(new XElement("DataMatrix", DataMatrix.ToXML()));
            element.Add(new XElement("DotCode", DotCode.ToXML()));
            element.Add(new XElement("GridMatrix", GridMatrix.ToXML()));
            element.Add(new XElement("GS1_128", GS1_128.ToXML()));
            element.Add(new XElement("GS1_DataBar", GS1_DataBar.ToXML()));
            element.Add(new XElement("HanXin", HanXin.ToXML()));
            element.Add(new XElement("IATA2Of5", IATA2Of5.ToXML()));
            element.Add(new XElement("KoreanPost", KoreanPost.ToXML()));
            element.Add(new XElement("Matrix2Of5", Matrix2Of5.ToXML()));
            element.Add(new XElement("Maxicode", Maxicode.ToXML()));
            element.Add(new XElement("MicroPDF417", MicroPDF417.ToXML()));
            element.Add(new XElement("PDF417", PDF417.ToXML()));
            element.Add(new XElement("QRCode", QRCode.ToXML()));
            element.Add(new XElement("Standard2Of5", Standard2Of5.ToXML()));
            element.Add(new XElement("Telepen", Telepen.ToXML()));
            // The dedicated classes name their own element, and EAN and UPC receive their node
            // names here; these names must match the ones FromXML looks up.
            element.Add(Codabar.ToXML());
            element.Add(Code11.ToXML());
            element.Add(Code39.ToXML());
            element.Add(Code93.ToXML());
            element.Add(EAN_13.ToXML("EAN_13"));
            element.Add(EAN_8.ToXML("EAN_8"));
            element.Add(Interleaved2Of5.ToXML());
            element.Add(MSI.ToXML());
            element.Add(Postal.ToXML());
            element.Add(UPC_A.ToXML("UPC_A"));
            element.Add(UPC_E.ToXML("UPC_E"));
            return element;
        }

        /// <summary>
        /// Reads only if the given element has a SymbologySettings child, so passing the element
        /// ToXML returned directly loads nothing and leaves every setting as it was; wrap it in a
        /// parent element first.
        /// </summary>
        public void FromXML(XElement xml)
        {
            XElement root = xml.Element("SymbologySettings");
            if (root != null)
            {
                // Each length-only format gets its own named node, which LengthSymbologySettings
                // searches for a Lengths child; the named node is expected to exist, since it is
                // passed on without a null check.
                Aztec.FromXML(root.Element("Aztec"));
                ChinaPost.FromXML(root.Element("ChinaPost"));
                CodablockA.FromXML(root.Element("CodablockA"));
                CodablockF.FromXML(root.Element("CodablockF"));
                Code128.FromXML(root.Element("Code128"));
                Composite.FromXML(root.Element("Composite"));
                DataMatrix.FromXML(root.Element("DataMatrix"));
                DotCode.FromXML(root.Element("DotCode"));
                GridMatrix.FromXML(root.Element("GridMatrix"));
                GS1_128.FromXML(root.Element("GS1_128"));
                GS1_DataBar.FromXML(root.Element("GS1_DataBar"));
                HanXin.FromXML(root.Element("HanXin"));
                IATA2Of5.FromXML(root.Element("IATA2Of5"));
                KoreanPost.FromXML(root.Element("KoreanPost"));
                Matrix2Of5.FromXML(root.Element("Matrix2Of5"));
                Maxicode.FromXML(root.Element("Maxicode"));
                MicroPDF417.FromXML(root.Element("MicroPDF417"));
                PDF417.FromXML(root.Element("PDF417"));
                QRCode.FromXML(root.Element("QRCode"));
                Standard2Of5.FromXML(root.Element("Standard2Of5"));
                Telepen.FromXML(root.Element("Telepen"));
                // The dedicated classes receive root itself because each looks up its own named
                // child, and each skips its settings when that child is absent.
                Codabar.FromXML(root);
                Code11.FromXML(root);
                Code39.FromXML(root);
                Code93.FromXML(root);
                // EAN and UPC receive their own node instead, matching the name chosen in ToXML,
                // and read their flags directly from it.
                EAN_13.FromXML(root.Element("EAN_13"));
                EAN_8.FromXML(root.Element("EAN_8"));
                Interleaved2Of5.FromXML(root);
                MSI.FromXML(root);
                Postal.FromXML(root);
                UPC_A.FromXML(root.Element("UPC_A"));
                // UPC_E comes last both here and in ToXML, though the readers locate nodes by
                // name, so the order in the saved text does not matter.
                UPC_E.FromXML(root.Element("UPC_E"));
            }
        }
    }
}
