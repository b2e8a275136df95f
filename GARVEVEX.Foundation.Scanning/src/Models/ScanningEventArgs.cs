/*
 * Carries one BarcodeResult to handlers of the barcode scan event.
 */
using System;
namespace GARVEVEX.Foundation.Scanning.Models
{
	public class ScanningEventArgs : EventArgs
	{
		public BarcodeResult BarcodeResult { get; set; }

		public ScanningEventArgs(BarcodeResult result)
		{
			BarcodeResult = result;
		}
	}
}
