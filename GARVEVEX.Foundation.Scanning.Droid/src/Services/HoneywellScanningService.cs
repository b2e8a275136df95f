/*
 * Drives a Honeywell barcode reader through the Honeywell AIDC SDK and turns its scan events into
 * published barcode results. Construction starts an asynchronous query for connected readers,
 * which decides whether a physical scanner is reported. Enabling opens the default reader, builds
 * the symbology map from it and pushes symbology and length settings to it. Disabling detaches the
 * scan handler from every cached reader and then closes the selected one. The stored
 * SymbologyConfig is sent when the reader opens, or when a new config is set while it is open.
 * Each scan event is mapped back to a Symbology through SymMap before it is published.
 */
using Android.Content;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Scanning.Utils;
using Honeywell.AIDC.CrossPlatform;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    public class HoneywellScanningService : AbstractScanningService
    {
        /// <summary>
        /// Cache key for the reader created without a name; GetBarcodeReader treats this key and
        /// null as the same reader.
        /// </summary>
        private const string DEFAULT_READER_KEY = "default";
        /// <summary>
        /// Readers already created, keyed by name or DEFAULT_READER_KEY, so repeated opens reuse
        /// the same object and CloseBarcodeReader can detach the handler from each one.
        /// </summary>
        private Dictionary<string, BarcodeReader> mBarcodeReaders;
        /// <summary>
        /// Filled by GetDeviceReaders with the names of connected scanners, or with
        /// DEFAULT_READER_KEY alone when none are found or the query fails.
        /// </summary>
        private List<string> readerNames;
        /// <summary>
        /// The reader opened by OpenBarcodeReader and used by CloseBarcodeReader and
        /// UpdateSymbolgySettings; it stays null until the scanner is first enabled.
        /// </summary>
        private BarcodeReader mSelectedReader;
        /// <summary>
        /// Once a config with length filters has been applied this stays true, so later configs
        /// without filters still send hardware limits for each symbology.
        /// </summary>
        private bool lengthFiltersInUse;
        public override string ServiceName { get => "Honeywell"; }
        private bool Initialized { get; set; }
        private bool Enabled { get; set; }
        /// <summary>
        /// Built from the selected reader after a successful open and null before that; it maps
        /// symbologies to setting keys and scan codes back to Symbology.
        /// </summary>
        internal HoneywellSymbologyMap SymMap { get; private set; }

        public HoneywellScanningService()
        {
            Initialized = false;
            Enabled = false;
            // Not awaited, so Initialized and readerNames are filled in only when the query
            // completes, after the constructor has returned.
            GetDeviceReaders();

            mBarcodeReaders = new Dictionary<string, BarcodeReader>();
        }

        public override void Read(Action<BarcodeResult> onRead)
        {
            // Returns at once; onRead is invoked from a continuation after ReadAsync finishes.
            ReadAsync().ContinueWith(x => onRead(x.Result));
        }

        public override bool EnableScanner(bool enable)
        {
            try
            {
                // OpenBarcodeReader and CloseBarcodeReader are async void, so this flag and the
                // true result are set before opening or closing has finished. OpenBarcodeReader
                // handles its own failures and clears this flag when opening fails.
                Enabled = enable;
                if (enable)
                    OpenBarcodeReader();
                else
                    CloseBarcodeReader();

                return true;
            }
            catch (Exception e)
            {
                // Reached only if the synchronous part of opening or closing throws, because later
                // failures happen inside the async void methods.
                Logger.Error(e, "HoneywellScanningService::EnableScanner exception");
                Enabled = false;
            }
            return false;
        }

        public override bool HasPhysicalScanner()
        {
            // Initialized is set once connected readers have been found.
            return Initialized;
        }

        public override bool IsEnabled()
        {
            return Enabled;
        }

        public override void ConnectScanner()
        {
            EnableScanner(true);
        }

        public override void DisconnectScanner()
        {
            EnableScanner(false);
        }

        public override void ShutdownScanner()
        {
            // do nothing
        }

        private SymbologyConfig SymConfig { get; set; }

        public override SymbologyConfig GetSymbologyConfig()
        {
            // With no stored config, a default is built on each call and not saved, so it reflects
            // the current SymMap.
            if (SymConfig == null)
            {
                var symConfig = new SymbologyConfig(SymMap);
                try
                {
                    // SetSymConfig catches its own errors, so one symbology the device does not
                    // support does not stop the rest from being set.
                    SymMap.GetAllSymbologies().ForEach(sym =>
                    {
                        SetSymConfig(symConfig, sym);
                    });
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Exception building SymbologyConfig");
                }

                AddLastLengthFilters(symConfig);

                return symConfig;
            }
            else
            {
                // Returning config copy to avoid changes by clients
                return new SymbologyConfig(SymConfig);
            }
        }

        /// <summary>
        /// Enables the fourteen symbologies in the first group and disables the second group; a
        /// symbology in neither group keeps whatever state SymbologyConfig gave it.
        /// </summary>
        private void SetSymConfig(SymbologyConfig symConfig, Symbology sym)
        {
            try
            {
                switch (sym)
                {
                    case Symbology.AZTEC:
                    case Symbology.CODABAR:
                    case Symbology.CODE_11:
                    case Symbology.CODE_128:
                    case Symbology.CODE_39:
                    case Symbology.CODE_93:
                    case Symbology.DATA_MATRIX:
                    case Symbology.CODABLOCK_F:
                    case Symbology.EAN_13:
                    case Symbology.EAN_8:
                    case Symbology.GS1_128:
                    case Symbology.QR_CODE:
                    case Symbology.UPC_A:
                    case Symbology.UPC_E:
                        symConfig.SetEnabled(sym, true);
                        break;
                    case Symbology.CCA:
                    case Symbology.CCB:
                    case Symbology.CODE_Z:
                    case Symbology.EAN_ADDON_2:
                    case Symbology.EAN_ADDON_5:
                    case Symbology.CONVERTIBLE_128:
                    case Symbology.INFERRED_25:
                    case Symbology.INFERRED_MSI:
                    case Symbology.POSTAL_USPS_IMB:
                    case Symbology.MAXICODE:
                    case Symbology.MICRO_DATA_MATRIX:
                    case Symbology.MICRO_PDF:
                    case Symbology.MICRO_PDF_HIBC:
                    case Symbology.MICRO_PDF_TRUNCATED:
                    case Symbology.MICRO_QR:
                    case Symbology.MULTI_AIM:
                    case Symbology.PDF_417:
                    case Symbology.PDF_417_HIBC:
                    case Symbology.PDF_417_TRUNCATED:
                    case Symbology.POSTAL_USPS_PLANET:
                    case Symbology.POSTAL_USPS_POSTNET:
                    case Symbology.RMQR:
                    case Symbology.POSTAL_UK:
                    case Symbology.GS1_DATABAR:
                    case Symbology.RSS_CONVERTED_A:
                    case Symbology.RSS_CONVERTED_B:
                    case Symbology.RSS_CONVERTED_C:
                    case Symbology.GS1_DATABAR_EXPANDED:
                    case Symbology.GS1_DATABAR_LIMITED:
                    case Symbology.TOGGLE_203:
                    case Symbology.TRIOPTIC39:
                        symConfig.SetEnabled(sym, false);
                        break;
                }
            }
            catch { 
                // Some SDK/firmwares may not support some Honeywell symbologies:
                Logger.Debug($"Symbology {sym} is probably not supported on this device.");
            }
        }

        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            try
            {
                LogEnabledSymbologies(symConfig);

                // Make full copy, so not to keep a ref and not let caller change the reference
                SymConfig = new SymbologyConfig(symConfig);
                // If the reader is not open yet, nothing is pushed here; OpenBarcodeReader applies
                // the stored SymConfig once opening succeeds.
                UpdateSymbolgySettings();
            }
            catch (Exception e)
            {
                LogSetConfigException(e);
            }
        }

        private async void GetDeviceReaders()
        {
            try
            {
                var result = await BarcodeReader.GetConnectedBarcodeReaders(null);
                readerNames = new List<string>();
                // Initialized becomes true only when at least one reader is reported; an empty
                // result falls back to the default key and leaves HasPhysicalScanner false.
                if (result.Count > 0)
                {
                    Initialized = true;
                    foreach (var readerInfo in result)
                        readerNames.Add(readerInfo.ScannerName);
                }
                else
                {
                    readerNames.Add(DEFAULT_READER_KEY);
                }
            }
            catch (Exception ex)
            {
                // If all else fails, we must at least try the default reader
                if (readerNames == null)
                    readerNames = new List<string>();
                readerNames.Add(DEFAULT_READER_KEY);
                Logger.Error("Failed to query connected readers, " + ex.Message);
            }
        }

        private BarcodeReader GetBarcodeReader(string readerName)
        {
            BarcodeReader result = null;
            // Both DEFAULT_READER_KEY and null select the reader created with a null name, which
            // is cached under DEFAULT_READER_KEY. For example, GetBarcodeReader("default") and
            // GetBarcodeReader(null) return the same cached object.
            if (readerName == DEFAULT_READER_KEY)
                readerName = null;

            if (readerName == null)
            {
                if (mBarcodeReaders.ContainsKey(DEFAULT_READER_KEY))
                    result = mBarcodeReaders[DEFAULT_READER_KEY];
            }
            else if (mBarcodeReaders.ContainsKey(readerName))
            {
                result = mBarcodeReaders[readerName];
            }

            if (result == null)
            {
                // Created only on a cache miss; the new reader is not opened here.
                result = new BarcodeReader(readerName);

                if (result != null)
                {
                    // The handler is attached here when the reader is first created.
                    // OpenBarcodeReader attaches it again to cached readers after a close.
                    result.BarcodeDataReady += MBarcodeReader_BarcodeDataReady;

                    if (readerName == null)
                    {
                        if (!mBarcodeReaders.ContainsKey(DEFAULT_READER_KEY))
                            mBarcodeReaders.Add(DEFAULT_READER_KEY, result);
                    }
                    else if (!mBarcodeReaders.ContainsKey(readerName))
                    {
                        mBarcodeReaders.Add(readerName, result);
                    }
                }
                else
                {
                    Logger.Error("Unable to get barcode reader");
                }
            }
            return result;
        }




        // Handling of scan events (be careful, we are on a different thread)
        private void MBarcodeReader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            try
            {
                uint symCode = e.SymbologyType;
                // The SDK's numeric symbology code is translated through SymMap, which exists only
                // after the reader has opened successfully.
                Symbology sym = SymMap.GetFormatForCodeId(symCode);
                Logger.Debug($"Code: '{symCode}  Symbology: {sym}");

                BarcodeResult result = CreateBarcodeResult(e.Data, sym, e.SymbologyName);

                PublishBarcodeScanEvent(new ScanningEventArgs(result));
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so no exception escapes to the SDK code that
                // raises the event.
                Logger.Error(ex, "OnBarcodeEvent exception");
            }
        }

        private async void OpenBarcodeReader()
        {
            try
            {
                // Only the default reader is used here, taken from the cache or created on first
                // use.
                mSelectedReader = GetBarcodeReader(null);
                if (mSelectedReader != null)
                {
                    // Removing before adding leaves exactly one subscription, whether
                    // GetBarcodeReader just attached the handler or an earlier close removed it.
                    mSelectedReader.BarcodeDataReady -= MBarcodeReader_BarcodeDataReady;
                    mSelectedReader.BarcodeDataReady += MBarcodeReader_BarcodeDataReady;
                }
                // A reader that is already open is kept as it is, so SymMap and its settings are
                // not rebuilt for it.
                if (mSelectedReader != null && !mSelectedReader.IsReaderOpened)
                {
                    BarcodeReader.Result result = await mSelectedReader.OpenAsync();

                    // READER_ALREADY_OPENED counts as success, so the map and settings are still
                    // applied.
                    if (result.Code == BarcodeReader.Result.Codes.SUCCESS ||
                        result.Code == BarcodeReader.Result.Codes.READER_ALREADY_OPENED)
                    {
                        // SymMap must be built before UpdateSymbolgySettings runs, because that
                        // method reads setting keys from it.
                        SymMap = new HoneywellSymbologyMap(mSelectedReader);
                        UpdateSymbolgySettings();
                    }
                    else
                    {
                        Logger.Error("Error opening barcode reader. Code: " + result.Code + " Message: " + result.Message);
                        // Clears the flag that EnableScanner set before opening finished.
                        Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "HoneywellScanningService::OpenBarcodeReader exception");
                Enabled = false;
            }
        }
        
        private async void CloseBarcodeReader()
        {
            // The handler comes off every cached reader first, so no scan event arrives while the
            // selected reader closes; the readers stay cached for the next open.
            foreach (var br in mBarcodeReaders.Values)
                br.BarcodeDataReady -= MBarcodeReader_BarcodeDataReady;

            if (mSelectedReader != null && mSelectedReader.IsReaderOpened)
            {
                var result = await mSelectedReader.CloseAsync();

                // A failed close is only logged; EnableScanner has already cleared Enabled.
                if (result.Code != BarcodeReaderBase.Result.Codes.SUCCESS)
                {
                    Logger.Error("Error closing selected reader. Code: " + result.Code + " Message: " + result.Message);
                }
            }
        }

        private async void UpdateSymbolgySettings()
        {
            try
            {
                // Settings are sent only to an open reader; a null mSelectedReader throws here,
                // and the catch below logs it.
                if (mSelectedReader.IsReaderOpened)
                {
                    // All entries go to the reader in one SetAsync call. Add throws on a repeated
                    // key, which the catch below logs, and then nothing is sent.
                    var settings = new Dictionary<string, object>();

                    if (SymConfig != null)
                    {
                        if (SymConfig.HasLengthFilters)
                        {
                            lengthFiltersInUse = true;
                        }

                        var symbologies = SymMap.GetAllSymbologies();
                        foreach (var sym in SymMap.GetAllSymbologies())
                        {
                            // Each symbology's enable key from SymMap gets its enabled flag from
                            // SymConfig.
                            var key = SymMap.GetCode(sym);
                            var enabled = SymConfig.IsEnabled(sym);
                            settings.Add(key, enabled);

                            if (lengthFiltersInUse)
                            {
                                // Symbologies without length properties get no length settings.
                                var lengthProps = SymMap.GetLengthProps(sym);
                                if (lengthProps != null)
                                {
                                    var lengthFilter = SymConfig.GetLengthFilter(sym);
                                    // A filter counts only when it is present and valid. Otherwise
                                    // the symbology's hardware limits from LengthLimits are sent,
                                    // which replaces any earlier filter on the reader.
                                    if (lengthFilter?.IsValid == true)
                                    {
                                        LengthLimits.WarnIfOutsideLimits(Logger, sym, lengthFilter);
                                        settings.Add(lengthProps.MinProp, lengthFilter.Min);
                                        settings.Add(lengthProps.MaxProp, lengthFilter.Max);
                                    }
                                    else
                                    {
                                        // Use hardware limits
                                        var limits = LengthLimits.GetLimits(sym);
                                        settings.Add(lengthProps.MinProp, limits.Min);
                                        settings.Add(lengthProps.MaxProp, limits.Max);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // if no SymConfig is supplied, enable a few common ones as default. 
                        settings.Add(mSelectedReader.SettingKeys.Code93Enabled, true);
                        settings.Add(mSelectedReader.SettingKeys.QrCodeEnabled, true);
                    }

                    var result = await mSelectedReader.SetAsync(settings);
                    // A result other than success is only logged; SymConfig stays stored either
                    // way.
                    if (result.Code != BarcodeReaderBase.Result.Codes.SUCCESS)
                    {
                        Logger.Error("Error setting symbology. Code: " + result.Code + " Message: " + result.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error setting symbology, " + ex.Message);
            }
        }
    }
}
