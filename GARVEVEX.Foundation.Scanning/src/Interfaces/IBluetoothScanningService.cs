/*
 * Extends the scanning service contract with Bluetooth device handling. It adds device listing and
 * selection, a readable state description, and connect/lost notifications through two events. It
 * also adds navigation to pairing and disconnection.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;

namespace GARVEVEX.Foundation.Scanning.Interfaces
{
	/// <summary>
	/// Bluetooth scanning service.
	/// </summary>
	public interface IBluetoothScanningService : IScanningService
	{
		string[] PossibleDevices();
		string CurrentStateDescription();
		string SelectedDeviceName { get; set; }
		event EventHandler ConnectionEstablished;
		event EventHandler ConnectionLost;
		void NavigateToPairingScreen();
		bool IsDisconnected();
		void Disconnect(bool fake = false);
	}
}
