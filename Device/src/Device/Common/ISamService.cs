/*
 * Exposes a Java service interface to .NET for a port-based device, with members to open and close
 * the port, control and read power, set a timeout, and exchange commands through byte buffers the
 * caller supplies. Each member's Register attribute carries the Java name and JNI descriptor used
 * to bind it at runtime.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Device.Common;

[Register ("device/common/ISamService", "", "Device.Common.ISamServiceInvoker")]
public interface ISamService : IInterface, IJavaObject, IDisposable, IJavaPeerable
{

	/// <summary>
	/// A plain method rather than a property, paired with Set_timeout_delay, which takes the int
	/// and returns void.
	/// </summary>
	[global::Android.Runtime.Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Get_timeout_delay ();

	[global::Android.Runtime.Register ("samClosePort", "()I", "GetSamClosePortHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int SamClosePort ();

	[global::Android.Runtime.Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool SamGetPowerStatus ();

	[global::Android.Runtime.Register ("samOpenPort", "()I", "GetSamOpenPortHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int SamOpenPort ();

	[global::Android.Runtime.Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int SamSetPowerOn (bool p0);

	[global::Android.Runtime.Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Sam_CommandApdu (byte[]? p0, int p1, byte[]? p2, int p3);

	[global::Android.Runtime.Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Sam_CommandAtr ();

	[global::Android.Runtime.Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Sam_CommandPowerdown ();

	/// <summary>
	/// The leading B is a Java byte, which is signed, so it binds to sbyte: a value such as 0x80
	/// must be passed as -128.
	/// </summary>
	[global::Android.Runtime.Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Sam_direct_command (sbyte p0, byte[]? p1, int p2, byte[]? p3, int p4);

	[global::Android.Runtime.Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	int Sam_get_atr_response (byte[]? p0);

	[global::Android.Runtime.Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler:Device.Common.ISamServiceInvoker, Dordario.BarcodeScannerBinding")]
	void Set_timeout_delay (int p0);

}
