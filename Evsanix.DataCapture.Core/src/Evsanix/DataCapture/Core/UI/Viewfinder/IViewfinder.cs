using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Viewfinder {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.viewfinder']/interface[@name='Viewfinder']"
	[Register ("com/evsanix/datacapture/core/ui/viewfinder/Viewfinder", "", "Evsanix.DataCapture.Core.UI.Viewfinder.IViewfinderInvoker")]
	public partial interface IViewfinder : IJavaObject, IJavaPeerable {
	}
}
