using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Gesture {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.gesture']/interface[@name='ZoomGesture']"
	[Register ("com/evsanix/datacapture/core/ui/gesture/ZoomGesture", "", "Evsanix.DataCapture.Core.UI.Gesture.IZoomGestureInvoker")]
	public partial interface IZoomGesture : IJavaObject, IJavaPeerable {
	}
}
