/*
 * Carries the enabled flag sent with the scanning service state-changed event.
 */
using System;
namespace GARVEVEX.Foundation.Scanning.Models
{
	public class ScanningServiceStateChangedEventArgs : EventArgs
	{
		public bool IsEnabled { get; set; }

		public ScanningServiceStateChangedEventArgs(bool isEnabled)
		{
			IsEnabled = isEnabled;
		}
	}
}
