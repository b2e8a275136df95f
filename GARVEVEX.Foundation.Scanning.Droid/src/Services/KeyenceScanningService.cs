/*
 * Drives a Keyence scanner through the SDK's ScanManager. The constructor creates the manager and
 * registers a nested listener, so each decode reaches PublishBarcodeScanEvent on this service.
 * Connecting and disconnecting map to unlocking and locking the scanner, and the SDK's enabled
 * flag answers the status queries. Symbology settings go through a cached CodeType read from the
 * SDK. For each symbology that SymMap lists, GetOrSetSymbologyState either reads or overwrites
 * that CodeType's fields, and the whole object is then written back with SetConfig.
 */
using System;
using Android.App;
using Android.Runtime;
using Com.Keyence.Autoid.Sdk;
using Com.Keyence.Autoid.Sdk.Scan;
using Com.Keyence.Autoid.Sdk.Scan.Scanparams;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    public partial class KeyenceScanningService : AbstractScanningService
    {
        private KeyenceDataListener dataListener { get; set; }
        private ScanManager scanManager;
        /// <summary>
        /// Filled by scanManager.GetConfig. It stays null until the first symbology read or write,
        /// and after that both paths reuse it.
        /// </summary>
        private CodeType codeTypes { get; set; }
        /// <summary>
        /// Translates between SDK code-type strings and Symbology values, both for decode results
        /// and for configuration.
        /// </summary>
        private KeyenceSymbologyMap SymMap { get; } = new KeyenceSymbologyMap();

        public override string ServiceName => "Keyence";

        public KeyenceScanningService()
        {
            if (scanManager == null)
            {
                scanManager = ScanManager.CreateScanManager(Application.Context.ApplicationContext);
            }

            if (dataListener == null)
            {
                dataListener = new KeyenceDataListener(this);
                scanManager.AddDataListener(dataListener);
            }
        }

        public override void ConnectScanner()
        {
            // When the base ContinuousScanning flag is set, the continuous trigger config is
            // applied first and the scanner is unlocked after it.
            if (ContinuousScanning)
            {
                EnabledContinuousScan();
            }

            scanManager.UnlockScanner();
        }

        public override void DisconnectScanner()
        {
            scanManager.LockScanner();
        }

        public override bool EnableScanner(bool enable)
        {
            // The scanner is unlocked or locked as requested, and the SDK's
            // enabled state is returned.
            if (enable)
            {
                scanManager.UnlockScanner();
            }
            else
            {
                scanManager.LockScanner();
            }
            return scanManager.IsEnabled;
        }

        public override bool HasPhysicalScanner()
        {
            // Returns the same SDK flag that IsEnabled returns.
            return scanManager.IsEnabled;
        }

        public override bool IsEnabled()
        {
            return scanManager.IsEnabled;
        }

        public override void ShutdownScanner()
        {
            scanManager.LockScanner();
        }

        private void EnabledContinuousScan()
        {
            // Only the trigger's continuous mode, with its success-codes counter switched on, is
            // set here. Every other ScanParams member keeps the value a new ScanParams has.
            ScanParams scanParams = new ScanParams();
            ScanParams.Trigger trigger = new ScanParams.Trigger();

            ScanParams.ContinuousMode continuousmode = new ScanParams.ContinuousMode();
            ScanParams.SuccessCodesCounter successCodesCounter = new ScanParams.SuccessCodesCounter
            {
                Enable = true
            };

            continuousmode.SuccessCodesCounter = successCodesCounter;
            trigger.ContinuousMode = continuousmode;
            scanParams.Trigger = trigger;

            // Set to ScanManager
            scanManager.SetConfig(scanParams);
        }

        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            try
            {
                // The device config is read only on the first call. Later calls build on the
                // cached values, including the ones earlier calls wrote.
                if (codeTypes == null)
                {
                    codeTypes = new CodeType();
                    scanManager.GetConfig(codeTypes);
                }

                LogEnabledSymbologies(symConfig);

                var codeStrings = SymMap.GetCodes();
                // Each symbology that SymMap lists is set from symConfig. Symbologies with no case
                // in GetOrSetSymbologyState are skipped there.
                foreach (string codeStr in codeStrings)
                {
                    Symbology sym = SymMap.GetSymbology(codeStr);
                    bool enabled = symConfig.IsEnabled(sym);
                    GetOrSetSymbologyState(sym, enabled);
                }

                // Nothing reaches the scanner until this single SetConfig. An exception before it
                // means no config is written, and the exception is only logged.
                scanManager.SetConfig(codeTypes);
            }
            catch (System.Exception ex)
            {
                LogSetConfigException(ex);
            }
        }

        public override SymbologyConfig GetSymbologyConfig()
        {
            SymbologyConfig symConfig = new SymbologyConfig(SymMap);

            try
            {
                var scanCodes = SymMap.GetCodes();
                if (codeTypes == null)
                {
                    codeTypes = new CodeType();
                }

                // Unlike SetSymbologyConfig, this path re-reads the device config into the cached
                // CodeType on every call.
                var returnCode = scanManager.GetConfig(codeTypes);
                if (returnCode == SdkStatus.Success)
                {
                    foreach (string codeStr in scanCodes)
                    {
                        Symbology sym = SymMap.GetSymbology(codeStr);
                        bool enabled = GetOrSetSymbologyState(sym);
                        symConfig.SetEnabled(sym, enabled);
                    }
                }
                else
                {
                    // Any status other than Success falls back to the base class's config instead
                    // of the SymMap-based one.
                    return base.GetSymbologyConfig();
                }
            }
            catch (Exception ex)
            {
                // On an exception, the config built so far is returned. Symbologies not yet
                // reached keep whatever a new SymbologyConfig starts with.
                Logger.Error(ex, "Error getting SymbologyConfig");
            }

            return symConfig;
        }

        /// <summary>
        /// Resolves the value to store. A null request keeps curValue, so Enabled(true, null) is
        /// true while Enabled(true, false) is false.
        /// </summary>
        private bool Enabled(bool curValue, bool? enabled)
        {
            if (enabled == null) return curValue;

            return (bool)enabled;
        }

        /// <summary>
        /// Reads the state when enabled is null and writes it otherwise. Each case assigns the
        /// resolved value to its CodeType field and returns it, so a read writes the field back
        /// unchanged. Symbologies without a case return false and touch no field.
        /// </summary>
        private bool GetOrSetSymbologyState(Symbology sym, bool? enabled = null)
        {
            switch (sym)
            {
                // one and two-dimensional
                case Symbology.EAN_8: return codeTypes.UpcEanJan = Enabled(codeTypes.UpcEanJan, enabled);
                case Symbology.CODE_128: return codeTypes.Code128 = Enabled(codeTypes.Code128, enabled);
                case Symbology.CODE_39: return codeTypes.Code39 = Enabled(codeTypes.Code39, enabled);
                case Symbology.INTERLEAVED_2_OF_5: return codeTypes.Itf = Enabled(codeTypes.Itf, enabled);
                case Symbology.GS1_DATABAR: return codeTypes.Gs1DataBar = Enabled(codeTypes.Gs1DataBar, enabled);
                case Symbology.DATA_MATRIX: return codeTypes.Datamatrix = Enabled(codeTypes.Datamatrix, enabled);
                case Symbology.QR_CODE: return codeTypes.QrCode = Enabled(codeTypes.QrCode, enabled);
                case Symbology.PDF_417: return codeTypes.Pdf417 = Enabled(codeTypes.Pdf417, enabled);

                //more one-dimensional
                case Symbology.STANDARD_2_OF_5: return codeTypes.Industrial2Of5 = Enabled(codeTypes.Industrial2Of5, enabled);
                case Symbology.CODABAR: return codeTypes.CodabarNw7 = Enabled(codeTypes.CodabarNw7, enabled);
                case Symbology.MATRIX_2_OF_5: return codeTypes.Coop2Of5 = Enabled(codeTypes.Coop2Of5, enabled);
                case Symbology.CODE_93: return codeTypes.Code93 = Enabled(codeTypes.Code93, enabled);
                case Symbology.UPC_A: return codeTypes.CompositeAbEanUpc = Enabled(codeTypes.CompositeAbEanUpc, enabled);
                case Symbology.GS1_128: return codeTypes.CompositeGs1128 = Enabled(codeTypes.CompositeGs1128, enabled);
                case Symbology.POSTAL_USPS_POSTNET: return codeTypes.Postal = Enabled(codeTypes.Postal, enabled);

            }

            return false;
        }

        private class KeyenceDataListener : Java.Lang.Object, ScanManager.IDataListener
        {
            public KeyenceScanningService OuterThis { get; set; }

            public KeyenceDataListener(KeyenceScanningService outerThis)
            {
                OuterThis = outerThis;
            }

            public void OnDataReceived(DecodeResult decodeResult)
            {
                var data = decodeResult.Data;
                // Empty, all-whitespace and one-character results are dropped. Anything else is
                // published with its Symbology looked up from the SDK code type.
                if (!string.IsNullOrEmpty(data) && !string.IsNullOrWhiteSpace(data) && data.Length > 1)
                {
                    var sym = OuterThis.SymMap.GetSymbology(decodeResult.CodeType);
                    var barcode = OuterThis.CreateBarcodeResult(data, sym, decodeResult.CodeType);
                    OuterThis.PublishBarcodeScanEvent(new ScanningEventArgs(barcode));
                }
            }
        }
    }
}
