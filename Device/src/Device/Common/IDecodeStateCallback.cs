using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IDecodeStateCallback']"
	[Register ("device/common/IDecodeStateCallback", "", "Device.Common.IDecodeStateCallbackInvoker")]
	public partial interface IDecodeStateCallback : global::Android.OS.IInterface {
	}
}
