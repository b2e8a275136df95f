/*
 * Scans with the ZXing mobile scanner, translating between ZXing BarcodeFormat values and
 * Symbology through a ZXingSymbologyMap. SetSymbologyConfig stores the enabled formats and whether
 * all are enabled. ReadAsync reads that state to restrict each scan, then cleans the text and runs
 * it through the shared length and regex filters. Until a config is set or GetSymbologyConfig
 * runs, no format list is passed and the scanning options keep their default.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZXing.Mobile;
using ZXing;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using GARVEVEX.Foundation.Scanning.Enums;

namespace GARVEVEX.Foundation.Scanning.Services
{
	public class ZXingScanningService : AbstractScanningService
	{
		public override string ServiceName => "ZXing";

		/// <summary>
		/// Null until a config is set or GetSymbologyConfig loads all mapped codes; null means
		/// ReadAsync passes no format restriction.
		/// </summary>
		List<BarcodeFormat> zxPossibleFormats;
		bool allEnabled;
		/// <summary>
		/// A single list entry holding the listed formats combined as one flags value; it is used
		/// instead of the per-symbology list whenever the last config enabled every symbology.
		/// </summary>
		readonly List<BarcodeFormat> allEnabledFormats = new List<BarcodeFormat>
		{
			BarcodeFormat.CODABAR | BarcodeFormat.CODE_39 | BarcodeFormat.CODE_93 |
			BarcodeFormat.CODE_128 | BarcodeFormat.EAN_8 | BarcodeFormat.EAN_13 |
			BarcodeFormat.ITF | BarcodeFormat.RSS_14 | BarcodeFormat.RSS_EXPANDED |
			BarcodeFormat.UPC_A | BarcodeFormat.UPC_E
		};
		readonly ZXingSymbologyMap symMap = new ZXingSymbologyMap();

		[Preserve]
		public ZXingScanningService()
		{
		}

		public override void Read(Action<BarcodeResult> onRead)
		{
			// The callback runs on a continuation thread, not the caller's. If the scan faults,
			// a ScanError result is passed to the callback instead.
			ReadAsync().ContinueWith(x =>
			{
				onRead(x.Status == TaskStatus.RanToCompletion ? x.Result : new BarcodeResult(BarcodeStatus.ScanError));
			});
		}

		public override async Task<BarcodeResult> ReadAsync()
		{
			// A new scanner is created for each read, so no scanner state carries over between
			// scans.
			var scanner = new MobileBarcodeScanner();
			scanner.UseCustomOverlay = false;
			var options = new MobileBarcodeScanningOptions() { AssumeGS1 = true };
			if (zxPossibleFormats != null)
			{
				options.PossibleFormats = allEnabled ? allEnabledFormats : zxPossibleFormats;
				LogZxPossibleFormats(options.PossibleFormats);

			}
			var scanResult = await scanner.Scan(options);
			var barcodeResult = CreateBarcodeResult(scanResult);
			LogBarcodeResult(barcodeResult);
			return barcodeResult;
		}

		void LogZxPossibleFormats(List<BarcodeFormat> formats)
		{
			if (Logger?.IsDebugEnabled ?? false)
			{
				var enabled = formats.Select(pf => pf.ToString());
				Logger.Debug("ZXing possible formats: " + string.Join(", ", enabled));
			}
		}

		/// <summary>
		/// This takes the results recieved from the ZXing scanner and checks it
		/// against any filters. Depending on the length and regex filter settings,
		/// the result may be marked as filtered out.
		/// 
		/// If the result is bad a ScanError result is returned.
		/// </summary>
		BarcodeResult CreateBarcodeResult(ZXing.Result result)
		{
			// A null result or one with only whitespace becomes ScanError before any filtering.
			if (result == null || string.IsNullOrWhiteSpace(result.Text))
				return new BarcodeResult(BarcodeStatus.ScanError);
			// Removes every ']C1' marker and trailing group separator characters (0x1D); for
			// example, ']C101234567' followed by 0x1D becomes '01234567'.
			var text = result.Text.Replace("]C1", "").TrimEnd('\x1d');
			var sym = symMap.GetSymbology(result.BarcodeFormat);
			return CreateBarcodeResult(text, sym, result.BarcodeFormat.ToString());
		}

		public override bool EnableScanner(bool enable) => true;
		public override bool HasPhysicalScanner() => false;
		public override bool IsEnabled() => true;

		#region Service Managed Externally
		public override void DisconnectScanner() => EnableScanner(false);
		public override void ConnectScanner() => EnableScanner(true);
		public override void ShutdownScanner() { }
		#endregion

		/// <summary>
		/// LoadAllFormats runs first, so before any config is set all mapped symbologies report as
		/// enabled. It also fixes that full list for later reads.
		/// </summary>
		public override SymbologyConfig GetSymbologyConfig()
		{
			LoadAllFormats();
			var sc = new SymbologyConfig(symMap);
			var syms = symMap.GetSymbologies(zxPossibleFormats);
			sc.SetEnabled(syms, true);
			AddLastLengthFilters(sc);
			return sc;
		}

		/// <summary>
		/// Exceptions are logged, not thrown; a failure partway leaves earlier assignments in
		/// place, so zxPossibleFormats may be updated while allEnabled keeps its old value.
		/// </summary>
		public override void SetSymbologyConfig(SymbologyConfig symConfig)
		{
			try
			{
				LogEnabledSymbologies(symConfig);
				var symbologies = symConfig.GetEnabledSymbologies(true);
				zxPossibleFormats = symMap.GetCodes(symbologies).ToList();
				allEnabled = symConfig.AllEnabled;
				UpdateLengthFilters(symConfig, symMap);
			}
			catch (Exception ex)
			{
				LogSetConfigException(ex);
			}
		}

		void LoadAllFormats()
		{
			if (zxPossibleFormats == null)
				zxPossibleFormats = symMap.GetCodes().ToList();
		}
	}
}
