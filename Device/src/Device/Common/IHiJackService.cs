using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']"
	[Android.Runtime.Register ("device/common/IHiJackService", "", "Device.Common.IHiJackServiceInvoker")]
	public interface IHiJackService : global::Android.OS.IInterface {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='broadcastKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.KeyEvent']]"
		[Register ("broadcastKey", "(Ljava/lang/String;Ljava/lang/String;Landroid/view/KeyEvent;)V", "GetBroadcastKey_Ljava_lang_String_Ljava_lang_String_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		void BroadcastKey (string p0, string p1, global::Android.Views.KeyEvent p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeKCMapFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("changeKCMapFile", "(Ljava/lang/String;[B)I", "GetChangeKCMapFile_Ljava_lang_String_arrayBHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ChangeKCMapFile (string p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeKCMapFileToDefault' and count(parameter)=0]"
		[Register ("changeKCMapFileToDefault", "()Z", "GetChangeKCMapFileToDefaultHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ChangeKCMapFileToDefault ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='changeTrayIcon' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("changeTrayIcon", "(Landroid/view/KeyEvent;)V", "GetChangeTrayIcon_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ChangeTrayIcon (global::Android.Views.KeyEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getAllHiJackData' and count(parameter)=0]"
		[Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		global::Device.Common.HiJackData[] GetAllHiJackData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getCurrentKCMapFile' and count(parameter)=0]"
		string CurrentKCMapFile {
			// The attribute sits on the getter, not the property, because the getter is what binds
			// to the Java method getCurrentKCMapFile. The property can be renamed in C# freely,
			// but the first two strings must keep matching the Java name and its JNI signature
			// "()Ljava/lang/String;", a no-argument method returning a Java String. Otherwise the
			// lookup on the Java side fails when the member is called or overridden. The handler
			// string names a static method on Device.Common.IHiJackServiceInvoker in the
			// Dordario.BarcodeScannerBinding assembly, so renaming that method or moving it to
			// another assembly breaks the binding too.
			[Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getHijackingKeys' and count(parameter)=0]"
		[Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		global::Device.Common.HijackingKeys[] GetHijackingKeys ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='getTestMode' and count(parameter)=0]"
		int TestMode {
			// Here "()I" marks a no-argument Java method returning a 32-bit int, which maps
			// directly to the C# int of TestMode. If the getter were turned into a method or given
			// a parameter, it would no longer match getTestMode.
			[Register ("getTestMode", "()I", "GetGetTestModeHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hasHardwareKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("hasHardwareKey", "(I)Z", "GetHasHardwareKey_IHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool HasHardwareKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hasWakeupRes' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("hasWakeupRes", "(Landroid/view/KeyEvent;)Z", "GetHasWakeupRes_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool HasWakeupRes (global::Android.Views.KeyEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='hijackingKey' and count(parameter)=2 and parameter[1][@type='android.view.KeyEvent'] and parameter[2][@type='boolean']]"
		[Register ("hijackingKey", "(Landroid/view/KeyEvent;Z)Z", "GetHijackingKey_Landroid_view_KeyEvent_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool HijackingKey (global::Android.Views.KeyEvent p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isDirectInputStyle' and count(parameter)=0]"
		bool IsDirectInputStyle {
			// The Java name keeps the "is" prefix, while the C# property drops any need for it.
			// The "()Z" signature means a Java boolean return. Writes go through
			// SetDirectInputStyle, which is a separate Java method with its own boolean result, so
			// this property stays get-only.
			[Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isFinishedHandle' and count(parameter)=0]"
		bool IsFinishedHandle {
			// This is bound to isFinishedHandle with signature "()Z". Like every getter in this
			// interface, it has no setter, because the Java side exposes only the query method.
			[Register ("isFinishedHandle", "()Z", "GetIsFinishedHandleHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isKeyControlMode' and count(parameter)=0]"
		bool IsKeyControlMode {
			// This reads the state that SetKeyControlMode changes. Keep the register name
			// "isKeyControlMode" exactly as spelled, since Java method lookup is case-sensitive.
			[Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isUsingUnifiedKeycode' and count(parameter)=0]"
		bool IsUsingUnifiedKeycode {
			// This reports the flag toggled by UseUnifiedKeycode. That setter returns void in Java
			// ("(Z)V"), so this getter is the only way shown here to confirm the change.
			[Register ("isUsingUnifiedKeycode", "()Z", "GetIsUsingUnifiedKeycodeHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='isWakeupRes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isWakeupRes", "(I)Z", "GetIsWakeupRes_IHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool IsWakeupRes (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='performKeyPressFeedback' and count(parameter)=1 and parameter[1][@type='android.view.KeyEvent']]"
		[Register ("performKeyPressFeedback", "(Landroid/view/KeyEvent;)V", "GetPerformKeyPressFeedback_Landroid_view_KeyEvent_Handler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		void PerformKeyPressFeedback (global::Android.Views.KeyEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='removeKCMapFile' and count(parameter)=0]"
		[Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool RemoveKCMapFile ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setAllHiJackData' and count(parameter)=1 and parameter[1][@type='device.common.HiJackData[]']]"
		[Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		int SetAllHiJackData (global::Device.Common.HiJackData[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setDirectInputStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetDirectInputStyle (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setFixedNumberMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedNumberMode", "(Z)Z", "GetSetFixedNumberMode_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetFixedNumberMode (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setKeyControlMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetKeyControlMode (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='setWakeupRes' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setWakeupRes", "(IZ)Z", "GetSetWakeupRes_IZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetWakeupRes (int p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='updateMetaState' and count(parameter)=2 and parameter[1][@type='android.view.KeyEvent'] and parameter[2][@type='boolean']]"
		[Register ("updateMetaState", "(Landroid/view/KeyEvent;Z)V", "GetUpdateMetaState_Landroid_view_KeyEvent_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		void UpdateMetaState (global::Android.Views.KeyEvent p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiJackService']/method[@name='useUnifiedKeycode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useUnifiedKeycode", "(Z)V", "GetUseUnifiedKeycode_ZHandler:Device.Common.IHiJackServiceInvoker, Dordario.BarcodeScannerBinding")]
		void UseUnifiedKeycode (bool p0);
	}
}
