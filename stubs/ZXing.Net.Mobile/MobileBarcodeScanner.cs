// Stands in for ZXing.Mobile.MobileBarcodeScanner and MobileBarcodeScanningOptions (ZXing.Net.Mobile): not served.
// Scan waits for a barcode the host hands in with HostScan (null cancels the scan, as the back button does).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool AssumeGS1 { get; set; }

        /// <summary>The formats the scanner decodes; all formats when null or empty.</summary>
        public List<BarcodeFormat> PossibleFormats { get; set; }
    }

    /// <summary>Opens the scanner screen and gives the first barcode read, or null when the scan is cancelled.</summary>
    public class MobileBarcodeScanner
    {
        private static readonly object sync = new object();
        private static TaskCompletionSource<Result> pendingScan;
        private static MobileBarcodeScanningOptions pendingOptions;

        public bool UseCustomOverlay { get; set; }

        /// <summary>True while a scanner screen is open and waiting for a barcode.</summary>
        public static bool ScanPending
        {
            get
            {
                lock (sync)
                {
                    return pendingScan != null;
                }
            }
        }

        public static void Initialize(Android.App.Application application)
        {
        }

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            lock (sync)
            {
                pendingScan?.TrySetResult(null);
                pendingScan = new TaskCompletionSource<Result>(TaskCreationOptions.RunContinuationsAsynchronously);
                pendingOptions = options ?? new MobileBarcodeScanningOptions();
                return pendingScan.Task;
            }
        }

        /// <summary>
        /// The host's camera: hands a barcode to the open scanner screen (null cancels it). A barcode of a
        /// format the scan does not decode is not read. Returns whether an open scan took it.
        /// </summary>
        public static bool HostScan(Result result)
        {
            lock (sync)
            {
                if (pendingScan == null)
                {
                    return false;
                }
                if (result != null && pendingOptions.PossibleFormats != null && pendingOptions.PossibleFormats.Count > 0
                    && !pendingOptions.PossibleFormats.Exists(format => (format & result.BarcodeFormat) != 0))
                {
                    return false;
                }
                TaskCompletionSource<Result> scan = pendingScan;
                pendingScan = null;
                scan.TrySetResult(result);
                return true;
            }
        }
    }
}
