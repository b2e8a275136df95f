/*
 * Drives a scanner through the device library's ScannerLibrary and receives scans through Android
 * broadcasts. EnableScanner creates and opens the library when first needed and retries the open
 * on later calls; it then switches the trigger key on or off. Initialized gates lifecycle
 * registration of a single static broadcast receiver that all instances share. Each broadcast
 * starts a background task that calls ReadBarcode, which pulls the current result, decodes its
 * bytes as UTF-8, maps the symbology ID and publishes a scan event. Symbology enablement and
 * min/max lengths are sent to the library per code; native lengths are written only after a config
 * with length filters has been seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;

using JP.Dordario.HT.Devicelibrary;

using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Scanning.Utils;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    /// <summary>
    /// Scanner service for Dordario devices. Scans arrive as broadcasts, and the receiver then pulls
    /// the result from the device library.
    /// </summary>
    public partial class DordarioScanningService : AbstractScanningService
    {
        /// <summary>
        /// Static, so every instance shares one receiver, and the most recent Start call decides
        /// which service gets the reads.
        /// </summary>
        private static readonly DordarioScanningBroadcastReceiver broadcastReceiver = new DordarioScanningBroadcastReceiver();

        /// <summary>
        /// Null until the first InitalizeScanner call. It is kept after CloseScanner, so a later
        /// open reuses it without applying the defaults again.
        /// </summary>
        private ScannerLibrary scannerLib;

        /// <summary>The specific name of this scanning service.</summary>
        public override string ServiceName => "Dordario";

        /// <summary>
        /// Initialized becomes true only after OpenScanner returns 0, and ShutdownScanner resets
        /// it.
        /// </summary>
        private bool Initialized { get; set; }
        private bool Enabled { get; set; }

        /// <summary>
        /// Becomes true the first time a config with length filters is set and is not cleared
        /// anywhere in this class. Until then SetNativeLengthFilters does nothing.
        /// </summary>
        private bool lengthFiltersInUse;

        private DordarioSymbologyMap SymMap { get; } = new DordarioSymbologyMap();

        public DordarioScanningService()
        {
            Initialized = false;
            Enabled = false;
        }

        /// <summary>
        /// Retries initialization on each call until OpenScanner succeeds. Returns false when the
        /// scanner is not open or the trigger call throws. The Enabled property is updated only
        /// when the trigger call succeeds.
        /// </summary>
        public override bool EnableScanner(bool enable)
        {
            if (!Initialized)
            {
                InitalizeScanner();
            }

            if (Initialized)
            {
                Logger.Debug($"EnableScanner: {enable}");
                try
                {
                    // The library takes 1 for on and 0 for off.
                    int enableCmd = enable ? 1 : 0;
                    scannerLib.SetTriggerKeyEnable(enableCmd);
                    Enabled = enable;
                    return true;
                }
                catch (Exception e)
                {
                    Logger.Error(e, "EnableScanner");
                }
            }
            return false;
        }

        /// <summary>
        /// The library object is created only once; at that point all settings are reset to
        /// defaults, output type 2 is set and the symbology state is logged. OpenScanner runs on
        /// every call. A nonzero return code is logged by name and leaves Initialized false, e.g.
        /// -3 is logged as ErrorNotopened, and the next EnableScanner tries again.
        /// </summary>
        private void InitalizeScanner()
        {
            try
            {
                if (scannerLib == null)
                {
                    Logger.Information("InitalizeScanner");
                    scannerLib = new ScannerLibrary();
                    scannerLib.SetDefaultAll();
                    scannerLib.SetOutputType(2);
                    LogSymbologySettings();
                }

                Logger.Information("OpenScanner");
                int rc = scannerLib.OpenScanner();
                if (rc == 0)
                {
                    Initialized = true;
                    scannerLib.SetNotificationSound(0);
                }
                else
                {
                    Logger.Error("OpenScanner error: " + DordarioErrorStr(rc));
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "InitalizeScanner");
            }
        }

        /// <summary>
        /// Turns the library's negative return codes into names for the log; any other value is
        /// reported with its number.
        /// </summary>
        private string DordarioErrorStr(int errorCode)
        {
            switch (errorCode)
            {
                case -3:
                    return "ErrorNotopened";
                case -2:
                    return "ErrorParameter";
                case -1:
                    return "ErrorUnsupported";
                default:
                    return $"Unknown error code {errorCode}";
            }
        }

        /// <summary>
        /// Reports a scanner only once it is open. It is false before the first EnableScanner or
        /// ConnectScanner call and after ShutdownScanner.
        /// </summary>
        public override bool HasPhysicalScanner()
        {
            return Initialized;
        }

        public override bool IsEnabled()
        {
            return Enabled;
        }

        /// <summary>
        /// Connecting and disconnecting only switch the trigger key; the first connect also opens
        /// the scanner.
        /// </summary>
        public override void ConnectScanner()
        {
            EnableScanner(true);
        }

        public override void DisconnectScanner()
        {
            EnableScanner(false);
        }

        /// <summary>
        /// Closes the scanner and unregisters the receiver. A later EnableScanner reopens it
        /// through InitalizeScanner and reuses the kept library object.
        /// </summary>
        public override void ShutdownScanner()
        {
            scannerLib?.CloseScanner();
            Initialized = false;

            broadcastReceiver.Stop();
        }

        /// <summary>
        /// Registration follows the lifecycle only once the scanner is open. If the first open
        /// happens while the app is already resumed, no receiver is registered until the next
        /// OnResume.
        /// </summary>
        public override void OnResume()
        {
            if (Initialized)
            {
                broadcastReceiver.Start(this);
            }
        }

        public override void OnPause()
        {
            if (Initialized)
            {
                broadcastReceiver.Stop();
            }
        }

        private void LogSymbologySettings()
        {
            if (Logger.IsDebugEnabled)
            {
                try
                {
                    var sb = new StringBuilder("Lib-code settings");
                    SymMap.GetCodes().ForEach(sym => AddSymbologyStatus(sb, sym));
                    Logger.Debug(sb.ToString());
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Error logging lib-code settings");
                }
            }
        }

        /// <summary>
        /// Pads the symbology name plus a colon to 15 characters before the status text, e.g. a
        /// five-letter name becomes a six-character label followed by nine spaces.
        /// </summary>
        private void AddSymbologyStatus(StringBuilder sb, int symbology)
        {
            var sym = SymMap.GetSymbology(symbology).ToString();
            sym += ":";
            sb.Append("\n");
            sb.Append(sym.PadRight(15));
            sb.Append(GetSymbologyStatus(symbology));
        }

        /// <summary>
        /// Any exception from the library appears as UNKNOWN instead of propagating, so one failing
        /// code does not stop the log.
        /// </summary>
        private string GetSymbologyStatus(int symbology)
        {
            try
            {
                int code = scannerLib.GetSymbologyEnable(symbology);
                return SymbologyStatusStr(code);
            }
            catch
            {
                return "UNKNOWN";
            }
        }

        /// <summary>
        /// 1 and 0 are the enabled states; the negative values match the library's error codes.
        /// </summary>
        private string SymbologyStatusStr(int symbologyStatusCode)
        {
            switch (symbologyStatusCode)
            {
                case 1:
                    return "on";
                case 0:
                    return "OFF";
                case -2:
                    return "ErrorParameter";
                case -1:
                    return "ErrorUnsupported";
                default:
                    return $"Unknown code {symbologyStatusCode}";
            }
        }

        /// <summary>
        /// Runs on a thread-pool task started by the receiver. A nonzero return code is logged as
        /// an error, and a successful read with length zero publishes nothing. The numeric
        /// symbology ID is both mapped to a Symbology and passed as the result's ID string.
        /// </summary>
        internal void ReadBarcode()
        {
            try
            {
                Logger.Debug("ReadBarcode");
                var sr = new ScannerLibrary.ScanResult();
                int rc = scannerLib.GetScanResult(sr);
                if (rc == 0)
                {
                    if (sr.Length > 0)
                    {
                        string barcode = BytesToStr(sr.Value);
                        Logger.Debug("ReadBarcode barcode: " + barcode);
                        Symbology sym = SymMap.GetSymbology(sr.SymbologyID);
                        var result = CreateBarcodeResult(barcode, sym, sr.SymbologyID.ToString());
                        PublishBarcodeScanEvent(new ScanningEventArgs(result));
                    }
                }
                else
                {
                    Logger.Error($"ReadBarcode error: {rc}");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "ReadBarcode exception");
            }
        }

        /// <summary>
        /// Copies the library's byte list into an array and decodes it as UTF-8; bytes that are not
        /// valid UTF-8 become replacement characters.
        /// </summary>
        private string BytesToStr(IList<byte> byteList)
        {
            byte[] bytes = byteList.Select(k => k).ToArray();
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        /// <summary>Return the current symbology configuration of the service.</summary>
        public override SymbologyConfig GetSymbologyConfig()
        {
            // Only a return of 1 counts as enabled, so error codes read as off. An exception is
            // logged, and whatever part of the config was filled by then is returned.
            var symConfig = new SymbologyConfig(SymMap);
            try
            {
                SymMap.GetCodes().ForEach(code =>
                {
                    var sym = SymMap.GetSymbology(code);
                    bool enabled = scannerLib.GetSymbologyEnable(code) == 1;

                    symConfig.SetEnabled(sym, enabled);

                });
                AddLastLengthFilters(symConfig);
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error getting SymbologyConfig");
            }

            return symConfig;
        }

        /// <summary>Transmit the specified symbology configuration to the service.</summary>
        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            // For each code, enablement is sent first, and length limits are sent only for enabled
            // symbologies. UpdateLengthFilters runs last, and its result is not used here.
            try
            {
                if (symConfig.HasLengthFilters)
                {
                    lengthFiltersInUse = true;
                }

                LogEnabledSymbologies(symConfig);

                SymMap.GetCodes().ForEach(code =>
                {
                    Symbology sym = SymMap.GetSymbology(code);
                    bool enabled = symConfig.IsEnabled(sym);
                    SetSymbologyEnable(sym, code, enabled);

                    if (enabled)
                    {
                        SetNativeLengthFilters(sym, code, symConfig);
                    }

                });

                UpdateLengthFilters(symConfig, SymMap);
            }
            catch (Exception e)
            {
                LogSetConfigException(e);
            }
        }

        /// <summary>
        /// A failure for one symbology is logged, and the loop continues with the next code.
        /// </summary>
        private void SetSymbologyEnable(Symbology sym, int code, bool enabled)
        {
            try
            {
                int enableCmd = enabled ? 1 : 0;
                scannerLib.SetSymbologyEnable(code, enableCmd);
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Exception enabling symbology {sym} ({code})");
            }
        }

        /// <summary>
        /// Does nothing until lengthFiltersInUse is set. A valid span is applied after a limits
        /// warning. A missing or invalid span falls back to the range from LengthLimits.GetLimits.
        /// </summary>
        private void SetNativeLengthFilters(Symbology sym, int code, SymbologyConfig symConfig)
        {
            if (lengthFiltersInUse)
            {
                var span = symConfig.GetLengthFilter(sym);
                if (span?.IsValid == true)
                {
                    LengthLimits.WarnIfOutsideLimits(Logger, sym, span);
                    SetMinMax(sym, code, span);
                }
                else
                {
                    LengthSpan limits = LengthLimits.GetLimits(sym);
                    SetMinMax(sym, code, limits);
                }
            }
        }

        /// <summary>
        /// Min is sent before max, and each return code is checked on its own. An exception from
        /// either call skips the rest and is logged.
        /// </summary>
        private void SetMinMax(Symbology sym, int code, LengthSpan span)
        {
            try
            {
                int rc = scannerLib.SetSymbologyMin(code, span.Min);
                ProcessMinMaxResult(sym, rc, "min");

                rc = scannerLib.SetSymbologyMax(code, span.Max);
                ProcessMinMaxResult(sym, rc, "max");
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Error setting {sym} min/max");
            }
        }

        /// <summary>
        /// -2 logs an error and -1 logs a warning that the setting is unsupported; 0 and other
        /// codes are ignored.
        /// </summary>
        private void ProcessMinMaxResult(Symbology sym, int result, string label)
        {
            if (result == -2)
            {
                Logger.Error($"Parameter error for {sym} {label} length");
            }
            else if (result == -1)
            {
                Logger.Warning($"Setting {sym} {label} length is not supported natively");
            }
        }

    }

    /// <summary>
    /// Declared in the manifest as enabled and exported, and also registered at runtime by Start.
    /// </summary>
    [BroadcastReceiver(Enabled=true, Exported=true)]
    public class DordarioScanningBroadcastReceiver : BroadcastReceiver
    {
        public ILoggerService Logger { get; private set; }

        private DordarioScanningService dordarioScanningService;

        public DordarioScanningBroadcastReceiver()
        {
            Logger = new PrefixLoggerProxy(GetType());
            Logger.Debug("Create");
        }

        /// <summary>
        /// Register for scanner broadcasts.
        /// </summary>
        public void Start(DordarioScanningService css)
        {
            try
            {
                Logger.Debug("Start");
                // Set before registering, so broadcasts received after registration go to this
                // service.
                dordarioScanningService = css;

                // Both actions get the same handling; OnReceive does not check which one arrived.
                var inf = new IntentFilter();
                inf.AddAction("device.scanner.EVENT");
                inf.AddAction("device.common.USERMSG");
                Application.Context.RegisterReceiver(this, inf);

            }
            catch (Exception e)
            {
                Logger.Error(e, "Start error");
            }
        }

        /// <summary>
        /// Called when the app pauses or is being shut down. Unregister from scanner broadcasts.
        /// </summary>
        public void Stop()
        {
            try
            {
                Logger.Debug("Stop");
                Application.Context.UnregisterReceiver(this);
            }
            catch (Exception e)
            {
                Logger.Error(e, "Stop error");
            }
        }

        /// <summary>
        /// This function reads a barcode when the scanner trigger key is pressed.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            Logger.Debug("OnReceive action: " + intent?.Action);
            // The read runs on a background task so the broadcast callback returns at once. The
            // service pulls the result from the library; nothing is taken from the intent's
            // extras.
            Task.Run(dordarioScanningService.ReadBarcode);
        }
    }

}
