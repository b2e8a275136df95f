/*
 * Defines the scanner device contract: open, start and close calls, symbology settings and a
 * connection status query, plus events for opening, readiness, scanned data, status changes and
 * errors.
 */
namespace MidaDor
{
	using MidaDor.Symbology;
	using System;

	public interface IDeviceScanner
	{
		void OpenScanner();
		void StartScanner();
		void CloseScanner();
		string GetConnectionStatus();
		void UpdateSymbologySettings(SymbologySettings symbologySettings);
		event EventHandler ScannerOpenEvent;
		event EventHandler ScannerReadyEvent;
		event EventHandler<ScanDataEventArgs> ScanEvent;
		event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
		event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;
	}
}
