namespace GARVEVEX.Foundation.Scanning.Enums
{
	/// <summary>
	/// Barcode status.
	/// </summary>
	public enum BarcodeStatus
	{
		OK,

		/// <summary>
		/// Returned when the service cannot read on demand.
		/// </summary>
		NotSupported, // scanner (e.g. physical back scanner on Windows)

		// Following implies scanning data is invalid typically because
		// either scanning ended with an error or the barcode has been
		// filtered out by the parser
		ScanError,    // scanning library/device reporting error
		SymbologyNotEnabled,   // back-end sym no proxy sym mapping
		NoFilterMatch,
		InvalidLength,

		/// <summary>
		/// The user ended scanning without a barcode (e.g. typed the value instead).
		/// </summary>
		UserEditedBarcode,
	}
}
