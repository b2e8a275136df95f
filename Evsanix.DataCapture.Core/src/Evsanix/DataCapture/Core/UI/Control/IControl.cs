using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Control {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.control']/interface[@name='Control']"
	[Register ("com/evsanix/datacapture/core/ui/control/Control", "", "Evsanix.DataCapture.Core.UI.Control.IControlInvoker")]
	public partial interface IControl : IJavaObject, IJavaPeerable {
	}
}
