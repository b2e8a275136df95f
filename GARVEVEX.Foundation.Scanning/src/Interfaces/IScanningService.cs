using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Scanning.Interfaces
{
	public interface IScanningService
	{
		/// <summary>
		/// Occurs when barcode scan event.
		/// </summary>
		[Publishes(ScanningConst.BarcodeScanEvent, typeof(EventHandler<ScanningEventArgs>))]
		event EventHandler<ScanningEventArgs> BarcodeScanEvent;

		/// <summary>
		/// Gets the type of the service.
		/// </summary>
		string ServiceName { get; }

		/// <summary>
		/// Read barcode, passing the result to the callback
		/// </summary>
		void Read(Action<BarcodeResult> onRead);

		/// <summary>
		/// Read barcode asynchornously
		/// </summary>
		/// <returns></returns>
		Task<BarcodeResult> ReadAsync();

		/// <summary>
		/// Enable/Disable the scanner--for background scanners that will DISCONNECT
		/// </summary>
		/// <returns><c>true</c>, if scanner was enabled, <c>false</c> otherwise.</returns>
		/// <param name="enable">If set to <c>true</c> enable.</param>
		bool EnableScanner(bool enable);

		/// <summary>
		/// Disconnects the scanner.
		/// </summary>
		void DisconnectScanner();

		/// <summary>
		/// Connects the scanner.
		/// </summary>
		void ConnectScanner();

		/// <summary>
		/// Shutdowns the scanner.
		/// </summary>
		void ShutdownScanner();

		/// <summary>
		/// Tells us if we have a physical scanner attached.  For example, on Windows 10 we may
		/// have the stock back scanner enabled.  No other Windows service should return true here.
		/// </summary>
		/// <returns><c>true</c> if this instance has physical scanner; otherwise, <c>false</c>.</returns>
		bool HasPhysicalScanner();

		/// <summary>
		/// Determines whether the device scanner is enabled.
		/// </summary>
		/// <returns><c>true</c> if this instance is enable; otherwise, <c>false</c>.</returns>
		bool IsEnabled();

		/// <summary>
		/// Service code to be called when app starts.
		/// </summary>
		void InitializeScanner();

		/// <summary>
		/// Provided for developer debuging.  When true the actual barcode result 
		/// information (barcode, symbology, etc.), is logged to 'Info'. When false
		/// barcode result information is logged to 'Debug' -- allowing filtering 
		/// for applications which are deemed to be logging sensitive information.
		/// </summary>
		bool LogBarcodes { get; set; }

		/// <summary>
		/// When set, ReadAync returns when barcode found, otherwise ReadAsync
		/// returns after a set time, typically 11 seconds.
		/// </summary>
		bool ContinuousScanning { get; set; }

		/// <summary>
		/// App lifecycle method. Call when app returns to the foreground.
		/// </summary>
		void OnResume();
		/// <summary>
		/// App lifecycle method. Call when app leaves the foreground.
		/// </summary>
		void OnPause();

		/// <summary>
		/// True when the service can show scanning inside an app view instead of its own screen.
		/// </summary>
		bool SupportsEmbeddedView { get; }

		/// <summary>
		/// Returns a config for the caller to edit and pass back to SetSymbologyConfig; changes
		/// take effect only after that call.
		/// </summary>
		SymbologyConfig GetSymbologyConfig();
		void SetSymbologyConfig(SymbologyConfig symConfig);

		/// <summary>
		/// Patterns applied to every symbology; the overload below sets them for one symbology.
		/// </summary>
		void SetRegexFilters(IEnumerable<Regex> filters);
		void SetRegexFilters(Symbology sym, IEnumerable<Regex> filters);
		void ClearRegexFilters();

		/// <summary>
		/// Runs a decoded barcode through the length filters, then the regex filters, and returns
		/// the resulting status.
		/// </summary>
		BarcodeResult CreateBarcodeResult(string barcode, Symbology sym, string code = null);

		/// <summary>
		/// This can be used to apply settings that cannot be applied in the constructor, but
		/// must be applied before the scanner is created.
		/// </summary>
		/// <param name="settings"></param>
		void ApplySettings(ScanningServiceSettings settings);
	}
}
