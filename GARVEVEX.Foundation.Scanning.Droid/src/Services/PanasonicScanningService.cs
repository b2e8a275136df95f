/*
 * Connects to a Panasonic Toughpad barcode reader and publishes its scans as barcode results. The
 * constructor initializes the Toughpad API with an APIListener. Once the API connects, the
 * listener stores the first non-null reader as selectedReader, which every other method checks
 * before use. Enabling turns that reader on and registers the same listener for scans. Each scan
 * reaches OnRead and goes through ProcessBarcode, which checks the stored SymbologyConfig in
 * software and publishes either a decoded result or a SymbologyNotEnabled result.
 */
using Android.App;
using Android.Content;
using Com.Panasonic.Toughpad.Android.Api;
using Com.Panasonic.Toughpad.Android.Api.Barcode;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Scanning.Utils;
using System;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
	public class PanasonicScanningService : AbstractScanningService
    {
		public override string ServiceName => "Panasonic";

		/// <summary>
		/// Set only by APIListener.OnApiConnected; it is null until the API connects, or if no
		/// reader is found.
		/// </summary>
		IBarcodeReader selectedReader;

		SymbologyConfig SymConfig { get; set; }


		PanasonicSymbologyMap SymMap { get; } = new PanasonicSymbologyMap();

		private APIListener listener;

		public PanasonicScanningService()
		{
			listener = new APIListener(this);
			try
			{
				ToughpadApi.Initialize(Application.Context.ApplicationContext, listener);
			}
			catch (Exception e)
			{
				Logger.Error(e, "ToughpadApi.Initialize exception");
			}
		}

		public override void Read(Action<BarcodeResult> onRead)
		{
			// Without a selected reader, onRead is never invoked.
			if (selectedReader != null)
			{
				ReadAsync().ContinueWith(x => onRead(x.Result));
			}
		}

		public override bool EnableScanner(bool enable)
		{
			try
			{
				if (enable)
				{
					if (selectedReader != null && !selectedReader.IsEnabled)
					{
						selectedReader.Enable(5000);
					}
					// The same listener object handles both API events and barcode reads.
					selectedReader?.AddBarcodeListener(listener);
				}
				else
				{
					selectedReader?.Disable();
					selectedReader?.RemoveBarcodeListener(listener);
				}
			}
			catch (Exception e)
			{
				if (e.Message != "Barcode reader is not enabled")
				{
					Logger.Warning(e, "ToughpadApi.EnableScanner exception");
				}
			}
			// False is returned on every path, including a successful enable or disable.
			return false;
		}

		public override bool HasPhysicalScanner()
		{
			// True once a reader has been selected; OnApiDisconnected does not clear it.
			return selectedReader != null;
		}

		public override bool IsEnabled()
		{
			return selectedReader?.IsEnabled ?? false;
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

		internal void ProcessBarcode(BarcodeData rawBarcode)
		{
			try
			{
				BarcodeResult result = null;
				var sym = SymMap.GetSymbology(rawBarcode.Symbology);
				// With no stored config every symbology is accepted, which matches the all-enabled
				// default from GetSymbologyConfig.
				if (SymConfig == null || SymConfig.IsEnabled(sym))
				{
					result = CreateBarcodeResult(rawBarcode.TextData, sym, rawBarcode.Symbology);
				}
				else
				{
					// Scans of disabled symbologies are still published, carrying a status instead
					// of decoded data.
					result = new BarcodeResult(BarcodeStatus.SymbologyNotEnabled, sym, rawBarcode.Symbology);
					LogInfoOrDebug($"Symbology {sym} (lib-code '{rawBarcode.Symbology}') is not enabled");
				}

				PublishBarcodeScanEvent(new ScanningEventArgs(result));
			}
			catch (Exception e)
			{
				Logger.Error(e, "ProcessBarcode exception");
			}
		}

		public override SymbologyConfig GetSymbologyConfig()
		{
			if (SymConfig == null)
			{
				var result = new SymbologyConfig(SymMap);
				result.SetAll(true);
				AddLastLengthFilters(result);
				return result;
			}
			else
			{
				// Returning config copy to avoid changes by clients
				return new SymbologyConfig(SymConfig);
			}
		}

        public override void SetSymbologyConfig(SymbologyConfig symConfig)
        {
            LogEnabledSymbologies(symConfig);

            // Make full copy, so not to keep a ref and not let caller change the reference
            SymConfig = new SymbologyConfig(symConfig);
            // Symbology enablement is not sent to the reader; ProcessBarcode checks the stored
            // copy on each scan.
            UpdateLengthFilters(symConfig, SymMap);
        }

		/// <summary>
		/// Derives from Java.Lang.Object so it can implement the Java listener interfaces and be
		/// handed to the Toughpad API.
		/// </summary>
		private class APIListener : Java.Lang.Object, IToughpadApiListener, IBarcodeListener
		{
			PanasonicScanningService parent;
			public APIListener(PanasonicScanningService parent)
			{
				this.parent = parent;
			}
			public void OnApiConnected(int p0)
			{
				var readers = BarcodeReaderManager.BarcodeReaders;
				foreach (IBarcodeReader reader in readers)
				{
					try
					{
						if (reader != null)
						{
							// The first non-null reader is kept, and the loop stops.
							parent.selectedReader = reader;
							break;
						}
					}
					catch (Exception e2)
					{
						var logger = GARVEVEX.Foundation.Core.UnityExt.Resolver.Resolve<GARVEVEX.Foundation.Core.Interfaces.ILoggerService>();
						logger?.Warning(e2, "ToughpadApi.OnApiConnected exception");
					}
				}
			}

			public void OnApiDisconnected()
			{
				var p = parent.selectedReader;
				try
				{
					// Errors while disabling are ignored, and selectedReader stays set.
					p?.Disable();
					p?.RemoveBarcodeListener(this);
				}
				catch (Exception)
				{
				}
			}

			public void OnRead(IBarcodeReader p0, BarcodeData p1)
			{
				parent?.ProcessBarcode(p1);
			}
		}
	}
}
