using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.ui']/interface[@name='DataCaptureViewListener']"
	[Register ("com/evsanix/datacapture/core/ui/DataCaptureViewListener", "", "Evsanix.DataCapture.Core.UI.IDataCaptureViewListenerInvoker")]
	public partial interface IDataCaptureViewListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui']/interface[@name='DataCaptureViewListener']/method[@name='onSizeChanged' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onSizeChanged", "(III)V", "GetOnSizeChanged_IIIHandler:Evsanix.DataCapture.Core.UI.IDataCaptureViewListenerInvoker")]
		void OnSizeChanged (int width, int height, int screenOrientation);
	}
}
