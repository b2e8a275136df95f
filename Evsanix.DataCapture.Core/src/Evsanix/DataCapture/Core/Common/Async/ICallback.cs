using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Async {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.common.async']/interface[@name='Callback']"
	[Register ("com/evsanix/datacapture/core/common/async/Callback", "", "Evsanix.DataCapture.Core.Common.Async.ICallbackInvoker")]
	public partial interface ICallback : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.common.async']/interface[@name='Callback']/method[@name='run' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("run", "(Ljava/lang/Object;)V", "GetRun_Ljava_lang_Object_Handler:Evsanix.DataCapture.Core.Common.Async.ICallbackInvoker")]
		void Run (global::Java.Lang.Object value);
	}
}
