using System;
using System.Text;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService {
#pragma warning disable 0169
			static Delegate GetADecodeSetPhoneDisplayMode_IHandler ()
			{
				if (cb_aDecodeSetPhoneDisplayMode_I == null)
					cb_aDecodeSetPhoneDisplayMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPhoneDisplayMode_I);
				return cb_aDecodeSetPhoneDisplayMode_I;
			}

			static void n_ADecodeSetPhoneDisplayMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPhoneDisplayMode (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets PhoneDisplay mode settings to the Scanner Service.</p></para>
			// </summary>
			// <java-name>aDecodeSetPhoneDisplayMode</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
			public virtual unsafe void ADecodeSetPhoneDisplayMode (int p0)
			{
				const string __id = "aDecodeSetPhoneDisplayMode.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPostfix_Ljava_lang_String_Handler ()
			{
				if (cb_aDecodeSetPostfix_Ljava_lang_String_ == null)
					cb_aDecodeSetPostfix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetPostfix_Ljava_lang_String_);
				return cb_aDecodeSetPostfix_Ljava_lang_String_;
			}

			static void n_ADecodeSetPostfix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPostfix (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetPostfix</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
			public virtual unsafe void ADecodeSetPostfix (string? p0)
			{
				const string __id = "aDecodeSetPostfix.(Ljava/lang/String;)V";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPostfixEnable_IHandler ()
			{
				if (cb_aDecodeSetPostfixEnable_I == null)
					cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPostfixEnable_I);
				return cb_aDecodeSetPostfixEnable_I;
			}

			static void n_ADecodeSetPostfixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPostfixEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets whether to enable postfix.</p></para>
			// </summary>
			// <java-name>aDecodeSetPostfixEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
			public virtual unsafe void ADecodeSetPostfixEnable (int p0)
			{
				const string __id = "aDecodeSetPostfixEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPowerSaveMode_IHandler ()
			{
				if (cb_aDecodeSetPowerSaveMode_I == null)
					cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPowerSaveMode_I);
				return cb_aDecodeSetPowerSaveMode_I;
			}

			static void n_ADecodeSetPowerSaveMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPowerSaveMode (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets the power save mode.</p></para>
			// </summary>
			// <java-name>aDecodeSetPowerSaveMode</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
			public virtual unsafe void ADecodeSetPowerSaveMode (int p0)
			{
				const string __id = "aDecodeSetPowerSaveMode.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPowerSaveTimeOut_IHandler ()
			{
				if (cb_aDecodeSetPowerSaveTimeOut_I == null)
					cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPowerSaveTimeOut_I);
				return cb_aDecodeSetPowerSaveTimeOut_I;
			}

			static void n_ADecodeSetPowerSaveTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPowerSaveTimeOut (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetPowerSaveTimeOut</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
			public virtual unsafe void ADecodeSetPowerSaveTimeOut (int p0)
			{
				const string __id = "aDecodeSetPowerSaveTimeOut.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler ()
			{
				if (cb_aDecodeSetPrefix_Ljava_lang_String_ == null)
					cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetPrefix_Ljava_lang_String_);
				return cb_aDecodeSetPrefix_Ljava_lang_String_;
			}

			static void n_ADecodeSetPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPrefix (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetPrefix</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
			public virtual unsafe void ADecodeSetPrefix (string? p0)
			{
				const string __id = "aDecodeSetPrefix.(Ljava/lang/String;)V";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetPrefixEnable_IHandler ()
			{
				if (cb_aDecodeSetPrefixEnable_I == null)
					cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetPrefixEnable_I);
				return cb_aDecodeSetPrefixEnable_I;
			}

			static void n_ADecodeSetPrefixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetPrefixEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets whether to enable prefix.</p></para>
			// </summary>
			// <java-name>aDecodeSetPrefixEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
			public virtual unsafe void ADecodeSetPrefixEnable (int p0)
			{
				const string __id = "aDecodeSetPrefixEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetRedundancyLevel_IHandler ()
			{
				if (cb_aDecodeSetRedundancyLevel_I == null)
					cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetRedundancyLevel_I);
				return cb_aDecodeSetRedundancyLevel_I;
			}

			static void n_ADecodeSetRedundancyLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetRedundancyLevel (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetRedundancyLevel</java-name>
			[global::Android.Runtime.Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
			public virtual unsafe void ADecodeSetRedundancyLevel (int p0)
			{
				const string __id = "aDecodeSetRedundancyLevel.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetResultAimIdEnable_IHandler ()
			{
				if (cb_aDecodeSetResultAimIdEnable_I == null)
					cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultAimIdEnable_I);
				return cb_aDecodeSetResultAimIdEnable_I;
			}

			static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetResultAimIdEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets result aimid enable/disable.</p></para>
			// </summary>
			// <java-name>aDecodeSetResultAimIdEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
			public virtual unsafe void ADecodeSetResultAimIdEnable (int p0)
			{
				const string __id = "aDecodeSetResultAimIdEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetResultSymIdEnable_IHandler ()
			{
				if (cb_aDecodeSetResultSymIdEnable_I == null)
					cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultSymIdEnable_I);
				return cb_aDecodeSetResultSymIdEnable_I;
			}

			static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetResultSymIdEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets result symid enable/disable.</p></para>
			// </summary>
			// <java-name>aDecodeSetResultSymIdEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
			public virtual unsafe void ADecodeSetResultSymIdEnable (int p0)
			{
				const string __id = "aDecodeSetResultSymIdEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetResultType_IHandler ()
			{
				if (cb_aDecodeSetResultType_I == null)
					cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetResultType_I);
				return cb_aDecodeSetResultType_I;
			}

			static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetResultType (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetResultType</java-name>
			[global::Android.Runtime.Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
			public virtual unsafe void ADecodeSetResultType (int p0)
			{
				const string __id = "aDecodeSetResultType.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetSameReadDataValidation_IHandler ()
			{
				if (cb_aDecodeSetSameReadDataValidation_I == null)
					cb_aDecodeSetSameReadDataValidation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetSameReadDataValidation_I);
				return cb_aDecodeSetSameReadDataValidation_I;
			}

			static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetSameReadDataValidation (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetSameReadDataValidation</java-name>
			[global::Android.Runtime.Register ("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
			public virtual unsafe void ADecodeSetSameReadDataValidation (int p0)
			{
				const string __id = "aDecodeSetSameReadDataValidation.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetScanAngle_IHandler ()
			{
				if (cb_aDecodeSetScanAngle_I == null)
					cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetScanAngle_I);
				return cb_aDecodeSetScanAngle_I;
			}

			static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetScanAngle (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets the scan angle.</p></para>
			// </summary>
			// <java-name>aDecodeSetScanAngle</java-name>
			[global::Android.Runtime.Register ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
			public virtual unsafe void ADecodeSetScanAngle (int p0)
			{
				const string __id = "aDecodeSetScanAngle.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetScanImageMode_IHandler ()
			{
				if (cb_aDecodeSetScanImageMode_I == null)
					cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ADecodeSetScanImageMode_I);
				return cb_aDecodeSetScanImageMode_I;
			}

			static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ADecodeSetScanImageMode (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets the scan image mode.</p></para>
			// </summary>
			// <java-name>aDecodeSetScanImageMode</java-name>
			[global::Android.Runtime.Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
			public virtual unsafe bool ADecodeSetScanImageMode (int p0)
			{
				const string __id = "aDecodeSetScanImageMode.(I)Z";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetSecurityLevel_IHandler ()
			{
				if (cb_aDecodeSetSecurityLevel_I == null)
					cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetSecurityLevel_I);
				return cb_aDecodeSetSecurityLevel_I;
			}

			static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetSecurityLevel (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets security level for decoding.</p></para>
			// </summary>
			// <java-name>aDecodeSetSecurityLevel</java-name>
			[global::Android.Runtime.Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
			public virtual unsafe void ADecodeSetSecurityLevel (int p0)
			{
				const string __id = "aDecodeSetSecurityLevel.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTerminator_IHandler ()
			{
				if (cb_aDecodeSetTerminator_I == null)
					cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTerminator_I);
				return cb_aDecodeSetTerminator_I;
			}

			static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTerminator (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetTerminator</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
			public virtual unsafe void ADecodeSetTerminator (int p0)
			{
				const string __id = "aDecodeSetTerminator.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTriggerEnable_IHandler ()
			{
				if (cb_aDecodeSetTriggerEnable_I == null)
					cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTriggerEnable_I);
				return cb_aDecodeSetTriggerEnable_I;
			}

			static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTriggerEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets trigger enable or disable.</p></para>
			// </summary>
			// <java-name>aDecodeSetTriggerEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
			public virtual unsafe void ADecodeSetTriggerEnable (int p0)
			{
				const string __id = "aDecodeSetTriggerEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTriggerInterval_IHandler ()
			{
				if (cb_aDecodeSetTriggerInterval_I == null)
					cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTriggerInterval_I);
				return cb_aDecodeSetTriggerInterval_I;
			}

			static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTriggerInterval (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetTriggerInterval</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
			public virtual unsafe void ADecodeSetTriggerInterval (int p0)
			{
				const string __id = "aDecodeSetTriggerInterval.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTriggerMode_IHandler ()
			{
				if (cb_aDecodeSetTriggerMode_I == null)
					cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTriggerMode_I);
				return cb_aDecodeSetTriggerMode_I;
			}

			static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTriggerMode (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetTriggerMode</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
			public virtual unsafe void ADecodeSetTriggerMode (int p0)
			{
				const string __id = "aDecodeSetTriggerMode.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTriggerOn_IHandler ()
			{
				if (cb_aDecodeSetTriggerOn_I == null)
					cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTriggerOn_I);
				return cb_aDecodeSetTriggerOn_I;
			}

			static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTriggerOn (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetTriggerOn</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
			public virtual unsafe void ADecodeSetTriggerOn (int p0)
			{
				const string __id = "aDecodeSetTriggerOn.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetTriggerTimeout_IHandler ()
			{
				if (cb_aDecodeSetTriggerTimeout_I == null)
					cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetTriggerTimeout_I);
				return cb_aDecodeSetTriggerTimeout_I;
			}

			static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetTriggerTimeout (p0);
			}
#pragma warning restore 0169

			// <java-name>aDecodeSetTriggerTimeout</java-name>
			[global::Android.Runtime.Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
			public virtual unsafe void ADecodeSetTriggerTimeout (int p0)
			{
				const string __id = "aDecodeSetTriggerTimeout.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeSetVibratorEnable_IHandler ()
			{
				if (cb_aDecodeSetVibratorEnable_I == null)
					cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetVibratorEnable_I);
				return cb_aDecodeSetVibratorEnable_I;
			}

			static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSetVibratorEnable (p0);
			}
#pragma warning restore 0169

			// <summary>
			// <para>Sets vibration output type setting (disable or enable).</p></para>
			// </summary>
			// <java-name>aDecodeSetVibratorEnable</java-name>
			[global::Android.Runtime.Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
			public virtual unsafe void ADecodeSetVibratorEnable (int p0)
			{
				const string __id = "aDecodeSetVibratorEnable.(I)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			// <java-name>aDecodeSetParameterEx</java-name>
			[global::Android.Runtime.Register ("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
			public virtual unsafe void ADecodeSetParameterEx (int p0, int[]? p1, int[]? p2)
			{
				const string __id = "aDecodeSetParameterEx.(I[I[I)V";
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (native_p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					if (p1 != null) {
						JNIEnv.CopyArray (native_p1, p1);
						JNIEnv.DeleteLocalRef (native_p1);
					}
					if (p2 != null) {
						JNIEnv.CopyArray (native_p2, p2);
						JNIEnv.DeleteLocalRef (native_p2);
						GC.KeepAlive (p1);
						GC.KeepAlive (p2);
					}
				}
			}
		}
	}
}
