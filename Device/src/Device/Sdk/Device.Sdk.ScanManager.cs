/*
 * Binds a Java scanner-control class to C# through JNI, in both directions. Each public virtual
 * method converts its argument to a Java value and calls the Java method named by its JNI name and
 * signature string through _members; for byte arrays it copies the Java contents back afterward.
 * Each static Get…Handler lazily caches, in a static cb_ field, a delegate to a static n_ method,
 * and the Register attribute names that getter so Java calls can be routed to it. The n_ method
 * finds the managed peer for the Java handle and calls the virtual method, so C# overrides run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']"
	public partial class ScanManager : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetVibratorFailInterval' and count(parameter)=0]"
		[Register ("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
		public virtual unsafe int ADecodeGetVibratorFailInterval ()
		{
			// Passes a null argument pointer because the Java method takes no parameters, and
			// returns its Java int unchanged; the "()I" suffix must match the Java method's
			// signature for the call to resolve.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetVibratorFailInterval.()I", this, null);
		}

		/// <summary>
		/// Builds the JNI callback delegate on first request and reuses the cached one afterward;
		/// the _JniMarshal_PP_I shape (environment pointer, object handle, int result) must agree
		/// with the "()I" signature in the Register attribute.
		/// </summary>
		static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorSuccessInterval == null)
				cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
			return cb_aDecodeGetVibratorSuccessInterval;
		}

		/// <summary>
		/// Runs when Java calls aDecodeGetVibratorSuccessInterval on this object; jnienv and
		/// native__this are the raw JNI environment and object handle.
		/// </summary>
		static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the JNI caller, so the managed
			// side does not release that reference; the null-forgiving operator assumes a managed
			// peer exists for the handle.
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a C# subclass override supplies the int handed back to Java.
			return __this.ADecodeGetVibratorSuccessInterval ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetVibratorSuccessInterval' and count(parameter)=0]"
		[Register ("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
		public virtual unsafe int ADecodeGetVibratorSuccessInterval ()
		{
			// Returns the Java int directly; no argument array is needed for a parameterless call.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetVibratorSuccessInterval.()I", this, null);
		}

		/// <summary>
		/// Same caching as the other getters; _JniMarshal_PPL_I adds one reference argument, the
		/// Java byte[] handle, and an int result, matching "([B)I".
		/// </summary>
		static Delegate GetADecodeImageCapture_arrayBHandler ()
		{
			if (cb_aDecodeImageCapture_arrayB == null)
				cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
			return cb_aDecodeImageCapture_arrayB;
		}

		/// <summary>
		/// Handles a Java call to aDecodeImageCapture with a Java byte array, which has to be
		/// mirrored into a managed array before the managed method can use it.
		/// </summary>
		static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray gives a managed copy of the Java array, so bytes the managed method writes
			// are not seen by Java until they are copied back; p0 can be null, as its nullable
			// type allows.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ADecodeImageCapture (p0);
			// Pushes the managed contents back into the Java array so the Java caller sees any
			// bytes the method filled in; skipped when p0 is null, since there is then no array to
			// update.
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageCapture' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
		public virtual unsafe int ADecodeImageCapture (byte[]? p0)
		{
			// NewArray allocates a Java byte[] holding a copy of p0 and returns a local reference;
			// a 4-byte managed buffer becomes a 4-element Java array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// stackalloc keeps the single JNI argument on the stack, so the pointer is valid
				// only for the duration of this call and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java method works on the copy, not on p0; anything it writes stays in the
				// Java array until the finally block copies it back.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageCapture.([B)I", this, __args);
				return __rm;
			} finally {
				// Runs even if the Java call throws, so p0 still receives whatever Java wrote and
				// the local reference is released; with a null p0 both steps are skipped.
				if (p0 != null) {
					// The copy must come before DeleteLocalRef, because once the reference is
					// deleted the handle can no longer be read.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// C# raises no obsolete warning for a use inside a member that is itself marked obsolete,
		/// so marking this getter and the n_ method lets them reference the deprecated
		/// ADecodeImageCaptureGetHeight quietly.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeImageCaptureGetHeightHandler ()
		{
			if (cb_aDecodeImageCaptureGetHeight == null)
				cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
			return cb_aDecodeImageCaptureGetHeight;
		}

		/// <summary>
		/// Forwards a Java call to the deprecated height getter on the managed peer.
		/// </summary>
		[Obsolete]
		static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageCaptureGetHeight ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageCaptureGetHeight' and count(parameter)=0]"
		[Register ("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
		[Obsolete ("deprecated")]
		public virtual unsafe int ADecodeImageCaptureGetHeight ()
		{
			// Returns the Java int as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageCaptureGetHeight.()I", this, null);
		}

		/// <summary>
		/// Marked obsolete for the same reason as the height getter, since it leads to a deprecated
		/// method.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeImageCaptureGetWidthHandler ()
		{
			if (cb_aDecodeImageCaptureGetWidth == null)
				cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
			return cb_aDecodeImageCaptureGetWidth;
		}

		/// <summary>
		/// Resolves the managed peer for the Java handle and returns its width value to Java.
		/// </summary>
		[Obsolete]
		static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageCaptureGetWidth ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageCaptureGetWidth' and count(parameter)=0]"
		[Register ("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
		[Obsolete ("deprecated")]
		public virtual unsafe int ADecodeImageCaptureGetWidth ()
		{
			// Returns the Java int result with no conversion.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageCaptureGetWidth.()I", this, null);
		}

		/// <summary>
		/// Lazily creates and caches the callback for the light-mode getter; the int result matches
		/// "()I".
		/// </summary>
		static Delegate GetADecodeImageGetLightModeHandler ()
		{
			if (cb_aDecodeImageGetLightMode == null)
				cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
			return cb_aDecodeImageGetLightMode;
		}

		/// <summary>
		/// Lets a C# override of ADecodeImageGetLightMode answer Java callers.
		/// </summary>
		static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageGetLightMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageGetLightMode' and count(parameter)=0]"
		[Register ("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
		public virtual unsafe int ADecodeImageGetLightMode ()
		{
			// Reads the light mode from the Java side as a plain int.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageGetLightMode.()I", this, null);
		}

		/// <summary>
		/// _JniMarshal_PPI_V takes one int argument and returns nothing, agreeing with the "(I)V"
		/// signature.
		/// </summary>
		static Delegate GetADecodeImageSetLightMode_IHandler ()
		{
			if (cb_aDecodeImageSetLightMode_I == null)
				cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
			return cb_aDecodeImageSetLightMode_I;
		}

		/// <summary>
		/// The int arrives by value, so no conversion or cleanup is needed before forwarding it.
		/// </summary>
		static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeImageSetLightMode (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageSetLightMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
		public virtual unsafe void ADecodeImageSetLightMode (int p0)
		{
			// An int is wrapped directly into the argument slot; unlike arrays and strings, it
			// leaves no JNI reference to release afterward.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeImageSetLightMode.(I)V", this, __args);
		}

		/// <summary>
		/// Obsolete for the same reason as the other handlers that lead to deprecated methods.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeImageStreamGetHeightHandler ()
		{
			if (cb_aDecodeImageStreamGetHeight == null)
				cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
			return cb_aDecodeImageStreamGetHeight;
		}

		/// <summary>
		/// Forwards the Java call to the deprecated stream-height getter.
		/// </summary>
		[Obsolete]
		static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamGetHeight ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamGetHeight' and count(parameter)=0]"
		[Register ("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
		[Obsolete ("deprecated")]
		public virtual unsafe int ADecodeImageStreamGetHeight ()
		{
			// Returns the Java int unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageStreamGetHeight.()I", this, null);
		}

		/// <summary>
		/// Obsolete for the same reason as the stream-height getter.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeImageStreamGetWidthHandler ()
		{
			if (cb_aDecodeImageStreamGetWidth == null)
				cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
			return cb_aDecodeImageStreamGetWidth;
		}

		/// <summary>
		/// Forwards the Java call to the deprecated stream-width getter.
		/// </summary>
		[Obsolete]
		static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamGetWidth ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamGetWidth' and count(parameter)=0]"
		[Register ("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
		[Obsolete ("deprecated")]
		public virtual unsafe int ADecodeImageStreamGetWidth ()
		{
			// Returns the Java int unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageStreamGetWidth.()I", this, null);
		}

		/// <summary>
		/// _JniMarshal_PP_Z returns a boolean, matching the "()Z" signature of the stream-init
		/// method.
		/// </summary>
		static Delegate GetADecodeImageStreamInitHandler ()
		{
			if (cb_aDecodeImageStreamInit == null)
				cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
			return cb_aDecodeImageStreamInit;
		}

		/// <summary>
		/// Returns the managed override's bool as the Java boolean result.
		/// </summary>
		static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamInit ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamInit' and count(parameter)=0]"
		[Register ("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
		public virtual unsafe bool ADecodeImageStreamInit ()
		{
			// InvokeVirtualBooleanMethod converts the Java boolean result to a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("aDecodeImageStreamInit.()Z", this, null);
		}

		/// <summary>
		/// Same one-array-in, int-out shape as the image-capture getter.
		/// </summary>
		static Delegate GetADecodeImageStreamRead_arrayBHandler ()
		{
			if (cb_aDecodeImageStreamRead_arrayB == null)
				cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageStreamRead_arrayB);
			return cb_aDecodeImageStreamRead_arrayB;
		}

		/// <summary>
		/// Mirrors the Java byte array into a managed one, runs the managed ADecodeImageStreamRead,
		/// then copies the managed contents back so the Java caller sees what was read.
		/// </summary>
		static int n_ADecodeImageStreamRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ADecodeImageStreamRead (p0);
			// No copy-back is possible when p0 is null.
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
		public virtual unsafe int ADecodeImageStreamRead (byte[]? p0)
		{
			// The Java method receives a fresh Java copy of p0; the buffer's length is fixed by
			// p0's length.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Whatever the Java method writes lands in the Java copy; the finally block moves
				// it into p0.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeImageStreamRead.([B)I", this, __args);
				return __rm;
			} finally {
				// Runs on both success and exception, so p0 is refreshed and the local reference
				// is freed in every case where an array was created.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the boolean stream-start callback.
		/// </summary>
		static Delegate GetADecodeImageStreamStartHandler ()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Hands the managed override's bool back to Java.
		/// </summary>
		static bool n_ADecodeImageStreamStart (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamStart ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamStart' and count(parameter)=0]"
		[Register ("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
		public virtual unsafe bool ADecodeImageStreamStart ()
		{
			// Returns the Java boolean as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("aDecodeImageStreamStart.()Z", this, null);
		}

		/// <summary>
		/// Cached delegate for the boolean stream-stop callback.
		/// </summary>
		static Delegate GetADecodeImageStreamStopHandler ()
		{
			if (cb_aDecodeImageStreamStop == null)
				cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStop);
			return cb_aDecodeImageStreamStop;
		}

		/// <summary>
		/// Hands the managed override's bool back to Java.
		/// </summary>
		static bool n_ADecodeImageStreamStop (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeImageStreamStop ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageStreamStop' and count(parameter)=0]"
		[Register ("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
		public virtual unsafe bool ADecodeImageStreamStop ()
		{
			// Returns the Java boolean as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("aDecodeImageStreamStop.()Z", this, null);
		}

		/// <summary>
		/// _JniMarshal_PPZ_V takes one boolean argument and returns nothing, matching "(Z)V".
		/// </summary>
		static Delegate GetADecodeImageTestMode_ZHandler ()
		{
			if (cb_aDecodeImageTestMode_Z == null)
				cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ADecodeImageTestMode_Z);
			return cb_aDecodeImageTestMode_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so it is passed straight to the virtual method.
		/// </summary>
		static void n_ADecodeImageTestMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeImageTestMode (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeImageTestMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
		public virtual unsafe void ADecodeImageTestMode (bool p0)
		{
			// The bool goes into the single argument slot as a Java boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeImageTestMode.(Z)V", this, __args);
		}

		/// <summary>
		/// Obsolete because it leads to the deprecated ADecodeOemInit.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeOemInitHandler ()
		{
			if (cb_aDecodeOemInit == null)
				cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeOemInit);
			return cb_aDecodeOemInit;
		}

		/// <summary>
		/// Forwards a Java call with no arguments and no result to the managed peer.
		/// </summary>
		[Obsolete]
		static void n_ADecodeOemInit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeOemInit ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeOemInit' and count(parameter)=0]"
		[Register ("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
		[Obsolete ("deprecated")]
		public virtual unsafe void ADecodeOemInit ()
		{
			// Calls the Java method with no arguments and discards nothing, since it returns void.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeOemInit.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for a no-argument, no-result callback, matching "()V".
		/// </summary>
		static Delegate GetADecodeRestore1DSettingHandler ()
		{
			if (cb_aDecodeRestore1DSetting == null)
				cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeRestore1DSetting);
			return cb_aDecodeRestore1DSetting;
		}

		/// <summary>
		/// Lets a C# override of ADecodeRestore1DSetting run when Java calls it.
		/// </summary>
		static void n_ADecodeRestore1DSetting (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeRestore1DSetting ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeRestore1DSetting' and count(parameter)=0]"
		[Register ("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
		public virtual unsafe void ADecodeRestore1DSetting ()
		{
			// Calls the Java method with a null argument pointer because it takes none.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeRestore1DSetting.()V", this, null);
		}

		/// <summary>
		/// _JniMarshal_PPL_Z takes one reference, the command byte array, and returns a boolean,
		/// matching "([B)Z".
		/// </summary>
		static Delegate GetADecodeSendArbitraryCommand_arrayBHandler ()
		{
			if (cb_aDecodeSendArbitraryCommand_arrayB == null)
				cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ADecodeSendArbitraryCommand_arrayB);
			return cb_aDecodeSendArbitraryCommand_arrayB;
		}

		/// <summary>
		/// Same array round trip as the other byte[] callbacks, but the result passed back to Java
		/// is a bool.
		/// </summary>
		static bool n_ADecodeSendArbitraryCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ADecodeSendArbitraryCommand (p0);
			// Writes the managed bytes back so any changes the method made to the command buffer
			// reach the Java array.
			if (p0 != null) {
				JNIEnv.CopyArray (p0, native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSendArbitraryCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
		public virtual unsafe bool ADecodeSendArbitraryCommand (byte[]? p0)
		{
			// Copies the command bytes into a new Java byte[] before the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java method sees only the copy; the bool it returns is passed on after the
				// finally block has run.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("aDecodeSendArbitraryCommand.([B)Z", this, __args);
				return __rm;
			} finally {
				// Any bytes the Java side changed are copied back into p0 before the local
				// reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back has finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSet1DQuietZoneLevel_IHandler ()
		{
			if (cb_aDecodeSet1DQuietZoneLevel_I == null)
				cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSet1DQuietZoneLevel_I);
			return cb_aDecodeSet1DQuietZoneLevel_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed quiet-zone setter.
		/// </summary>
		static void n_ADecodeSet1DQuietZoneLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSet1DQuietZoneLevel (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSet1DQuietZoneLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
		public virtual unsafe void ADecodeSet1DQuietZoneLevel (int p0)
		{
			// Passes the level to Java as a single int argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSet1DQuietZoneLevel.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSetAdaptiveScanningMode_IHandler ()
		{
			if (cb_aDecodeSetAdaptiveScanningMode_I == null)
				cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAdaptiveScanningMode_I);
			return cb_aDecodeSetAdaptiveScanningMode_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed adaptive-scanning setter.
		/// </summary>
		static void n_ADecodeSetAdaptiveScanningMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetAdaptiveScanningMode (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetAdaptiveScanningMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
		public virtual unsafe void ADecodeSetAdaptiveScanningMode (int p0)
		{
			// Passes the mode to Java as a single int argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetAdaptiveScanningMode.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSetAimOn_IHandler ()
		{
			if (cb_aDecodeSetAimOn_I == null)
				cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimOn_I);
			return cb_aDecodeSetAimOn_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed aim setter.
		/// </summary>
		static void n_ADecodeSetAimOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetAimOn (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetAimOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
		public virtual unsafe void ADecodeSetAimOn (int p0)
		{
			// Sends the int to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetAimOn.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSetAimerEnable_IHandler ()
		{
			if (cb_aDecodeSetAimerEnable_I == null)
				cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerEnable_I);
			return cb_aDecodeSetAimerEnable_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed aimer-enable setter.
		/// </summary>
		static void n_ADecodeSetAimerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetAimerEnable (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetAimerEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
		public virtual unsafe void ADecodeSetAimerEnable (int p0)
		{
			// Sends the int to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetAimerEnable.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSetAimerTimeOut_IHandler ()
		{
			if (cb_aDecodeSetAimerTimeOut_I == null)
				cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerTimeOut_I);
			return cb_aDecodeSetAimerTimeOut_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed aimer-timeout setter.
		/// </summary>
		static void n_ADecodeSetAimerTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetAimerTimeOut (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetAimerTimeOut' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
		public virtual unsafe void ADecodeSetAimerTimeOut (int p0)
		{
			// Sends the int to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetAimerTimeOut.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for an int-argument, void callback.
		/// </summary>
		static Delegate GetADecodeSetBeepEnable_IHandler ()
		{
			if (cb_aDecodeSetBeepEnable_I == null)
				cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBeepEnable_I);
			return cb_aDecodeSetBeepEnable_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed beep-enable setter.
		/// </summary>
		static void n_ADecodeSetBeepEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetBeepEnable (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetBeepEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
		public virtual unsafe void ADecodeSetBeepEnable (int p0)
		{
			// Sends the int to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetBeepEnable.(I)V", this, __args);
		}

		/// <summary>
		/// _JniMarshal_PPL_V takes one reference, the Java string, and returns nothing.
		/// </summary>
		static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepFailFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string before calling the virtual setter.
		/// </summary>
		static void n_ADecodeSetBeepFailFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString reads the Java string into a managed string; DoNotTransfer leaves the
			// reference owned by the JNI caller, so it is not released here.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepFailFile (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetBeepFailFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
		public virtual unsafe void ADecodeSetBeepFailFile (string? p0)
		{
			// NewString creates a Java string from p0 and returns a local reference that the
			// finally block releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSetBeepFailFile.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Unlike the array case, this release is unconditional and there is no copy-back,
				// because a Java string cannot be changed by the callee.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the success-file setter, with the same string-argument, void shape
		/// as the fail-file setter.
		/// </summary>
		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles a Java call carrying a string argument for the success file.
		/// </summary>
		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java reference stays owned by the caller; only a managed string copy is made.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a C# override receive the converted string.
			__this.ADecodeSetBeepSuccessFile (p0);
		}
	}
}
