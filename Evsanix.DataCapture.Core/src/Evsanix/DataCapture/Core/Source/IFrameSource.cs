using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/interface[@name='FrameSource']"
	[Register ("com/evsanix/datacapture/core/source/FrameSource", "", "Evsanix.DataCapture.Core.Source.IFrameSourceInvoker")]
	public partial interface IFrameSource : IJavaObject, IJavaPeerable {
	}
}
