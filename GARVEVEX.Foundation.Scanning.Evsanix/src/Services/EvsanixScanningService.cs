/*
 * Runs camera barcode scanning through the Evsanix capture SDK and reports that there is no
 * physical scanner. Activate creates the data capture context from a license key.
 * InitializeScanner then builds the camera, enables symbologies and creates the barcode capture
 * once, and SetupView attaches that capture to a screen. Scans arrive through the single
 * registered capture listener into HandleBarcodeScanned, which either completes the pending
 * ReadAsync task, directly or via FinishScanning, or publishes scan events on the main thread.
 * SetSymbologyConfig rebuilds symbology and length-filter settings and pushes them to the running
 * capture, and one matched device model gets extra camera, torch and decoding tweaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Evsanix.Events;
using GARVEVEX.Foundation.Scanning.Evsanix.Utils;
using GARVEVEX.Foundation.Scanning.Evsanix.Views;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Scanning.Utils;
using GARVEVEX.Foundation.Ui.Core.Utils;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.UI.Overlay;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Viewfinder;
using Xamarin.Forms.Internals;
using Symbology = Evsanix.DataCapture.Barcode.Data.Symbology;
using ModelSymbology = GARVEVEX.Foundation.Scanning.Models.Symbology;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Services
{
    /// <summary>
    /// Camera barcode scanning through the Evsanix SDK, with no physical scanner; a Samsung
    /// SM-G715U gets extra camera, torch and symbology tuning.
    /// </summary>
    public sealed class EvsanixScanningService : AbstractScanningService, IEvsanixScanningService
    {
        /// <summary>
        /// Reads every public static property of the SDK symbology type that has a getter and no
        /// setter, and casts each value to a symbology, giving the SDK's full set.
        /// </summary>
        internal static readonly IEnumerable<Symbology> AllSymbologies = typeof(Symbology)
            .GetProperties(BindingFlags.Static | BindingFlags.Public)
            .Where(p => p.CanRead && p.CanWrite == false)
            .Select(p => p.GetValue(null))
            .Cast<Symbology>();

        /// <summary>
        /// Only these codes may be enabled; SetSymbologyConfig logs a warning for any requested
        /// code outside this list and skips it.
        /// </summary>
        internal static IEnumerable<Symbology> AllowedSymbologies = new List<Symbology>
        {
            Symbology.Aztec,
            Symbology.Codabar,
            Symbology.Code128,
            Symbology.Code39,
            Symbology.Code93,
            Symbology.DataMatrix,
            Symbology.Ean13Upca,
            Symbology.Ean8,
            Symbology.Gs1Databar,
            Symbology.Gs1DatabarExpanded,
            Symbology.Gs1DatabarLimited,
            Symbology.InterleavedTwoOfFive,
            Symbology.MicroQr,
            Symbology.MsiPlessey,
            Symbology.Pdf417,
            Symbology.Qr,
            Symbology.Upce,
        };

        /// <summary>
        /// Static and shared by every instance. It starts as the allowed list itself and is
        /// replaced by the allowed-and-enabled subset each time SetSymbologyConfig runs.
        /// InitializeScanner enables exactly these.
        /// </summary>
        internal static IEnumerable<Symbology> EnabledSymbologies = AllowedSymbologies;

        private readonly EvsanixSymbologyMap symMap = new EvsanixSymbologyMap();

        private readonly BarcodeCaptureSettings settings = BarcodeCaptureSettings.Create();

        private bool isActivated;
        private Camera camera;
        private BarcodeCapture barcodeCapture;
        /// <summary>
        /// At most one listener is attached to the capture at a time; Register swaps it, and
        /// Unregister clears it only for the current one.
        /// </summary>
        private IBarcodeCaptureListener barcodeCaptureListener;

        /// <summary>
        /// Pending result for ReadAsync; it is cleared once a result is set, so later scans go to
        /// events instead.
        /// </summary>
        private TaskCompletionSource<BarcodeResult> readBarcodeTask;
        private bool isEnabled;
        private bool initialized;
        /// <summary>
        /// Once a config with length filters sets this, it stays set, so later configs keep
        /// applying or restoring native filters.
        /// </summary>
        private bool lengthFiltersInUse;

        /// <summary>
        /// 2000 ms becomes a two-second duplicate filter, so the same code read again within that
        /// window is not reported again.
        /// </summary>
        private int duplicateBarcodeFilterTimePeriodInMs = 2000;
        /// <summary>
        /// Holds each symbology's original active symbol counts, saved before the first override,
        /// so they can be restored when a filter is removed.
        /// </summary>
        private Dictionary<ModelSymbology, ICollection<short>> defaultSymbolCountMap = new Dictionary<ModelSymbology, ICollection<short>>();
        private ScanningScreenMode screenMode;
        private ScanningViewFinderType viewFinderType;
        /// <summary>
        /// Zero means no fixed focus; only a positive value switches the camera settings to a
        /// manual lens position.
        /// </summary>
        private float fixedFocusLength = 0.0f;

        /// <summary>
        /// These are fractions of the view. 0.05 per side leaves 90% of the width for scanning, and
        /// 0.45 top and bottom leaves 10% of the height.
        /// </summary>
        private static readonly float MARGINS_HORIZONTAL = 0.05f;
        private static readonly float MARGINS_VERTICAL = 0.45f;

        internal DataCaptureContext DataCaptureContext { get; private set; }

        public override string ServiceName => "Evsanix";

        public override bool SupportsEmbeddedView => true;

        public int DuplicateBarcodeFilterTimePeriodInMs
        {
            get => duplicateBarcodeFilterTimePeriodInMs;
            set
            {
                duplicateBarcodeFilterTimePeriodInMs = value;
                // Kept in step with the capture settings object, which InitializeScanner also
                // reads when it creates the capture.
                settings.CodeDuplicateFilter = TimeSpan.FromMilliseconds(duplicateBarcodeFilterTimePeriodInMs);
            }
        }

        internal event EventHandler<ScanDoneEventArgs> OnScanDone;

        private Context GetAppContext() => Resolver.Resolve<Activity>();

        /// <summary>
        /// True only when both the manufacturer and the model strings contain the matched values,
        /// ignoring case; this gates every device-specific tweak below.
        /// </summary>
        private bool IsXCoverProDevice => Build.Manufacturer.Contains("Samsung", StringComparison.InvariantCultureIgnoreCase) &&
                                          Build.Model.Contains("SM-G715U", StringComparison.InvariantCultureIgnoreCase);

        public override bool Activate(string licenseKey)
        {
            // Activation happens once: after a success, later calls fall through and return false.
            // An empty key and a key the SDK rejects with an exception also return false.
            if (!isActivated)
            {
                if (!string.IsNullOrEmpty(licenseKey))
                {
                    try
                    {
                        DataCaptureContext = DataCaptureContext.ForLicenseKey(licenseKey);
                        Logger.Debug("Activated");
                        return isActivated = true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    Logger.Warning("Missing licence key!");
                }
            }

            return false;
        }

        public override void ConnectScanner() => EnableScanner(true);

        public override void DisconnectScanner() => EnableScanner(false);

        public override bool EnableScanner(bool enable)
        {
            if (enable != isEnabled)
            {
                // Enabling builds the scanner on first use. Disabling only flips the flag and
                // raises the state event, leaving the camera as it is.
                isEnabled = enable;

                if (enable)
                {
                    InitializeScanner();
                }

                Logger.Debug("Changing scanner state to: " + (isEnabled ? "enabled" : "disabled"));
                PublishScanningServiceStateChangedEvent(new ScanningServiceStateChangedEventArgs(enable));
            }

            // Returns true whether or not the state changed.
            return true;
        }

        public override bool HasPhysicalScanner() => false;

        public override bool IsEnabled() => isEnabled;

        public override void ShutdownScanner()
        {
            // Does nothing before InitializeScanner has created the capture; the camera switch is
            // started without waiting for it to finish.
            if (barcodeCapture != null)
            {
                Logger.Debug("Shutdown scanner");
                barcodeCapture.Enabled = false;
                camera?.SwitchToDesiredStateAsync(FrameSourceState.Off);

                if (IsXCoverProDevice && camera != null)
                {
                    camera.DesiredTorchState = TorchState.Off;
                }
            }
        }

        internal void StartScanning()
        {
            // Same guard as ShutdownScanner: without a created capture, nothing starts.
            if (barcodeCapture != null)
            {
                Logger.Debug("Start scanning");
                barcodeCapture.Enabled = true;
                camera.SwitchToDesiredStateAsync(FrameSourceState.On);

                if (IsXCoverProDevice)
                {
                    camera.DesiredTorchState = TorchState.On;
                }
            }
        }

        private void SetupDataCaptureContext()
        {
            // Starts from the SDK's recommended camera settings and layers the fixed-focus and
            // device-specific properties on top before the camera is created.
            CameraSettings settings = BarcodeCapture.RecommendedCameraSettings;

            if (fixedFocusLength > 0)
            {
                settings.SetProperty("api", 2);
                settings.SetProperty("manualLensPosition", fixedFocusLength);
                settings.SetProperty("disableManualLensPositionSupportCheck", true);
            }

            if (IsXCoverProDevice)
            {
                Logger.Debug("Set custom settings for XCover Pro device");
                settings.PreferredResolution = VideoResolution.Hd;
                settings.SetProperty("exposureTargetBias", -2.0f);
                settings.FocusGestureStrategy = FocusGestureStrategy.None;
                settings.SetProperty("focusStrategy", "forceContinuous");
            }

            // Each call creates a new camera from these settings; it becomes the context's frame
            // source only when the SDK returns one.
            camera = Camera.GetDefaultCamera(settings);
            if (camera != null)
            {
                DataCaptureContext.SetFrameSourceAsync(camera);
            }
        }

        public override void InitializeScanner()
        {
            // The body runs only once and needs the context from Activate; later calls leave the
            // capture and camera as they are.
            if (!initialized)
            {
                SetupDataCaptureContext();
                // Enables each symbology currently listed, which before any SetSymbologyConfig is
                // the whole allowed list.
                EnabledSymbologies.ForEach(s => SetAndConfigureSymbology(s, true));

                settings.CodeDuplicateFilter =
                    TimeSpan.FromMilliseconds(DuplicateBarcodeFilterTimePeriodInMs);

                if (IsXCoverProDevice)
                {
                    settings.SetProperty("blurry_enabled", false);
                }

                // The capture is created from the shared settings object that SetSymbologyConfig
                // and the duplicate-filter property later change.
                barcodeCapture = BarcodeCapture.Create(DataCaptureContext, settings);
                if (IsXCoverProDevice)
                {
                    barcodeCapture.Feedback.Success = new Feedback(Sound.DefaultSound);
                }

                initialized = true;
            }
        }

        private void SetAndConfigureSymbology(Symbology code, bool enabled)
        {
            // On the matched device, enabling EAN-8 also turns on its two-digit add-on extension;
            // other codes and disabling go straight through.
            if (enabled &&
                code == Symbology.Ean8 &&
                IsXCoverProDevice)
            {
                settings.GetSymbologySettings(Symbology.Ean8)
                    .SetExtensionEnabled("two_digit_add_on", true);
            }
            settings.EnableSymbology(code, enabled);
            Logger.Debug($"Code: {code,-25}  enabled: {enabled}");
        }

        /// <summary>
        /// The callback runs on a continuation thread; if the read task fails, a ScanError result
        /// is passed to it instead.
        /// </summary>
        public override void Read(Action<BarcodeResult> onRead)
        {
            // ReadAsync's result is passed through when the task completes; a faulted or cancelled
            // task becomes a ScanError result.
            ReadAsync().ContinueWith(t => onRead(t.Status == TaskStatus.RanToCompletion ? t.Result : new BarcodeResult(BarcodeStatus.ScanError)));
        }

        public override async Task<BarcodeResult> ReadAsync()
        {
            Logger.Debug("Read async");
            // A new completion source replaces any earlier one. HandleBarcodeScanned or
            // FinishScanning completes it, and the await then resumes without the captured
            // context.
            readBarcodeTask = new TaskCompletionSource<BarcodeResult>();
            GetAppContext().StartActivity(typeof(EvsanixActivity));
            BarcodeResult result = await readBarcodeTask.Task.ConfigureAwait(false);
            LogBarcodeResult(result);
            return result;
        }

        internal DataCaptureView SetupView(DataCaptureView view)
        {
            FloatWithUnit FwU(float value) => new FloatWithUnit(value, MeasureUnit.Fraction);

            // Ensures the capture exists before the overlay is created on it.
            InitializeScanner();

            Logger.Debug($"ScreenMode: {screenMode}");
            // Only the two limited screen modes narrow the scan area; every other mode keeps the
            // full view.
            if (screenMode == ScanningScreenMode.Limited
                || screenMode == ScanningScreenMode.LimitedStrict)
            {
                view.ScanAreaMargins = new MarginsWithUnit(FwU(MARGINS_HORIZONTAL),
                                                           FwU(MARGINS_VERTICAL),
                                                           FwU(MARGINS_HORIZONTAL),
                                                           FwU(MARGINS_VERTICAL));
            }

            var overlay = BarcodeCaptureOverlay.Create(barcodeCapture, view);
            // Rectangular gives a rectangle viewfinder; every other value falls back to the laser
            // line.
            overlay.Viewfinder = viewFinderType == ScanningViewFinderType.Rectangular ? RectangularViewfinder.Create() : (IViewfinder)LaserlineViewfinder.Create();
            Logger.Debug($"Viewfinder: {viewFinderType}");
            view.AddControl(new TorchSwitchControl(GetAppContext()));
            return view;
        }

        internal void UnregisterBarcodeCaptureListener(IBarcodeCaptureListener barcodeCaptureListener)
        {
            // A listener other than the registered one is ignored, so a stale caller cannot remove
            // its replacement.
            if (this.barcodeCaptureListener != null && this.barcodeCaptureListener == barcodeCaptureListener)
            {
                Logger.Debug("Unregistering listener");
                barcodeCapture.RemoveListener(barcodeCaptureListener);
                this.barcodeCaptureListener = null;
            }
        }

        internal void RegisterBarcodeCaptureListener(IBarcodeCaptureListener barcodeCaptureListener)
        {
            // Registering the same listener again does nothing. A different one first detaches the
            // current one, so the capture never has two.
            if (this.barcodeCaptureListener != barcodeCaptureListener)
            {
                if (this.barcodeCaptureListener != null)
                {
                    UnregisterBarcodeCaptureListener(this.barcodeCaptureListener);
                }
                Logger.Debug("Registering listener");
                barcodeCapture.AddListener(this.barcodeCaptureListener = barcodeCaptureListener);
            }
        }

        internal void PublishBarcodeScanEvent(BarcodeResult barcodeResult)
        {
            // Raised on the main thread, so subscribers can touch the UI directly.
            ThreadUtil.BeginInvokeOnMainThread(() =>
                base.PublishBarcodeScanEvent(new ScanningEventArgs(barcodeResult)));
        }

        internal BarcodeResult CreateBarcodeResult(Barcode barcode)
        {
            // Maps the SDK symbology to the model symbology and passes the SDK name as text
            // alongside the data.
            ModelSymbology sym = symMap.GetSymbology(barcode.Symbology);
            return CreateBarcodeResult(barcode.Data, sym, barcode.Symbology.ToString());
        }

        public override SymbologyConfig GetSymbologyConfig()
        {
            try
            {
                // Built from the static enabled list, so it reports what the last
                // SetSymbologyConfig or InitializeScanner enabled. Any failure falls back to the
                // base config.
                var config = new SymbologyConfig(symMap);
                IEnumerable<ModelSymbology> enabled = symMap.GetSymbologies(EnabledSymbologies);
                config.SetEnabled(enabled);                
                AddLastLengthFilters(config);
                return config;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetSymbologyConfig failed");
                return base.GetSymbologyConfig();
            }
        }

        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            try
            {
                if (symConfig != null)
                {
                    // The capture and its settings must exist before codes can be enabled and
                    // applied to it.
                    if (!initialized)
                    {
                        InitializeScanner();
                        Logger.Information("Set config requires initialization");
                    }

                    if (symConfig.HasLengthFilters)
                    {
                        lengthFiltersInUse = true;
                    }

                    LogEnabledSymbologies(symConfig);

                    var allowedAndEnabled = new List<Symbology>();
                    IEnumerable<ModelSymbology> enableSyms = symConfig.GetEnabledSymbologies();
                    List<Symbology> enabledCodes = symMap.GetCodes(enableSyms).ToList();

                    // Walks every SDK code the map knows. For example, if Qr and an unlisted code
                    // are requested, Qr is enabled and recorded and the other is logged as
                    // unlicensed. Every allowed code that was not requested is disabled.
                    symMap.GetCodes().ForEach(code =>
                    {
                        bool enabled = enabledCodes.Contains(code);
                        if (AllowedSymbologies.Contains(code))
                        {
                            SetAndConfigureSymbology(code, enabled);
                            if (enabled)
                            {
                                allowedAndEnabled.Add(code);
                            }
                        }
                        else if (enabled)
                        {
                            ModelSymbology sym = symMap.GetSymbology(code);
                            Logger.Warning($"Symbology {sym} ({code}) is unlicensed and cannot be enabled");
                        }
                    });
                    // Replaces the shared list with only the codes actually turned on.
                    EnabledSymbologies = allowedAndEnabled;

                    SetNativeLengthFilters(symConfig, enableSyms);
                    UpdateLengthFilters(symConfig, symMap);

                    // Pushes the changed symbology, filter and length settings to the running
                    // capture without waiting for it to finish.
                    barcodeCapture.ApplySettingsAsync(settings);
                }
            }
            catch (Exception e)
            {
                LogSetConfigException(e);
            }
        }

        private void SetNativeLengthFilters(SymbologyConfig symConfig, IEnumerable<ModelSymbology> enabled)
        {
            // Does nothing until some config has used length filters.
            if (lengthFiltersInUse)
            {
                var enabledSet = new HashSet<ModelSymbology>(enabled);
                foreach (ModelSymbology sym in symMap.GetAllSymbologies())
                {
                    if (symMap.HasNativeLengthFilter(sym))
                    {
                        LengthSpan span = symConfig.GetLengthFilter(sym);
                        // An invalid or missing span, or a symbology that is not enabled, restores
                        // the saved original counts if any were recorded.
                        if (span?.IsValid == true && enabledSet.Contains(sym))
                        {
                            // A span of 8 to 10 becomes active symbol counts 8, 9 and 10.
                            UpdateActiveSymbolCounts(sym, Sequence(span).ToList());
                            Logger.Warning($"Evsanix native length filter on {sym} is based on symbol count, not char count.");
                        }
                        else
                        {
                            if (defaultSymbolCountMap.ContainsKey(sym))
                            {
                                UpdateActiveSymbolCounts(sym, defaultSymbolCountMap[sym]);
                            }
                        }
                    }
                }
            }
        }

        private void UpdateActiveSymbolCounts(ModelSymbology sym, ICollection<short> symbolCounts)
        {
            Symbology code = symMap.GetCode(sym);
            SymbologySettings symSettings = settings.GetSymbologySettings(code);

            // Saves the SDK's counts only the first time, so later overrides never overwrite the
            // original values.
            if (!defaultSymbolCountMap.ContainsKey(sym))
            {
                defaultSymbolCountMap.Add(sym, symSettings.ActiveSymbolCounts);
            }
            symSettings.ActiveSymbolCounts = symbolCounts;
        }

        private IEnumerable<short> Sequence(LengthSpan span)
        {
            // Yields Min through Max inclusive, one per value; if Min is above Max, it yields
            // nothing.
            for (short s = (short)span.Min; s <= span.Max; s++)
            {
                yield return s;
            }
        }

        internal void FinishScanning(BarcodeResult barcodeResult = null, bool closeView = true)
        {
            // Stops decoding and completes any pending read, using an edited-barcode status when
            // no result is given. It then tells listeners whether to close the view.
            barcodeCapture.Enabled = false;
            readBarcodeTask?.TrySetResult(barcodeResult ?? new BarcodeResult(BarcodeStatus.UserEditedBarcode));
            readBarcodeTask = null;
            OnScanDone?.Invoke(this, new ScanDoneEventArgs
            {
                CloseView = closeView
            });
        }

        internal void HandleBarcodeScanned(BarcodeCaptureSession session, bool isFromEmbeddedView = false)
        {
            Logger.Debug("OnBarcodeScanned");

            // Sessions with no new barcodes are ignored.
            if (session?.NewlyRecognizedBarcodes?.Any() != true)
            {
                return;
            }

            Logger.Debug("Number of newly recognized barcodes: " +
                         $"{session.NewlyRecognizedBarcodes.Count()}");

            // A one-shot read outside the embedded view ends with the first barcode and closes the
            // view; continuous or embedded scanning reports every barcode.
            if (!ContinuousScanning && !isFromEmbeddedView)
            {
                FinishScanning(CreateBarcodeResult(session.NewlyRecognizedBarcodes.First()));
            }
            else
            {
                foreach (var barcode in session.NewlyRecognizedBarcodes)
                {
                    BarcodeResult barcodeResult = CreateBarcodeResult(barcode);
                    // The first barcode satisfies a pending ReadAsync and the rest are published.
                    // For example, three barcodes with a pending read give one awaited result and
                    // two events.
                    if (readBarcodeTask != null)
                    {
                        readBarcodeTask.TrySetResult(barcodeResult);
                        readBarcodeTask = null;
                    }
                    else
                    {
                        PublishBarcodeScanEvent(barcodeResult);
                    }
                }
            }
        }

        public override void ApplySettings(ScanningServiceSettings settings)
        {
            screenMode = settings.ScreenMode;
            viewFinderType = settings.ViewFinderType;
            fixedFocusLength = settings.FixedFocusLength;
            Logger.Information($"Set scanning settings: ScreenMode: {screenMode}, Viewfinder: {viewFinderType}, Fixed focus length: {settings.FixedFocusLength}");

            // Screen mode and viewfinder take effect at the next SetupView. The focus change needs
            // a new camera, so after initialization the camera is rebuilt now.
            if (initialized)
            {
                SetupDataCaptureContext();
            }
        }
    }
}
