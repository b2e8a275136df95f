/*
 * Lets Java code call into a .NET subclass of an abstract Java class. Each abstract method below
 * is registered with its Java name and JNI signature. A Java call arrives at a static n_ method,
 * which turns the raw JNI handles back into managed objects and forwards them to the override.
 * Each Java method also has a Delegate cache field and a Get...Handler method that builds the
 * delegate on first request. Object results go back to Java as local references, and a shared
 * _members object names the Java class for construction, class_ref and the threshold properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {
	/// <summary>
	/// Ties this type to the Java class at that path. DoNotGenerateAcw keeps the build from
	/// emitting a Java wrapper class for it, because the named Java class already exists on the
	/// Java side. Being abstract, the type is only usable through a subclass that overrides every
	/// method below.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureDeserializerHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate for Java's applySettings. It stays null until the runtime first asks
		/// for the handler, and later requests reuse the same object.
		/// </summary>
		static Delegate cb_applySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the Register
		/// attribute on ApplySettings, so renaming it without updating that string breaks the
		/// Java-to-.NET link.
		/// </summary>
		static Delegate GetApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler ()
		{
			// The null check makes creation lazy. Concurrent first requests may each build a
			// delegate, but every copy wraps the same static trampoline, so whichever is stored
			// behaves the same.
			if (cb_applySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ == null)
				cb_applySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_);
			return cb_applySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_;
		}

		/// <summary>
		/// Entry point for Java's applySettings. It receives raw JNI references and resolves each
		/// to its managed peer before calling the override. All three lookups use DoNotTransfer
		/// because these local references belong to the calling Java frame, and taking ownership
		/// would let the managed side release references Java still holds.
		/// </summary>
		static void n_ApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Only the receiver lookup passes jnienv. The trailing ! only silences nullable
			// warnings and adds no runtime check, so the override has to cope with whatever
			// GetObject returns for each argument.
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The override runs synchronously on the Java caller's thread, and anything it throws
			// passes through the wrapper built in the handler method.
			__this.ApplySettings (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache as the applySettings field, here for changeOverlayAddedToView; the
		/// trailing Z in its name is the JNI code for its boolean parameter.
		/// </summary>
		static Delegate cb_changeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z;
#pragma warning disable 0169
		static Delegate GetChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_ZHandler ()
		{
			if (cb_changeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z == null)
				cb_changeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_ChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z);
			return cb_changeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain bool and is passed on unchanged; only the two object
		/// handles need a peer lookup.
		/// </summary>
		static void n_ChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView p1 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.ChangeOverlayAddedToView (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createLaserlineViewfinder. The Java method takes no arguments, so
		/// the field name has no parameter suffix.
		/// </summary>
		static Delegate cb_createLaserlineViewfinder;
#pragma warning disable 0169
		static Delegate GetCreateLaserlineViewfinderHandler ()
		{
			if (cb_createLaserlineViewfinder == null)
				cb_createLaserlineViewfinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateLaserlineViewfinder);
			return cb_createLaserlineViewfinder;
		}

		/// <summary>
		/// Calls the parameterless override and hands its result back as an IntPtr, because JNI
		/// expects a reference rather than a managed object.
		/// </summary>
		static IntPtr n_CreateLaserlineViewfinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed peer into a fresh local JNI reference, which
			// becomes the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CreateLaserlineViewfinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createMode, which takes one object argument and returns one
		/// object.
		/// </summary>
		static Delegate cb_createMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
#pragma warning disable 0169
		static Delegate GetCreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler ()
		{
			if (cb_createMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ == null)
				cb_createMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_);
			return cb_createMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_;
		}

		/// <summary>
		/// Resolves the one incoming context handle to its peer, passes it to CreateMode, and
		/// returns the created mode as a local reference. Any change to either signature has to be
		/// mirrored in the Register attribute string on CreateMode.
		/// </summary>
		static IntPtr n_CreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateMode (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createNoLocationSelection, which follows the same parameterless
		/// pattern as the laserline viewfinder.
		/// </summary>
		static Delegate cb_createNoLocationSelection;
#pragma warning disable 0169
		static Delegate GetCreateNoLocationSelectionHandler ()
		{
			if (cb_createNoLocationSelection == null)
				cb_createNoLocationSelection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateNoLocationSelection);
			return cb_createNoLocationSelection;
		}

		static IntPtr n_CreateNoLocationSelection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with the other factories, the result is converted to a local reference here
			// rather than in the override.
			return JNIEnv.ToLocalJniHandle (__this.CreateNoLocationSelection ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createNoViewfinder, one of the four viewfinder factories, each
		/// with its own cache field.
		/// </summary>
		static Delegate cb_createNoViewfinder;
#pragma warning disable 0169
		static Delegate GetCreateNoViewfinderHandler ()
		{
			if (cb_createNoViewfinder == null)
				cb_createNoViewfinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateNoViewfinder);
			return cb_createNoViewfinder;
		}

		static IntPtr n_CreateNoViewfinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateNoViewfinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createOverlay, which has the same shape as createMode: one object
		/// in, one object out.
		/// </summary>
		static Delegate cb_createOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_;
#pragma warning disable 0169
		static Delegate GetCreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Handler ()
		{
			if (cb_createOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_ == null)
				cb_createOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_);
			return cb_createOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_;
		}

		/// <summary>
		/// The capture-mode peer passed here is whatever Java supplies; nothing in this method
		/// checks that it came from CreateMode.
		/// </summary>
		static IntPtr n_CreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateOverlay (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createRadiusLocationSelection, one of the three
		/// location-selection factories dispatched independently.
		/// </summary>
		static Delegate cb_createRadiusLocationSelection;
#pragma warning disable 0169
		static Delegate GetCreateRadiusLocationSelectionHandler ()
		{
			if (cb_createRadiusLocationSelection == null)
				cb_createRadiusLocationSelection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateRadiusLocationSelection);
			return cb_createRadiusLocationSelection;
		}

		static IntPtr n_CreateRadiusLocationSelection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateRadiusLocationSelection ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createRecommendedCameraSettings, a parameterless factory like the
		/// others.
		/// </summary>
		static Delegate cb_createRecommendedCameraSettings;
#pragma warning disable 0169
		static Delegate GetCreateRecommendedCameraSettingsHandler ()
		{
			if (cb_createRecommendedCameraSettings == null)
				cb_createRecommendedCameraSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateRecommendedCameraSettings);
			return cb_createRecommendedCameraSettings;
		}

		/// <summary>
		/// Returns the camera settings built by the override as a local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_CreateRecommendedCameraSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateRecommendedCameraSettings ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createRectangularLocationSelection; its name differs from the
		/// rectangular viewfinder cache only in the middle word, so the two are easy to confuse.
		/// </summary>
		static Delegate cb_createRectangularLocationSelection;
#pragma warning disable 0169
		static Delegate GetCreateRectangularLocationSelectionHandler ()
		{
			if (cb_createRectangularLocationSelection == null)
				cb_createRectangularLocationSelection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateRectangularLocationSelection);
			return cb_createRectangularLocationSelection;
		}

		static IntPtr n_CreateRectangularLocationSelection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateRectangularLocationSelection ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createRectangularViewfinder.
		/// </summary>
		static Delegate cb_createRectangularViewfinder;
#pragma warning disable 0169
		static Delegate GetCreateRectangularViewfinderHandler ()
		{
			if (cb_createRectangularViewfinder == null)
				cb_createRectangularViewfinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateRectangularViewfinder);
			return cb_createRectangularViewfinder;
		}

		static IntPtr n_CreateRectangularViewfinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateRectangularViewfinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createSettings.
		/// </summary>
		static Delegate cb_createSettings;
#pragma warning disable 0169
		static Delegate GetCreateSettingsHandler ()
		{
			if (cb_createSettings == null)
				cb_createSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateSettings);
			return cb_createSettings;
		}

		/// <summary>
		/// The settings object returned here has the same type that ApplySettings and
		/// UpdateSettingsFromJson accept.
		/// </summary>
		static IntPtr n_CreateSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateSettings ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for createSpotlightViewfinder, the last of the four viewfinder
		/// factories.
		/// </summary>
		static Delegate cb_createSpotlightViewfinder;
#pragma warning disable 0169
		static Delegate GetCreateSpotlightViewfinderHandler ()
		{
			if (cb_createSpotlightViewfinder == null)
				cb_createSpotlightViewfinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateSpotlightViewfinder);
			return cb_createSpotlightViewfinder;
		}

		static IntPtr n_CreateSpotlightViewfinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateSpotlightViewfinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for updateModeFromJson, which takes a capture mode and a JSON value
		/// and returns nothing.
		/// </summary>
		static Delegate cb_updateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
#pragma warning disable 0169
		static Delegate GetUpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler ()
		{
			if (cb_updateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ == null)
				cb_updateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_);
			return cb_updateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
		}

		/// <summary>
		/// Resolves the mode and JSON handles to their peers and forwards both. Nothing is returned
		/// to Java, so there is no ToLocalJniHandle step.
		/// </summary>
		static void n_UpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateModeFromJson (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for updateOverlayFromJson, which has the same shape as
		/// updateModeFromJson but targets the overlay.
		/// </summary>
		static Delegate cb_updateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
#pragma warning disable 0169
		static Delegate GetUpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler ()
		{
			if (cb_updateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ == null)
				cb_updateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_);
			return cb_updateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
		}

		/// <summary>
		/// Resolves the overlay and JSON peers without taking ownership and passes them to
		/// UpdateOverlayFromJson.
		/// </summary>
		static void n_UpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateOverlayFromJson (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the delegate for updateSettingsFromJson, which applies a JSON value to a settings
		/// object.
		/// </summary>
		static Delegate cb_updateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
#pragma warning disable 0169
		static Delegate GetUpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler ()
		{
			if (cb_updateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ == null)
				cb_updateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_);
			return cb_updateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_;
		}

		/// <summary>
		/// Resolves the settings and JSON peers and forwards them. The settings type matches what
		/// CreateSettings returns and ApplySettings accepts.
		/// </summary>
		static void n_UpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1 = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateSettingsFromJson (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Built once, when the type initializes. Its Java class path names the same Java class as
		/// the Register attribute on the class, so the two strings must stay identical.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", typeof (NativeBarcodeCaptureDeserializerHelper));
		/// <summary>
		/// new hides the inherited class_ref, so this yields the jclass handle for this Java class
		/// rather than a base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Object uses this to reach the Java class's constructors and methods;
		/// overriding it makes those lookups resolve against this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base object tell an instance of exactly this
		/// type from a subclass, which decides how Java method calls on it are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether the
		/// wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected NativeBarcodeCaptureDeserializerHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Starts with no Java instance. If the base constructor already attached one, the early
		/// return avoids creating a second Java object.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeBarcodeCaptureDeserializerHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than this class, so a managed subclass gets an instance
			// of its own Java counterpart. SetHandle with TransferLocalRef takes over the new
			// local reference, and FinishCreateInstance completes construction with the ()V
			// signature only after the handle is attached.
			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Reached from Java through n_ApplySettings. The JNI signature string must match the Java
		/// method exactly, or the override is never called.
		/// </summary>
		[global::Android.Runtime.Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V", "GetApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler")]
		public abstract void ApplySettings (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture? p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings? p1);

		/// <summary>
		/// The signature ends in Z)V, matching the bool parameter p2 and the void result.
		/// </summary>
		[global::Android.Runtime.Register ("changeOverlayAddedToView", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V", "GetChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_ZHandler")]
		public abstract void ChangeOverlayAddedToView (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay? p0, global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView? p1, bool p2);

		/// <summary>
		/// Whatever the override returns is what Java receives from createLaserlineViewfinder, sent
		/// back as a local reference by n_CreateLaserlineViewfinder.
		/// </summary>
		[global::Android.Runtime.Register ("createLaserlineViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeLaserlineViewfinder;", "GetCreateLaserlineViewfinderHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeLaserlineViewfinder? CreateLaserlineViewfinder ();

		/// <summary>
		/// Receives the context Java passes in and returns the capture mode. This
		/// NativeBarcodeCapture type is also the first parameter of ApplySettings, CreateOverlay
		/// and UpdateModeFromJson.
		/// </summary>
		[global::Android.Runtime.Register ("createMode", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;", "GetCreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture? CreateMode (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext? p0);

		/// <summary>
		/// Like the other parameterless create methods, it gets no input from Java, so any
		/// configuration of the result comes from the override itself.
		/// </summary>
		[global::Android.Runtime.Register ("createNoLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeNoLocationSelection;", "GetCreateNoLocationSelectionHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeNoLocationSelection? CreateNoLocationSelection ();

		[global::Android.Runtime.Register ("createNoViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeNoViewfinder;", "GetCreateNoViewfinderHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeNoViewfinder? CreateNoViewfinder ();

		/// <summary>
		/// Takes the capture mode and returns the overlay that ChangeOverlayAddedToView and
		/// UpdateOverlayFromJson later receive.
		/// </summary>
		[global::Android.Runtime.Register ("createOverlay", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;", "GetCreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Handler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay? CreateOverlay (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture? p0);

		[global::Android.Runtime.Register ("createRadiusLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRadiusLocationSelection;", "GetCreateRadiusLocationSelectionHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRadiusLocationSelection? CreateRadiusLocationSelection ();

		/// <summary>
		/// Its JNI return type comes from the core source package, unlike the barcode-package
		/// return types of CreateMode, CreateOverlay and CreateSettings.
		/// </summary>
		[global::Android.Runtime.Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;", "GetCreateRecommendedCameraSettingsHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings? CreateRecommendedCameraSettings ();

		[global::Android.Runtime.Register ("createRectangularLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection;", "GetCreateRectangularLocationSelectionHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRectangularLocationSelection? CreateRectangularLocationSelection ();

		[global::Android.Runtime.Register ("createRectangularViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeRectangularViewfinder;", "GetCreateRectangularViewfinderHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeRectangularViewfinder? CreateRectangularViewfinder ();

		[global::Android.Runtime.Register ("createSettings", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;", "GetCreateSettingsHandler")]
		public abstract global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings? CreateSettings ();

		[global::Android.Runtime.Register ("createSpotlightViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeSpotlightViewfinder;", "GetCreateSpotlightViewfinderHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeSpotlightViewfinder? CreateSpotlightViewfinder ();

		/// <summary>
		/// Both arguments arrive through n_UpdateModeFromJson with DoNotTransfer, so the references
		/// behind them stay owned by the Java caller.
		/// </summary>
		[global::Android.Runtime.Register ("updateModeFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public abstract void UpdateModeFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture? p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue? p1);

		/// <summary>
		/// Mirrors UpdateModeFromJson, but its first parameter is the overlay type rather than the
		/// capture mode.
		/// </summary>
		[global::Android.Runtime.Register ("updateOverlayFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public abstract void UpdateOverlayFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay? p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue? p1);

		/// <summary>
		/// Receives a settings object and a JSON value; its signature string must stay in step with
		/// n_UpdateSettingsFromJson's parameter order.
		/// </summary>
		[global::Android.Runtime.Register ("updateSettingsFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public abstract void UpdateSettingsFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings? p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue? p1);

	}
}
