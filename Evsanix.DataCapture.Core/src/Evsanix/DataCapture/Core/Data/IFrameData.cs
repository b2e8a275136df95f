using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Data {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.data']/interface[@name='FrameData']"
	[Register ("com/evsanix/datacapture/core/data/FrameData", "", "")]
	public partial interface IFrameData : IJavaObject, IJavaPeerable {
	}
}
