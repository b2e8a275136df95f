// Stand-in for the members of the Datalogic decode SDK (Com.Datalogic.Decode,
// Com.Datalogic.Decode.Configuration) that the Foundation scanning service (GARVEVEX.Foundation.Scanning.Droid) calls: the
// symbologies and barcode IDs as the SDK's enum values, symbologies switched on and off on the
// manager (all on at first), and scanner properties edited and stored on it.
using System;
using System.Collections.Generic;
using Com.Datalogic.Decode.Configuration;

namespace Com.Datalogic.Decode
{
    public partial class BarcodeID
    {
        public static BarcodeID Aztec { get; } = new BarcodeID("Aztec");
        public static BarcodeID Codabar { get; } = new BarcodeID("Codabar");
        public static BarcodeID Code128 { get; } = new BarcodeID("Code128");
        public static BarcodeID Code39 { get; } = new BarcodeID("Code39");
        public static BarcodeID Code39Fullascii { get; } = new BarcodeID("Code39Fullascii");
        public static BarcodeID Code93 { get; } = new BarcodeID("Code93");
        public static BarcodeID Datamatrix { get; } = new BarcodeID("Datamatrix");
        public static BarcodeID Discrete25 { get; } = new BarcodeID("Discrete25");
        public static BarcodeID Ean13 { get; } = new BarcodeID("Ean13");
        public static BarcodeID Ean8 { get; } = new BarcodeID("Ean8");
        public static BarcodeID Gs1128 { get; } = new BarcodeID("Gs1128");
        public static BarcodeID Gs114 { get; } = new BarcodeID("Gs114");
        public static BarcodeID Gs1Exp { get; } = new BarcodeID("Gs1Exp");
        public static BarcodeID Gs1Limit { get; } = new BarcodeID("Gs1Limit");
        public static BarcodeID Interleaved25 { get; } = new BarcodeID("Interleaved25");
        public static BarcodeID Matrix25 { get; } = new BarcodeID("Matrix25");
        public static BarcodeID Maxicode { get; } = new BarcodeID("Maxicode");
        public static BarcodeID Micropdf417 { get; } = new BarcodeID("Micropdf417");
        public static BarcodeID MicroQr { get; } = new BarcodeID("MicroQr");
        public static BarcodeID Msi { get; } = new BarcodeID("Msi");
        public static BarcodeID Pdf417 { get; } = new BarcodeID("Pdf417");
        public static BarcodeID Postal4state { get; } = new BarcodeID("Postal4state");
        public static BarcodeID PostalAustralian { get; } = new BarcodeID("PostalAustralian");
        public static BarcodeID PostalJapan { get; } = new BarcodeID("PostalJapan");
        public static BarcodeID PostalKix { get; } = new BarcodeID("PostalKix");
        public static BarcodeID PostalPlanet { get; } = new BarcodeID("PostalPlanet");
        public static BarcodeID PostalPostnet { get; } = new BarcodeID("PostalPostnet");
        public static BarcodeID PostalRoyalmail { get; } = new BarcodeID("PostalRoyalmail");
        public static BarcodeID Qrcode { get; } = new BarcodeID("Qrcode");
        public static BarcodeID Upca { get; } = new BarcodeID("Upca");
        public static BarcodeID Upce { get; } = new BarcodeID("Upce");

        /// <summary>
        /// Like the SDK's enum values, two IDs of the same name are the same ID.
        /// </summary>
        public override bool Equals(object obj) => obj is BarcodeID other && string.Equals(ToString(), other.ToString(), StringComparison.OrdinalIgnoreCase);

        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
    }

    /// <summary>
    /// A symbology the decoder can be told to read.
    /// </summary>
    public sealed class Symbology : Java.Lang.Object
    {
        private readonly string name;

        private Symbology(string name)
        {
            this.name = name;
        }

        public override string ToString() => name;

        public static Symbology Aztec { get; } = new Symbology("Aztec");
        public static Symbology Codabar { get; } = new Symbology("Codabar");
        public static Symbology Code128 { get; } = new Symbology("Code128");
        public static Symbology Code39 { get; } = new Symbology("Code39");
        public static Symbology Code93 { get; } = new Symbology("Code93");
        public static Symbology Datamatrix { get; } = new Symbology("Datamatrix");
        public static Symbology Discrete25 { get; } = new Symbology("Discrete25");
        public static Symbology Ean13 { get; } = new Symbology("Ean13");
        public static Symbology Ean8 { get; } = new Symbology("Ean8");
        public static Symbology Gs1128 { get; } = new Symbology("Gs1128");
        public static Symbology Gs114 { get; } = new Symbology("Gs114");
        public static Symbology Gs1Exp { get; } = new Symbology("Gs1Exp");
        public static Symbology Gs1Limit { get; } = new Symbology("Gs1Limit");
        public static Symbology Interleaved25 { get; } = new Symbology("Interleaved25");
        public static Symbology Matrix25 { get; } = new Symbology("Matrix25");
        public static Symbology Maxicode { get; } = new Symbology("Maxicode");
        public static Symbology Micropdf417 { get; } = new Symbology("Micropdf417");
        public static Symbology MicroQr { get; } = new Symbology("MicroQr");
        public static Symbology Msi { get; } = new Symbology("Msi");
        public static Symbology Pdf417 { get; } = new Symbology("Pdf417");
        public static Symbology Postal4state { get; } = new Symbology("Postal4state");
        public static Symbology PostalAustralian { get; } = new Symbology("PostalAustralian");
        public static Symbology PostalJapan { get; } = new Symbology("PostalJapan");
        public static Symbology PostalKix { get; } = new Symbology("PostalKix");
        public static Symbology PostalPlanet { get; } = new Symbology("PostalPlanet");
        public static Symbology PostalPostnet { get; } = new Symbology("PostalPostnet");
        public static Symbology PostalRoyalmail { get; } = new Symbology("PostalRoyalmail");
        public static Symbology Qrcode { get; } = new Symbology("Qrcode");
        public static Symbology Upca { get; } = new Symbology("Upca");
        public static Symbology Upce { get; } = new Symbology("Upce");
    }

    public partial class BarcodeManager
    {
        private static readonly HashSet<Symbology> disabledSymbologies = new HashSet<Symbology>();

        /// <summary>
        /// The scanner properties last stored on the device.
        /// </summary>
        internal static ScannerProperties Stored { get; set; } = new ScannerProperties();

        public bool IsSymbologyEnabled(Symbology symbology)
        {
            lock (disabledSymbologies)
                return !disabledSymbologies.Contains(symbology);
        }

        public int EnableSymbology(Symbology symbology, bool enable)
        {
            lock (disabledSymbologies)
            {
                if (enable)
                    disabledSymbologies.Remove(symbology);
                else
                    disabledSymbologies.Add(symbology);
            }
            // Always reports success here; the stub has no failure path, unlike the SDK, which
            // returns an error code when the call fails.
            return 0;
        }
    }
}

namespace Com.Datalogic.Decode.Configuration
{
    public enum ToneNotificationMode
    {
        None,
        Beep,
        Audio
    }

    public enum LengthControlMode
    {
        None,
        OneFixed,
        TwoFixed,
        Range
    }

    /// <summary>
    /// One setting of the scanner properties.
    /// </summary>
    public class Property<T>
    {
        public T Get() => Value;

        public void Set(T value) => Value = value;

        internal T Value { get; private set; }
    }

    public class DecodeNotification
    {
        public Property<ToneNotificationMode> GoodReadAudioMode { get; } = new Property<ToneNotificationMode>();
    }

    /// <summary>
    /// The length settings of a symbology: its mode, and the lengths the mode uses.
    /// </summary>
    public class SymbologyLengths
    {
        public Property<LengthControlMode> LengthMode { get; } = new Property<LengthControlMode>();
        public Property<int> Length1 { get; } = new Property<int>();
        public Property<int> Length2 { get; } = new Property<int>();
    }

    /// <summary>
    /// The scanner's properties: Edit hands out those of the device, Store keeps them there.
    /// </summary>
    public class ScannerProperties
    {
        public DecodeNotification Dnotification { get; } = new DecodeNotification();
        public SymbologyLengths Aztec { get; } = new SymbologyLengths();
        public SymbologyLengths Codabar { get; } = new SymbologyLengths();
        public SymbologyLengths Code128 { get; } = new SymbologyLengths();
        public SymbologyLengths Code39 { get; } = new SymbologyLengths();
        public SymbologyLengths Code93 { get; } = new SymbologyLengths();
        public SymbologyLengths Datamatrix { get; } = new SymbologyLengths();
        public SymbologyLengths Discrete25 { get; } = new SymbologyLengths();
        public SymbologyLengths Gs1DataBarExpanded { get; } = new SymbologyLengths();
        public SymbologyLengths Interleaved25 { get; } = new SymbologyLengths();
        public SymbologyLengths Matrix25 { get; } = new SymbologyLengths();
        public SymbologyLengths Maxicode { get; } = new SymbologyLengths();
        public SymbologyLengths Micropdf417 { get; } = new SymbologyLengths();
        public SymbologyLengths MicroQr { get; } = new SymbologyLengths();
        public SymbologyLengths Msi { get; } = new SymbologyLengths();
        public SymbologyLengths Pdf417 { get; } = new SymbologyLengths();
        public SymbologyLengths QrCode { get; } = new SymbologyLengths();

        /// <summary>
        /// Hands out the one shared stored instance, not a fresh copy read from the device as the
        /// SDK's Edit does, so any Set on it is already seen by later Edit calls before Store is
        /// called.
        /// </summary>
        public static ScannerProperties Edit(BarcodeManager manager) => BarcodeManager.Stored;

        /// <summary>
        /// Stores the properties on the device; returns 0 on success, as the SDK does.
        /// </summary>
        public int Store(BarcodeManager manager, bool save)
        {
            // Ignores the manager and the save flag, which in the SDK chooses whether the settings
            // outlast a reboot; this instance itself becomes the stored one rather than having its
            // values copied.
            BarcodeManager.Stored = this;
            return 0;
        }
    }
}
