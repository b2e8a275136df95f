/*
 * Exercises the core helpers one behavior at a time: attribute-wired event publishing through the
 * resolver, a publisher whose subscriber leaves mid-delivery, GS1 barcode parsing, XML
 * serialization with file storage, GZip string compression, and the count map and rolling log.
 * Some tests share static state through the resolver and ScanSink.Received. The FoundationCore
 * collection makes xUnit run them one at a time alongside the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Collections;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Xml;
using Xunit;

namespace MisaVio.Tests.FoundationCore
{
    public class ScanArgs : EventArgs
    {
        public string Code { get; set; }
    }

    public class ScanSource
    {
        /// <summary>
        /// Publisher and subscriber are paired only by this topic string and handler type; ScanSink
        /// below carries the matching SubscribesTo attribute.
        /// </summary>
        [Publishes("Test-Scan", typeof(EventHandler<ScanArgs>))]
        public event EventHandler<ScanArgs> Scanned;

        public void Scan(string code) => Scanned?.Invoke(this, new ScanArgs { Code = code });
    }

    public class ScanSink
    {
        /// <summary>
        /// Static so the test can read what arrived without holding the sink instance that the
        /// resolver built.
        /// </summary>
        public static readonly List<string> Received = new List<string>();

        [SubscribesTo("Test-Scan", typeof(EventHandler<ScanArgs>))]
        public void OnScanned(object sender, ScanArgs e) => Received.Add(e.Code);
    }

    [Collection("FoundationCore")]
    public class UtilsTests
    {
        [Fact]
        public void PublishedEventReachesSubscribersBuiltByTheResolver()
        {
            // The sink is built before the source fires, and the assertion expects the
            // resolver-built sink's handler to have recorded the code.
            Resolver.Resolve<ScanSink>();
            Resolver.Resolve<ScanSource>().Scan("A1");
            Assert.Equal(new[] { "A1" }, ScanSink.Received);
        }

        [Fact]
        public void AnObserverThatUnsubscribesOnTheItemLeavesItToTheOthers()
        {
            var publisher = new Publisher<string>();
            var received = new List<string>();
            Subscriber<string> once = null;
            // once is declared on the line before so the lambda can capture it and unsubscribe
            // itself while A is being delivered.
            once = new Subscriber<string>(item => { received.Add("once " + item); once.Unsubscribe(); return true; });
            once.Subscribe(publisher);
            new Subscriber<string>(item => { received.Add("all " + item); return true; }).Subscribe(publisher);

            publisher.Publish("A");
            publisher.Publish("B");

            // once sees only A, yet the subscriber behind it still gets A and then B, so leaving
            // mid-delivery drops nothing for the others.
            Assert.Equal(new[] { "once A", "all A", "all B" }, received);
        }

        [Fact]
        public void Gs1BarcodeIsSplitIntoItsApplicationIdentifiers()
        {
            string fnc1 = GS1BarcodeParser.FNC1.ToString();
            // Trace: ]C1 marks the barcode as GS1, 01 takes a fixed 14 digits, 10 takes the lot up
            // to FNC1, and 3102 is identifier 310 with 2 decimals, so 000150 reads as 0001.50.
            var result = GS1BarcodeParser.ParseBarcode("]C10109501101530003" + "10LOT7" + fnc1 + "3102000150", out bool isGS1);

            Assert.True(isGS1);
            Assert.Equal("09501101530003", result.ParsedValues["01"].ToString());
            Assert.Equal("LOT7", result.ParsedValues["10"].ToString());
            Assert.Equal("0001.50", result.ParsedValues["310"].ToString());
        }

        [Fact]
        public void Gs1BarcodeReadsVolumeApprovalAndAmountFields()
        {
            string fnc1 = GS1BarcodeParser.FNC1.ToString();
            // There is no ]C1 prefix here, yet the identifiers are still found. 3632 turns 001234
            // into 0012.34, 3912 gives currency 978 and 123456 as 978,1234.56, and 7031 gives 276
            // and ABC.
            var result = GS1BarcodeParser.ParseBarcode("0109501101530003" + "3632001234" + "3912978123456" + fnc1 + "7031276ABC", out _);

            Assert.Equal("0012.34", result.ParsedValues["363"].ToString());
            Assert.Equal("978,1234.56", result.ParsedValues["391"].ToString());
            Assert.Equal("276,ABC", result.ParsedValues["7031"].ToString());
            // PlainValue is expected to be exactly the text before the FNC1 separator.
            Assert.Equal("0109501101530003" + "3632001234" + "3912978123456", result.PlainValue);
        }

        [Theory]
        [InlineData("]C10109501101530003" + "04XYZ", true)]   // GS1 prefix, unknown identifier 04
        [InlineData("0012345678901234567", false)]            // SSCC only, no GTIN
        [InlineData("hello", false)]
        public void Gs1BarcodeThatDoesNotParseGivesNull(string barcode, bool hasPrefix)
        {
            // The out flag reports the prefix even when the parse itself gives null, as the first
            // case shows.
            Assert.Null(GS1BarcodeParser.ParseBarcode(barcode, out bool isGS1));
            Assert.Equal(hasPrefix, isGS1);
        }

        [Fact]
        public void XmlSerializerAndFileManagerRoundTrip()
        {
            var dict = new ResourceDictionary { Language = "fr-FR", Entries = new List<ResourceEntry> { new ResourceEntry { ID = "Common_OK", Value = "D'accord" } } };
            Assert.Equal("D'accord", Serializer.Deserialize<ResourceDictionary>(Serializer.Serialize(dict)).Entries[0].Value);

            // The file goes under the public path of the IFileService the resolver holds. Remove
            // at the end leaves no file behind, and Read on the missing file is expected to return
            // null.
            var file = new XmlFileManager<ResourceDictionary>(Resolver.Resolve<IFileService>().GetPublicPath(), "res.xml");
            file.Write(dict);
            Assert.Equal("fr-FR", file.Read().Language);
            file.Remove();
            Assert.Null(file.Read());
        }

        [Fact]
        public void GZipCompressionRoundTrips()
        {
            // A thousand repeated characters make compression pay off, and the trailing ü checks
            // that a non-ASCII character survives the round trip.
            string text = new string('a', 1000) + "ü";
            string packed = GZipCompression.Compress(text);
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, GZipCompression.Decompress(packed));
        }

        [Fact]
        public void StringCountMapAndRollingLogKeepTheirRules()
        {
            // The source text alternates key and count; Increment turns a's 2 into 3, and ToCsl
            // keeps the original key order.
            var counts = new StringCountMap("a,2,b,5");
            counts.Increment("a");
            Assert.Equal("a,3,b,5", counts.ToCsl());
            Assert.True("1".ToBool());

            // Trace with a cap of 2: the third Add drops the oldest entry. Entries then holds a
            // marker counting 1 removal at index 0 and the newest entry at index 2, and only the
            // end of that stored text is checked.
            var log = new RollingLog { MaxEntryCount = 2 };
            log.Add("one");
            log.Add("two");
            log.Add("three");
            Assert.Equal("<1 entries removed>", log.Entries[0]);
            Assert.EndsWith("three", log.Entries[2]);
        }
    }
}
