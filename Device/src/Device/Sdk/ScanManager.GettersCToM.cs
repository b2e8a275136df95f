/*
 * Exposes a set of parameterless Java scanner-manager methods to .NET, plus two that take an
 * object and return nothing, and lets managed subclasses override them. Each Java method gets
 * three members that work together. A public virtual method calls into Java through `_members` by
 * a "name.signature" id. A static `n_` method is what Java calls back into; it finds the managed
 * peer for the Java `this` and calls that same virtual method, so a managed override runs. A
 * static `Get…Handler` method lazily builds and caches the delegate that points Java at the `n_`
 * method; the `Register` attribute names it as the connector. Strings are converted in both
 * directions with `JNIEnv.NewString` and `JNIEnv.GetString`, and object arguments cross as raw
 * handles kept alive for the duration of the call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Device.Sdk
{
	public partial class ScanManager : Java.Lang.Object
	{
		/// <summary>
		/// Connector named in the `Register` attribute below. It returns the delegate Java binds to
		/// when a subclass overrides `aDecodeGetCenterWindowTolerance`. `_JniMarshal_PP_I` is a
		/// delegate shape taking two pointers (JNI env, Java `this`) and returning an int, which
		/// matches the `()I` signature.
		/// </summary>
		static Delegate GetADecodeGetCenterWindowToleranceHandler ()
		{
			// The delegate is built on first request and then reused on every later call. Keeping
			// it in a static field also keeps it referenced, so the garbage collector cannot
			// collect it while native code still holds a pointer to it.
			if (cb_aDecodeGetCenterWindowTolerance == null)
				cb_aDecodeGetCenterWindowTolerance = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
			return cb_aDecodeGetCenterWindowTolerance;
		}

		/// <summary>
		/// Entry point from Java. `native__this` is a reference owned by the JNI caller, so
		/// `DoNotTransfer` looks up or wraps the peer without taking ownership of that reference.
		/// </summary>
		static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the virtual method rather than invoking Java directly, so a managed subclass
			// override receives the call; the base version would call straight back into Java.
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetCenterWindowTolerance ();
		}

		/// <summary>
		/// The three arguments are the Java method name, its JNI signature (no parameters, returns
		/// int), and the connector method above that supplies the native callback.
		/// </summary>
		[Register ("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
		public virtual unsafe int ADecodeGetCenterWindowTolerance ()
		{
			// The id joins the Java name and signature with a dot, and `_members` resolves it to a
			// method ID. A null argument pointer is passed because the method has no parameters;
			// the int comes back from Java unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetCenterWindowTolerance.()I", this, null);
		}

		/// <summary>
		/// Same caching pattern, but `_JniMarshal_PP_L` returns a pointer, because the Java method
		/// returns an object (a `java.lang.String`) rather than a primitive.
		/// </summary>
		static Delegate GetADecodeGetCharsetHandler ()
		{
			if (cb_aDecodeGetCharset == null)
				cb_aDecodeGetCharset = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetCharset);
			return cb_aDecodeGetCharset;
		}

		static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
		{
			// The managed override returns a .NET string. `NewString` turns it into a new Java
			// string reference, which is what Java expects as the return value.
			return Android.Runtime.JNIEnv.NewString (GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetCharset ());
		}

		[Register ("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
		public virtual unsafe string ADecodeGetCharset ()
		{
			// `InvokeVirtualObjectMethod` returns a wrapper around a JNI local reference.
			// `GetString` with `TransferLocalRef` copies the characters into a .NET string and
			// takes ownership of that local reference, so it is released rather than leaked.
			return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("aDecodeGetCharset.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Marked obsolete like the public method it serves. Under C# rules, using an obsolete
		/// member from inside another obsolete member raises no warning, so this chain compiles
		/// cleanly.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeGetClockMode24MhzHandler ()
		{
			if (cb_aDecodeGetClockMode24Mhz == null)
				cb_aDecodeGetClockMode24Mhz = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
			return cb_aDecodeGetClockMode24Mhz;
		}

		[Obsolete]
		static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetClockMode24Mhz ();
		}

		/// <summary>
		/// The message "deprecated" is shown to managed callers as a compiler warning; calling the
		/// member still works and still reaches the Java method.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
		public virtual unsafe int ADecodeGetClockMode24Mhz ()
		{
			// Int dispatch identical to the other `()I` getters; only the id string differs, and
			// it must match the `Register` signature exactly or the method lookup fails.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetClockMode24Mhz.()I", this, null);
		}

		static Delegate GetADecodeGetDecodeDelayHandler ()
		{
			// Each getter has its own cache field, so building this delegate does not touch or
			// depend on any other getter's handler.
			if (cb_aDecodeGetDecodeDelay == null)
				cb_aDecodeGetDecodeDelay = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
			return cb_aDecodeGetDecodeDelay;
		}

		static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
		{
			// Any exception raised by a managed override here propagates back across the JNI
			// boundary through the wrapper made by `CreateDelegate`, not through this method.
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeDelay ();
		}

		[Register ("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
		public virtual unsafe int ADecodeGetDecodeDelay ()
		{
			// The returned int comes straight from Java with no mapping onto a managed enum or
			// range check, so callers must interpret the raw value themselves.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetDecodeDelay.()I", this, null);
		}

		static Delegate GetADecodeGetDecodeEnableHandler ()
		{
			if (cb_aDecodeGetDecodeEnable == null)
				cb_aDecodeGetDecodeEnable = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
			return cb_aDecodeGetDecodeEnable;
		}

		static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeEnable ();
		}

		[Register ("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
		public virtual unsafe int ADecodeGetDecodeEnable ()
		{
			// Plain int pass-through like the getter above; nothing converts the value to a bool,
			// so any nonzero value Java returns reaches the caller unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetDecodeEnable.()I", this, null);
		}

		static Delegate GetADecodeGetDecodeModeHandler ()
		{
			if (cb_aDecodeGetDecodeMode == null)
				cb_aDecodeGetDecodeMode = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
			return cb_aDecodeGetDecodeMode;
		}

		static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetDecodeMode ();
		}

		[Register ("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
		public virtual unsafe int ADecodeGetDecodeMode ()
		{
			// Invoked virtually on the Java side as well, so a Java subclass of the
			// scanner-manager type supplies the result if one is the real object.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetDecodeMode.()I", this, null);
		}

		[Obsolete]
		static Delegate GetADecodeGetDefaultEnableHandler ()
		{
			if (cb_aDecodeGetDefaultEnable == null)
				cb_aDecodeGetDefaultEnable = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
			return cb_aDecodeGetDefaultEnable;
		}

		[Obsolete]
		static int n_ADecodeGetDefaultEnable (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetDefaultEnable ();
		}

		[Obsolete ("deprecated")]
		[Register ("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
		public virtual unsafe int ADecodeGetDefaultEnable ()
		{
			// Obsolete int getter; the handler and `n_` method above carry the attribute too,
			// keeping the chain free of warnings.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetDefaultEnable.()I", this, null);
		}

		static Delegate GetADecodeGetDriverVersionHandler ()
		{
			if (cb_aDecodeGetDriverVersion == null)
				cb_aDecodeGetDriverVersion = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
			return cb_aDecodeGetDriverVersion;
		}

		static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			// String return path again: the override's result is wrapped as a new Java string
			// before control returns to Java.
			return Android.Runtime.JNIEnv.NewString (GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetDriverVersion ());
		}

		[Register ("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
		public virtual unsafe string ADecodeGetDriverVersion ()
		{
			// Ownership of the local reference passes to `GetString`, so the wrapper returned by
			// `InvokeVirtualObjectMethod` is not disposed separately.
			return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("aDecodeGetDriverVersion.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
		{
			// `_JniMarshal_PPL_V` adds a third pointer for the single object argument and returns
			// nothing, matching `(Ldevice/common/EngineConfig;)V`.
			if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
				cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
			return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		}

		static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed peer for the Java `this`, as the parameterless callbacks do,
			// before the argument is converted.
			var __this = GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// This `GetObject` overload takes no env pointer. The incoming handle is converted to
			// a managed `EngineConfig` peer, again without taking ownership of the caller's
			// reference.
			var p0 = GetObject<Device.Common.EngineConfig> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java method returns void, so nothing is handed back to Java; any effect must
			// come through the passed object or the override's own side effects.
			__this.ADecodeGetEngineConfig (p0);
		}

		/// <summary>
		/// The signature is written as two concatenated literals. Together they equal the signature
		/// part of `__id` below, and the two must stay identical.
		/// </summary>
		[Register ("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)" + "V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
		public virtual unsafe void ADecodeGetEngineConfig (global::Device.Common.EngineConfig p0)
		{
			// A const id means no string is built per call; `_members` caches the resolved method
			// ID under this key.
			const string __id = "aDecodeGetEngineConfig.(Ldevice/common/EngineConfig;)V";
			try {
				// One argument slot is reserved on the stack, so there is no heap allocation; it
				// is valid only for the duration of this call, which is all the JNI invoke needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null config becomes `IntPtr.Zero`, which Java receives as null. Otherwise the
				// peer's JNI handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual dispatch on the Java side with the one-element argument array; the Java
				// method receives the same object whose handle was taken above.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps `p0` reachable until the Java call has finished. Without it, the peer
				// could be finalized after its handle was read and its reference released while
				// Java still uses it. Putting it in `finally` keeps that guarantee even when the
				// invoke throws.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
		{
			// Same object-argument delegate shape as the engine-config handler, cached in its own
			// field.
			if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
				cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
			return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		}

		static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming handle as a managed `ExposureSettings` peer for the override; the
			// caller keeps ownership of that reference.
			var p0 = GetObject<Device.Common.ExposureSettings> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetExposureSettings (p0);
		}

		[Register ("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)" + "V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
		public virtual unsafe void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings p0)
		{
			const string __id = "aDecodeGetExposureSettings.(Ldevice/common/ExposureSettings;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero rule: passing null here makes Java see a null argument rather
				// than raising an error on the managed side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Same lifetime guard as the engine-config method, for the exposure-settings
				// argument.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetADecodeGetFocusTypeHandler ()
		{
			// The Java method returns a String, so the pointer-returning delegate shape is used
			// even though the value is text.
			if (cb_aDecodeGetFocusType == null)
				cb_aDecodeGetFocusType = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetFocusType);
			return cb_aDecodeGetFocusType;
		}

		static IntPtr n_ADecodeGetFocusType (IntPtr jnienv, IntPtr native__this)
		{
			// The managed result is converted into a fresh Java string that Java receives as the
			// method's return value.
			return Android.Runtime.JNIEnv.NewString (GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetFocusType ());
		}

		[Register ("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
		public virtual unsafe string ADecodeGetFocusType ()
		{
			// Copies the Java string into managed memory and releases its local reference in one
			// step.
			return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("aDecodeGetFocusType.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetADecodeGetGroupSeparatorHandler ()
		{
			if (cb_aDecodeGetGroupSeparator == null)
				cb_aDecodeGetGroupSeparator = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetGroupSeparator);
			return cb_aDecodeGetGroupSeparator;
		}

		static int n_ADecodeGetGroupSeparator (IntPtr jnienv, IntPtr native__this)
		{
			// Returns an int even though the name suggests a character; the value is passed
			// through exactly as the override produces it.
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetGroupSeparator ();
		}

		[Register ("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
		public virtual unsafe int ADecodeGetGroupSeparator ()
		{
			// Any mapping from this int to a character is left to the caller, because the method
			// returns a plain int.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetGroupSeparator.()I", this, null);
		}

		[Obsolete]
		static Delegate GetADecodeGetIllumLevelHandler ()
		{
			// Obsolete handler, cached the same way as the non-obsolete ones.
			if (cb_aDecodeGetIllumLevel == null)
				cb_aDecodeGetIllumLevel = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumLevel);
			return cb_aDecodeGetIllumLevel;
		}

		[Obsolete]
		static int n_ADecodeGetIllumLevel (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetIllumLevel ();
		}

		[Obsolete ("deprecated")]
		[Register ("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
		public virtual unsafe int ADecodeGetIllumLevel ()
		{
			// Obsolete int getter; `[Obsolete("deprecated")]` warns managed callers but does not
			// change the JNI call.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetIllumLevel.()I", this, null);
		}

		[Obsolete]
		static Delegate GetADecodeGetIllumOnHandler ()
		{
			if (cb_aDecodeGetIllumOn == null)
				cb_aDecodeGetIllumOn = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
			return cb_aDecodeGetIllumOn;
		}

		[Obsolete]
		static int n_ADecodeGetIllumOn (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetIllumOn ();
		}

		[Obsolete ("deprecated")]
		[Register ("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
		public virtual unsafe int ADecodeGetIllumOn ()
		{
			// Obsolete like the other deprecated getters; the three members of the chain are all
			// marked, so no warning arises within the chain.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetIllumOn.()I", this, null);
		}

		static Delegate GetADecodeGetImagerPowerHandler ()
		{
			if (cb_aDecodeGetImagerPower == null)
				cb_aDecodeGetImagerPower = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
			return cb_aDecodeGetImagerPower;
		}

		static int n_ADecodeGetImagerPower (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetImagerPower ();
		}

		[Register ("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
		public virtual unsafe int ADecodeGetImagerPower ()
		{
			// Raw int from Java, with no interpretation on the managed side.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetImagerPower.()I", this, null);
		}

		static Delegate GetADecodeGetIntercharacterGapSizeHandler ()
		{
			if (cb_aDecodeGetIntercharacterGapSize == null)
				cb_aDecodeGetIntercharacterGapSize = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
			return cb_aDecodeGetIntercharacterGapSize;
		}

		static int n_ADecodeGetIntercharacterGapSize (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetIntercharacterGapSize ();
		}

		[Register ("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
		public virtual unsafe int ADecodeGetIntercharacterGapSize ()
		{
			// Int getter; the id string and the `Register` signature both say `()I` and must
			// agree.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetIntercharacterGapSize.()I", this, null);
		}

		static Delegate GetADecodeGetInverse1DModeHandler ()
		{
			if (cb_aDecodeGetInverse1DMode == null)
				cb_aDecodeGetInverse1DMode = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
			return cb_aDecodeGetInverse1DMode;
		}

		static int n_ADecodeGetInverse1DMode (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetInverse1DMode ();
		}

		[Register ("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
		public virtual unsafe int ADecodeGetInverse1DMode ()
		{
			// Follows the same virtual int dispatch; a managed override replaces the Java call
			// entirely unless it calls the base method.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetInverse1DMode.()I", this, null);
		}

		static Delegate GetADecodeGetLaserFocusEnableHandler ()
		{
			if (cb_aDecodeGetLaserFocusEnable == null)
				cb_aDecodeGetLaserFocusEnable = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLaserFocusEnable);
			return cb_aDecodeGetLaserFocusEnable;
		}

		static int n_ADecodeGetLaserFocusEnable (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetLaserFocusEnable ();
		}

		[Register ("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
		public virtual unsafe int ADecodeGetLaserFocusEnable ()
		{
			// Returns an int flag as is, with no conversion to bool.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetLaserFocusEnable.()I", this, null);
		}

		static Delegate GetADecodeGetLastErrorHandler ()
		{
			if (cb_aDecodeGetLastError == null)
				cb_aDecodeGetLastError = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLastError);
			return cb_aDecodeGetLastError;
		}

		static int n_ADecodeGetLastError (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetLastError ();
		}

		[Register ("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
		public virtual unsafe int ADecodeGetLastError ()
		{
			// Reports whatever int the Java method returns; nothing on the managed side records,
			// clears or caches an error value between calls.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetLastError.()I", this, null);
		}

		static Delegate GetADecodeGetLedEnableHandler ()
		{
			if (cb_aDecodeGetLedEnable == null)
				cb_aDecodeGetLedEnable = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
			return cb_aDecodeGetLedEnable;
		}

		static int n_ADecodeGetLedEnable (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetLedEnable ();
		}

		[Register ("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
		public virtual unsafe int ADecodeGetLedEnable ()
		{
			// Plain int pass-through; no state is kept between calls.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetLedEnable.()I", this, null);
		}

		static Delegate GetADecodeGetLinearSecurityLevelHandler ()
		{
			if (cb_aDecodeGetLinearSecurityLevel == null)
				cb_aDecodeGetLinearSecurityLevel = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
			return cb_aDecodeGetLinearSecurityLevel;
		}

		static int n_ADecodeGetLinearSecurityLevel (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetLinearSecurityLevel ();
		}

		[Register ("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
		public virtual unsafe int ADecodeGetLinearSecurityLevel ()
		{
			// Same virtual int dispatch; the value is not clamped or validated on the managed
			// side.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetLinearSecurityLevel.()I", this, null);
		}

		static Delegate GetADecodeGetModuleNameHandler ()
		{
			if (cb_aDecodeGetModuleName == null)
				cb_aDecodeGetModuleName = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleName);
			return cb_aDecodeGetModuleName;
		}

		static IntPtr n_ADecodeGetModuleName (IntPtr jnienv, IntPtr native__this)
		{
			// String path again; if an override returns a value, `NewString` creates the Java
			// string handed back as the result.
			return Android.Runtime.JNIEnv.NewString (GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetModuleName ());
		}

		[Register ("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
		public virtual unsafe string ADecodeGetModuleName ()
		{
			// The module name is read from Java on every call; no managed copy of the string is
			// cached.
			return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("aDecodeGetModuleName.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetADecodeGetModuleTypeHandler ()
		{
			if (cb_aDecodeGetModuleType == null)
				cb_aDecodeGetModuleType = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetModuleType);
			return cb_aDecodeGetModuleType;
		}

		static int n_ADecodeGetModuleType (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetModuleType ();
		}

		[Register ("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
		public virtual unsafe int ADecodeGetModuleType ()
		{
			// Int getter with the same `()I` dispatch.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetModuleType.()I", this, null);
		}

		static Delegate GetADecodeGetModuleVersionHandler ()
		{
			if (cb_aDecodeGetModuleVersion == null)
				cb_aDecodeGetModuleVersion = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
			return cb_aDecodeGetModuleVersion;
		}

		static IntPtr n_ADecodeGetModuleVersion (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the override's version string into a Java string for the callback's return.
			return Android.Runtime.JNIEnv.NewString (GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetModuleVersion ());
		}

		[Register ("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
		public virtual unsafe string ADecodeGetModuleVersion ()
		{
			// Fresh conversion on each call, releasing the local reference each time.
			return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("aDecodeGetModuleVersion.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetADecodeGetMultiScanNumberHandler ()
		{
			if (cb_aDecodeGetMultiScanNumber == null)
				cb_aDecodeGetMultiScanNumber = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultiScanNumber);
			return cb_aDecodeGetMultiScanNumber;
		}

		static int n_ADecodeGetMultiScanNumber (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetMultiScanNumber ();
		}

		[Register ("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
		public virtual unsafe int ADecodeGetMultiScanNumber ()
		{
			// Int count or setting as returned by Java, unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetMultiScanNumber.()I", this, null);
		}

		static Delegate GetADecodeGetMultiScanSeparatorHandler ()
		{
			// `_JniMarshal_PP_C` returns a char, matching the `()C` signature; Java's 16-bit char
			// maps directly to a C# `char`.
			if (cb_aDecodeGetMultiScanSeparator == null)
				cb_aDecodeGetMultiScanSeparator = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_ADecodeGetMultiScanSeparator);
			return cb_aDecodeGetMultiScanSeparator;
		}

		static char n_ADecodeGetMultiScanSeparator (IntPtr jnienv, IntPtr native__this)
		{
			// The override's `char` is returned to Java as is; both sides use a 16-bit UTF-16 code
			// unit, so no conversion is needed.
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetMultiScanSeparator ();
		}

		[Register ("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
		public virtual unsafe char ADecodeGetMultiScanSeparator ()
		{
			// `InvokeVirtualCharMethod` is the char-returning JNI call, chosen to match the `C`
			// return type in the id.
			return _members.InstanceMethods.InvokeVirtualCharMethod ("aDecodeGetMultiScanSeparator.()C", this, null);
		}

		[Obsolete]
		static Delegate GetADecodeGetMultipleConfirmHandler ()
		{
			// Obsolete handler cached like the rest; the delegate shape is the int one.
			if (cb_aDecodeGetMultipleConfirm == null)
				cb_aDecodeGetMultipleConfirm = Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
			return cb_aDecodeGetMultipleConfirm;
		}

		[Obsolete]
		static int n_ADecodeGetMultipleConfirm (IntPtr jnienv, IntPtr native__this)
		{
			return GetObject<ScanManager> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeGetMultipleConfirm ();
		}

		[Obsolete ("deprecated")]
		[Register ("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
		public virtual unsafe int ADecodeGetMultipleConfirm ()
		{
			// Last obsolete int getter; it calls into Java in the same way as the non-deprecated
			// ones.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("aDecodeGetMultipleConfirm.()I", this, null);
		}
	}
}
