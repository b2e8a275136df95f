namespace GARVEVEX.Foundation.Scanning.Enums
{
	/// <summary>
	/// This specifies how the Evsanix scanning solution will appear on
	/// the screen. By default, Evsanix determines the appropriate mode.
	/// If the scanning target is large, it will use Full Screen mode
	/// to make it easier to get a scan. If the scanning target is small
	/// (such as a 1d barcode) Scanning should use Center mode to 
	/// make correct determinatino for the smaller barcode.
	/// 
	/// The Evsanix SDK sample application uses Full Screen scanning
	/// for data collection and Center scanning for 1D barcodes. 
	/// If there is no instruction in the scanning doc specification
	/// whether to use Full Screen or Center, it should use the mode
	/// as recommended by Evsanix.
	/// </summary>
	public enum ScanningScreenMode
	{
		/// <summary>
		/// Default leaves the choice of screen mode to the scanning library.
		/// </summary>
		Default,
		Center,
		FullScreen,
		/// <summary>
		/// Scanning is limited to an area inside margins of the camera view.
		/// </summary>
		Limited,
		LimitedStrict
	}
}
