/*
 * Adapts a barcode decoder's BarcodeManager to the shared scanning service. The constructor
 * creates the manager and one listener, turns off the good-read tone and logs the symbology state.
 * The read listener is registered only while both the resumed flag (set by OnResume and OnPause)
 * and the enabled flag (set by EnableScanner) are true, and it is removed when either becomes
 * false. All three flags are changed under scannerLock. Each decode goes from DatalogicListener to
 * OnRead, which trims a trailing newline, maps the barcode ID to a symbology and publishes a scan
 * event. Symbology on/off states and length ranges are read from and written to the manager
 * through the symbology map.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;

using Android.App;
using Android.OS;
using Android.Views;

using Com.Datalogic.Decode;
using Com.Datalogic.Decode.Configuration;
using Com.Datalogic.Device;

using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Scanning.Utils;
using GARVEVEX.Foundation.Ui.Core.Utils;

using Symbology = GARVEVEX.Foundation.Scanning.Models.Symbology;


namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    internal partial class DatalogicScanningService : AbstractScanningService
    {
        /// <summary>
        /// Used only in the startup log message; it is not passed to the library.
        /// </summary>
        private const int SdkVersionCode = 65541;

        /// <summary>
        /// One listener instance is kept so that the same object is added and later removed.
        /// </summary>
        private readonly DatalogicListener listener;
        private readonly object scannerLock = new object();

        /// <summary>
        /// Created once in the constructor. All reads, symbology queries and property writes go
        /// through it.
        /// </summary>
        private BarcodeManager manager;
        private DatalogicSymbologyMap SymMap { get; } = new DatalogicSymbologyMap();


        /// <summary>
        /// resumed follows the activity lifecycle, enabled follows EnableScanner, and listening
        /// records whether the listener is registered, so it is never added or removed twice.
        /// AddListener and RemoveListener only run with scannerLock held; IsEnabled reads enabled
        /// without the lock.
        /// </summary>
        private bool resumed;
        private bool enabled;
        private bool listening;

        /// <summary>The specific name of this scanning service.</summary>
        public override string ServiceName => "Datalogic";

        /// <summary>
        /// An exception from creating the listener, the manager or the configuration is logged and
        /// not rethrown, so constructing the service does not fail.
        /// </summary>
        public DatalogicScanningService()
        {
            try
            {
                listener = new DatalogicListener(this);
                manager = new BarcodeManager();

                ConfigureBarcodeManager();
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error initializing scanner");
            }
        }

        /// <summary>
        /// There is no connect step. The manager is created in the constructor, and listener
        /// registration follows EnableScanner and the lifecycle calls.
        /// </summary>
        public override void ConnectScanner()
        {

        }

        public override void DisconnectScanner()
        {

        }

        /// <summary>
        /// Returns true whatever happens, because listener errors are logged inside AddListener and
        /// RemoveListener. Enabling while paused only sets the flag; the next OnResume then
        /// registers the listener.
        /// </summary>
        public override bool EnableScanner(bool enable)
        {
            lock (scannerLock)
            {
                Logger.Debug($"EnableScanner: {enable}");
                enabled = enable;
                if (enabled)
                {
                    AddListener();
                }
                else
                {
                    RemoveListener();
                }
            }
            return true;
        }

        public override bool HasPhysicalScanner()
        {
            return true;
        }

        /// <summary>
        /// Returns the requested state, not whether a listener is currently registered.
        /// </summary>
        public override bool IsEnabled()
        {
            return enabled;
        }

        public override void ShutdownScanner()
        {

        }

        /// <summary>
        /// Together with EnableScanner these calls form the two conditions for listening. Either
        /// one turning false removes the listener, and both must be true before AddListener
        /// registers it.
        /// </summary>
        public override void OnResume()
        {
            lock (scannerLock)
            {
                resumed = true;
                AddListener();
            }
        }

        public override void OnPause()
        {
            lock (scannerLock)
            {
                resumed = false;
                RemoveListener();
            }
        }

        /// <summary>
        /// Precondition: the caller holds scannerLock, which Monitor.Wait below requires.
        /// </summary>
        private void AddListener()
        {
            if (resumed && enabled)
            {
                Logger.Debug("AddListener");
                try
                {
                    if (!listening)
                    {
                        // AddReadListener runs on the main thread while this thread waits up to 5
                        // seconds. The scanner lock is released during the wait so the callback
                        // can take it; if the main thread is busy, the wait simply times out. On
                        // the main thread the callback runs at once, and nothing is waited for.
                        var callbackRan = false;
                        ThreadUtil.BeginInvokeOnMainThread(() =>
                        {
                            lock (scannerLock)
                            {
                                try
                                {
                                    // The callback may run after a timeout, so the flags are
                                    // checked again here.
                                    if (resumed && enabled && !listening)
                                    {
                                        Logger.Debug("AddReadListener (main thread)");
                                        manager.AddReadListener(listener);
                                        // Set only after AddReadListener returns. A failed
                                        // registration leaves listening false, so the next
                                        // AddListener call tries again.
                                        listening = true;
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Error(e, "Error trying to bind a listener to BarcodeManager");
                                }
                                // Set even when registration failed, so the waiting thread wakes
                                // up instead of waiting out the full timeout.
                                callbackRan = true;
                                Monitor.PulseAll(scannerLock);
                            }
                        });

                        // If the callback already ran inline, PulseAll came before any wait, and
                        // waiting now would block for the full 5 seconds.
                        if (!callbackRan)
                        {
                            Monitor.Wait(scannerLock, 5000);
                        }
                    }
                }
                catch (DecodeException e)
                {
                    Logger.Error(e, "Error trying to bind a listener to BarcodeManager");
                }
            }
        }

        /// <summary>
        /// Runs once from the constructor. Edit reads the current scanner properties, the good-read
        /// tone is set to none, and Store writes them back to the manager.
        /// </summary>
        private void ConfigureBarcodeManager()
        {
            Logger.Information($"Initializing Datalogic SDK version {SdkVersionCode}");

            LogSymbologySettings();

            var scannerProps = ScannerProperties.Edit(manager);
            scannerProps.Dnotification.GoodReadAudioMode.Set(ToneNotificationMode.None);
            scannerProps.Store(manager, false);
        }

        /// <summary>
        /// Builds one debug message with a line per mapped symbology. It is skipped unless debug
        /// logging is on, and a failure only logs an error.
        /// </summary>
        private void LogSymbologySettings()
        {
            if (Logger.IsDebugEnabled)
            {
                try
                {
                    var sb = new StringBuilder("Barcode settings");
                    SymMap.GetAllSymbologies().ForEach(sym => AddSymbologyStatus(sb, sym));
                    Logger.Debug(sb.ToString());
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Error logging symbology status");
                }
            }
        }

        /// <summary>
        /// Each entry starts on a new line and ends with the manager's enabled value for the
        /// symbology's mapped code.
        /// </summary>
        private void AddSymbologyStatus(StringBuilder sb, Symbology sym)
        {
            var label = sym.ToString();
            label += ":";
            sb.Append("\n");
            sb.Append(label);
            sb.Append(":");
            sb.Append(label.PadRight(22));
            var dataSym = SymMap.GetCode(sym);
            sb.Append(manager.IsSymbologyEnabled(dataSym));
        }

        /// <summary>
        /// Called with scannerLock held. Does nothing when no listener is registered. listening is
        /// cleared only after RemoveReadListener succeeds, so after a failure a later call tries
        /// again.
        /// </summary>
        private void RemoveListener()
        {
            try
            {
                if(listening)
                {
                    Logger.Debug("RemoveListener");
                    manager.RemoveReadListener(listener);
                    listening = false;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error trying to remove a listener from BarcodeManager");
            }
        }

        /// <summary>
        /// Called by DatalogicListener for each decode. Only one trailing newline is removed, e.g.
        /// "ABC123\n" becomes "ABC123", and "\n" alone becomes empty. A null result, null text or
        /// empty text after trimming is logged as a warning and nothing is published.
        /// </summary>
        public void OnRead(IDecodeResult dr)
        {
            string barcode = dr?.Text;
            if (barcode?.EndsWith("\n") == true)
            {
                barcode = barcode.Substring(0, barcode.Length - 1);
            }

            if (string.IsNullOrEmpty(barcode))
            {
                Logger.Warning("Received empty barcode");
            }
            else
            {
                // id is null when BarcodeID is null. It is passed to CreateBarcodeResult as it is,
                // and "???" appears only in the log.
                var id = dr.BarcodeID?.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("OnRead (" + (id ?? "???") + "): " + barcode);
                }

                var sym = SymMap.GetSymbologyForBarcodeID(dr.BarcodeID);
                var result = CreateBarcodeResult(barcode, sym, id);
                PublishBarcodeScanEvent(new ScanningEventArgs(result));
            }
        }

        /// <summary>Return the current symbology configuration of the service.</summary>
        public override SymbologyConfig GetSymbologyConfig()
        {
            // Queries the manager for each mapped symbology's enabled state. Unlike
            // SetSymbologyConfig, this method lets exceptions reach the caller. Length filters are
            // filled in by AddLastLengthFilters, not read back from the scanner properties.
            var symConfig = new SymbologyConfig(SymMap);

            SymMap.GetAllSymbologies().ForEach(sym =>
            {
                var dataSym = SymMap.GetCode(sym);
                var enabled = manager.IsSymbologyEnabled(dataSym);
                Logger.Debug($"Get symbology -- sym: {sym}  enabled: {enabled}  type: {enabled.GetType().FullName}");

                symConfig.SetEnabled(sym, enabled);
            });

            AddLastLengthFilters(symConfig);

            return symConfig;
        }

        /// <summary>Transmit the specified symbology configuration to the service.</summary>
        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            // Enables or disables every mapped symbology, then writes native length ranges only
            // when UpdateLengthFilters returns true. Any exception stops the remaining steps and
            // goes to LogSetConfigException.
            try
            {
                LogEnabledSymbologies(symConfig);

                SymMap.GetAllSymbologies().ForEach(sym =>
                {
                    bool enabled = symConfig.IsEnabled(sym);
                    var dataSym = SymMap.GetCode(sym);
                    manager.EnableSymbology(dataSym, enabled);
                });

                if (UpdateLengthFilters(symConfig, SymMap))
                {
                    UpdateDatalogicSpans(symConfig);
                }
            }
            catch (Exception e)
            {
                LogSetConfigException(e);
            }
        }

        /// <summary>
        /// Edits one properties snapshot for all symbologies and stores it once at the end.
        /// Symbologies without a length property in the map are skipped. A null span turns length
        /// control off; otherwise, for example, a span of 4..12 sets Length1 to 4, Length2 to 12
        /// and the mode to Range.
        /// </summary>
        private void UpdateDatalogicSpans(SymbologyConfig symConfig)
        {
            var config = ScannerProperties.Edit(manager);

            SymMap.GetAllSymbologies().ForEach(sym =>
            {
                var lengthsProp = SymMap.GetLengthsProp(sym, config);
                if (lengthsProp != null)
                {
                    LengthSpan span = symConfig.GetLengthFilter(sym);
                    if (span == null)
                    {
                        Logger.Debug($"Set {sym} LengthControlMode to NONE");
                        lengthsProp.LengthMode.Set(LengthControlMode.None);
                    }
                    else
                    {
                        // This only warns; the span is applied even when it lies outside the
                        // limits.
                        LengthLimits.WarnIfOutsideLimits(Logger, sym, span);

                        Logger.Debug($"Set {sym} LengthControlMode to RANGE -- {span}");
                        lengthsProp.Length1.Set(span.Min);
                        lengthsProp.Length2.Set(span.Max);
                        lengthsProp.LengthMode.Set(LengthControlMode.Range);
                    }
                }
            });

            // Library exceptions are switched off around Store, so a failure shows up as a nonzero
            // return code plus LastError. The previous setting is restored afterwards.
            var saveExceptionsEnabled = ErrorManager.AreExceptionsEnabled();
            ErrorManager.EnableExceptions(false);

            Logger.Debug("Save native length filter config");
            if (config.Store(manager, false) != 0)
            {
                Logger.Error($"Error updating native config -- last error: {ErrorManager.LastError}");
            }

            ErrorManager.EnableExceptions(saveExceptionsEnabled);
        }
    }

    /// <summary>
    /// Connects the Java read-listener interface to the service. It derives from Java.Lang.Object
    /// so that it can be handed to the Java AddReadListener.
    /// </summary>
    internal class DatalogicListener : Java.Lang.Object, IReadListener
    {
        private DatalogicScanningService scanningService;

        internal DatalogicListener(DatalogicScanningService dss)
        {
            scanningService = dss;
        }

        /// <summary>
        /// Forwards the result on whatever thread the library calls it from; OnRead does not take
        /// scannerLock.
        /// </summary>
        public void OnRead(IDecodeResult dr)
        {
            scanningService.OnRead(dr);
        }
    }
}
