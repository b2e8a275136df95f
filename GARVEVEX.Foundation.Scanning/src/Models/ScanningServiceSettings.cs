/*
 * Groups screen mode, overlay type and fixed focus length passed to ApplySettings.
 */
using GARVEVEX.Foundation.Scanning.Enums;

namespace GARVEVEX.Foundation.Scanning.Models
{
	public class ScanningServiceSettings
	{
		public ScanningScreenMode ScreenMode { get; set; }
		public ScanningViewFinderType ViewFinderType { get; set; }
		public float FixedFocusLength { get; set; }
	}
}
