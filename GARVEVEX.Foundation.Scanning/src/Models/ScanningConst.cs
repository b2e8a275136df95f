namespace GARVEVEX.Foundation.Scanning.Models
{
	/// <summary>
	/// Event names used by the Publishes attributes; publishers and subscribers must use the same
	/// strings.
	/// </summary>
	public static class ScanningConst
	{
		/// <summary>
		/// This event is sent when a barcode scan has occurred and the
		/// scanning library has completed it's operations.
		/// </summary>
		public const string BarcodeScanEvent = "BarcodeScanEvent";

		/// <summary>
		/// Occurs when the scanning service has changed its state
		/// </summary>
		public const string ScanningServiceStateChangedEvent = "ScanningServiceStateChangedEvent";
	}
}
