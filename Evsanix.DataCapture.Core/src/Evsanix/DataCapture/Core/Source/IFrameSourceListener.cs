using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/interface[@name='FrameSourceListener']"
	[Register ("com/evsanix/datacapture/core/source/FrameSourceListener", "", "Evsanix.DataCapture.Core.Source.IFrameSourceListenerInvoker")]
	public partial interface IFrameSourceListener : IJavaObject, IJavaPeerable {
	}
}
