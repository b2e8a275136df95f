namespace GARVEVEX.Foundation.Scanning.Enums
{
	/// <summary>
	/// This specifies the overlay the app shows to the user to help them 
	/// target their barcode for scanning.  In general, the line overlay 
	/// is used for 1D barcodes and the square overlay is used for 2D barcodes.
	/// </summary>
	public enum ScanningViewFinderType
	{
		/// <summary>
		/// Default leaves the overlay choice to the scanning library.
		/// </summary>
		Default,
		Line,
		Area,
		Rectangular
	}
}
