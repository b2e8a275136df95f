/*
 * Chooses and registers Android barcode-scanning services. RegisterServices registers a built-in
 * scanner first and then the Bluetooth service. For the built-in scanner, an explicit type is used
 * as given; Default is replaced by a type guessed from the device manufacturer. The matching
 * hardware service is registered, and camera scanning is registered instead when no hardware
 * service results or registration throws. The static constructor registers the Evsanix service
 * before any of these methods run, and Initialize hands the Application to the ZXing scanner.
 */
using System;
using System.Globalization;
using Android.App;
using Android.OS;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Droid.Constants;
using GARVEVEX.Foundation.Scanning.Droid.Services;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Evsanix.Services;
using ZXing.Mobile;

namespace GARVEVEX.Foundation.Scanning.Droid
{
    public static class DroidScanningRegistrar
    {
        /// <summary>
        /// Each access builds a new PrefixLoggerProxy tagged with the class name, so no logger
        /// instance is kept between calls.
        /// </summary>
        private static ILoggerService Logger => new PrefixLoggerProxy("DroidScanningRegistrar");

        /// <summary>
        /// Registers the Evsanix service once, before any registrar method runs, so that camera
        /// scanning can resolve it.
        /// </summary>
        static DroidScanningRegistrar()
        {
            Resolver.RegisterType<IEvsanixScanningService, EvsanixScanningService>();
        }

        public static void Initialize(Application app)
        {
            // Required for XA
            MobileBarcodeScanner.Initialize(app);
        }

        /// <summary>
        /// The arguments pass unchanged to RegisterInternalScanner, which runs before the Bluetooth
        /// registration.
        /// </summary>
        public static void RegisterServices(DroidScannerType droidScannerType = DroidScannerType.Default,
            CameraScanningServiceType serviceType = CameraScanningServiceType.Default, string licenseKey = "")
        {
            RegisterInternalScanner(droidScannerType, serviceType, licenseKey);
            RegisterBluetoothScanner();
        }

        public static void RegisterInternalScanner(DroidScannerType droidScannerType = DroidScannerType.Default,
            CameraScanningServiceType serviceType = CameraScanningServiceType.Default, string licenseKey = "")
        {
            // This stays null unless a switch case below assigns it, and null triggers the camera
            // fallback at the end of the method.
            IScanningService scanningService = null;
            try
            {
                // If we aren't trying to override the registration of the internal scanner, get scanner based on device make
                if (droidScannerType == DroidScannerType.Default)
                {
                    droidScannerType = GetScannerForManufacturer();
                    Logger.Information($"Scanner type for manufacturer: {droidScannerType}");
                }
                else
                {
                    Logger.Information($"Scanner type override: {droidScannerType}");
                }

                // Camera, the detection result when nothing matches, has no case here, and neither
                // does any other unlisted value, so these leave scanningService null. For example,
                // a device whose manufacturer is "Samsung" gets the camera service.
                switch (droidScannerType)
                {
                    case DroidScannerType.Honeywell:
                        scanningService = ScanningRegistrar.RegisterScanningService<HoneywellScanningService>();
                        break;
                    case DroidScannerType.Zebra:
                        scanningService = ScanningRegistrar.RegisterScanningService<ZebraDataWedgeScanningService>();
                        break;
                    case DroidScannerType.Panasonic:
                        scanningService = ScanningRegistrar.RegisterScanningService<PanasonicScanningService>();
                        break;
                    case DroidScannerType.Dordario:
                        scanningService = ScanningRegistrar.RegisterScanningService<DordarioScanningService>();
                        break;
                    case DroidScannerType.Datalogic:
                        scanningService = ScanningRegistrar.RegisterScanningService<DatalogicScanningService>();
                        break;
                    case DroidScannerType.Keyence:
                        scanningService = ScanningRegistrar.RegisterScanningService<KeyenceScanningService>();
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown; since scanningService is still null,
                // the camera service is registered instead.
                Logger.Error(e, "Exception registering scanner");
            }

            if (scanningService == null)
            {
                // serviceType and licenseKey are used only on this fallback path and are ignored
                // when a hardware service was registered.
                ScanningRegistrar.RegisterCameraScanningService(serviceType, licenseKey);
            }
        }

        private static DroidScannerType GetScannerForManufacturer()
        {
            // Check what Android device we're on and pick the right scanner
            string manufacturer = Android.OS.Build.Manufacturer;
            Logger.Information($"Device manufacturer: {manufacturer}");

            // Lower-casing with the invariant culture makes the checks case-insensitive, so "Zebra
            // Technologies" matches "zebra technologies". A null manufacturer skips every check
            // and yields Camera.
            manufacturer = manufacturer?.ToLower(CultureInfo.InvariantCulture);

            if (manufacturer != null)
            {
                // The first three checks are prefix matches and the last three match anywhere in
                // the string. The checks run in order and the first match wins.
                if (manufacturer.StartsWith("honeywell"))
                {
                    return DroidScannerType.Honeywell;
                }
                if (manufacturer.StartsWith("zebra technologies"))
                {
                    return DroidScannerType.Zebra;
                }
                if (manufacturer.StartsWith("panasonic"))
                {
                    return DroidScannerType.Panasonic;
                }
                if (manufacturer.Contains("dordario"))
                {
                    return DroidScannerType.Dordario;
                }
                if (manufacturer.Contains("datalogic"))
                {
                    return DroidScannerType.Datalogic;
                }
                if (manufacturer.Contains("keyence"))
                {
                    return DroidScannerType.Keyence;
                }
            }

            // This is reached when the manufacturer is null or matches no known brand, and it
            // sends RegisterInternalScanner to the camera fallback.
            return DroidScannerType.Camera;
        }

        public static void RegisterBluetoothScanner()
        {
            Logger.Debug("Register AndroidBluetoothScanningService");
            // This is registered as a singleton, so every resolve of IBluetoothScanningService
            // returns the same AndroidBluetoothScanningService.
            Resolver.RegisterSingleton<IBluetoothScanningService, AndroidBluetoothScanningService>();
        }
    }
}
