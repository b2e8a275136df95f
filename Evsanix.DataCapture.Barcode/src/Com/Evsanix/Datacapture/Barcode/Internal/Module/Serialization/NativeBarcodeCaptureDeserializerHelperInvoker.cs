/*
 * Lets managed code call an existing Java object of the abstract helper type: each abstract member
 * is forwarded, through JNI, to the Java method with the same name and signature. Every override
 * takes the same path. It turns managed arguments into JNI handles, with null becoming a zero
 * handle, and packs them into a stack-allocated argument array. It then invokes the Java method
 * through the shared _members table, and for factory methods wraps the returned local reference in
 * a managed peer. The only state shared across instances is the static _members table, which
 * resolves and caches method IDs. GC.KeepAlive calls after each invocation keep the managed
 * arguments reachable until the Java call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.UI;
using Com.Evsanix.Datacapture.Core.Internal.Module.Source;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Area;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.Json;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder;


namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-side wrapper class is produced for this type. It only
	/// wraps Java instances that already exist, which is why its single constructor takes a raw
	/// handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", DoNotGenerateAcw=true)]
	internal class NativeBarcodeCaptureDeserializerHelperInvoker : global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Serialization.NativeBarcodeCaptureDeserializerHelper {
		/// <summary>
		/// One table serves all instances. The first use of an __id string looks up its method ID,
		/// and later calls reuse it, so a name or signature that does not match the Java class
		/// fails only when that method is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/serialization/NativeBarcodeCaptureDeserializerHelper", typeof (NativeBarcodeCaptureDeserializerHelperInvoker));

		/// <summary>
		/// Returning the static table sends every InvokeAbstract call on this instance through the
		/// same class lookup.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the peer type recorded in _members, which is this invoker type, to the base
		/// class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference. The transfer value decides whether the wrapper takes
		/// over the given reference and releases it, or leaves it with the caller.
		/// </summary>
		public NativeBarcodeCaptureDeserializerHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V", "GetApplySettings_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Handler")]
		public override unsafe void ApplySettings (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p1)
		{
			// The key is the Java method name followed by its JNI signature. The trailing V marks
			// a void return, and the text must match the Java declaration exactly or the lookup
			// fails.
			const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;)V";
			// A null managed argument is sent as a zero handle, which Java receives as null.
			// Nothing on this side checks for null or throws.
			IntPtr native_p0 = p0 == null ? IntPtr.Zero : p0.Handle;
			// Stack allocation keeps the two-slot argument array off the heap. It lives only until
			// this method returns, which is enough because the Java call completes before then.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			// The handle is read through the Java.Lang.Object base, so any wrapper deriving from
			// it yields its underlying reference.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Dispatches virtually on the Java object, so the Java subclass's implementation of
			// the abstract method is the one that runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// The handles were read from these wrappers before the call. Without these calls, the
			// wrappers could become unreachable mid-call, and a collection could release Java
			// references that are still in use.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		[global::Android.Runtime.Register ("changeOverlayAddedToView", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V", "GetChangeOverlayAddedToView_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_module_ui_NativeDataCaptureView_ZHandler")]
		public override unsafe void ChangeOverlayAddedToView (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeDataCaptureView p1, bool p2)
		{
			// The signature ends in Z)V: the third argument is a Java boolean and the return type
			// is void.
			const string __id = "changeOverlayAddedToView.(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView;Z)V";
			IntPtr native_p0 = p0 == null ? IntPtr.Zero : p0.Handle;
			IntPtr native_p1 = p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			// The bool is passed by value as a jboolean. Unlike the two object arguments, it has
			// no handle and needs no KeepAlive.
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		[global::Android.Runtime.Register ("createLaserlineViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeLaserlineViewfinder;", "GetCreateLaserlineViewfinderHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeLaserlineViewfinder CreateLaserlineViewfinder ()
		{
			// The empty parentheses in the signature mean the method takes no arguments, so null
			// is passed below instead of an argument array.
			const string __id = "createLaserlineViewfinder.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeLaserlineViewfinder;";
			// The result arrives as a JNI local reference, which this method must take over or it
			// stays allocated in the current frame.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef makes GetObject take ownership of the local reference and delete it
			// once it has found or created the managed peer. A null Java result yields null here.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeLaserlineViewfinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createMode", "(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;", "GetCreateMode_Lcom_evsanix_datacapture_core_internal_sdk_capture_NativeDataCaptureContext_Handler")]
		public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture CreateMode (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Capture.NativeDataCaptureContext p0)
		{
			const string __id = "createMode.(Lcom/evsanix/datacapture/core/internal/sdk/capture/NativeDataCaptureContext;)Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;";
			// One slot, for the context argument.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The result is wrapped before the KeepAlive, so the context stays reachable until the
			// returned reference has been adopted.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		[global::Android.Runtime.Register ("createNoLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeNoLocationSelection;", "GetCreateNoLocationSelectionHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeNoLocationSelection CreateNoLocationSelection ()
		{
			const string __id = "createNoLocationSelection.()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeNoLocationSelection;";
			// Same factory path as CreateLaserlineViewfinder: no arguments, and the returned local
			// reference is adopted by GetObject.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeNoLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createNoViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeNoViewfinder;", "GetCreateNoViewfinderHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeNoViewfinder CreateNoViewfinder ()
		{
			const string __id = "createNoViewfinder.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeNoViewfinder;";
			// If the Java method returns null, GetObject receives a zero handle and this returns
			// null rather than throwing.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeNoViewfinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createOverlay", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;", "GetCreateOverlay_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Handler")]
		public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay CreateOverlay (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0)
		{
			const string __id = "createOverlay.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;)Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;";
			var __args = stackalloc JniArgumentValue [1];
			// Here p0's Handle is read directly without a cast, as for the capture argument in
			// ApplySettings and UpdateModeFromJson.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The overlay wrapper is built from the returned reference while p0 is still kept
			// alive by the call below.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __r;
		}

		[global::Android.Runtime.Register ("createRadiusLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRadiusLocationSelection;", "GetCreateRadiusLocationSelectionHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRadiusLocationSelection CreateRadiusLocationSelection ()
		{
			const string __id = "createRadiusLocationSelection.()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRadiusLocationSelection;";
			// Each call crosses into Java once. Whether it returns a new object or a shared one is
			// decided entirely by the Java implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRadiusLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;", "GetCreateRecommendedCameraSettingsHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings CreateRecommendedCameraSettings ()
		{
			const string __id = "createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/internal/module/source/NativeCameraSettings;";
			// The returned settings object belongs to the Java side. The managed wrapper only
			// holds a reference adopted from the local reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeCameraSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createRectangularLocationSelection", "()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection;", "GetCreateRectangularLocationSelectionHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRectangularLocationSelection CreateRectangularLocationSelection ()
		{
			const string __id = "createRectangularLocationSelection.()Lcom/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection;";
			// Uses the same lookup key pattern: name, a dot, then the JNI signature, with the
			// return class written in L...; form.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Area.NativeRectangularLocationSelection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createRectangularViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeRectangularViewfinder;", "GetCreateRectangularViewfinderHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeRectangularViewfinder CreateRectangularViewfinder ()
		{
			const string __id = "createRectangularViewfinder.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeRectangularViewfinder;";
			// GetObject is asked for NativeRectangularViewfinder. The returned Java object is
			// expected to be of that class or a subclass.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeRectangularViewfinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createSettings", "()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;", "GetCreateSettingsHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings CreateSettings ()
		{
			const string __id = "createSettings.()Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;";
			// The factory takes no input, so any defaults in the returned settings come from the
			// Java implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("createSpotlightViewfinder", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeSpotlightViewfinder;", "GetCreateSpotlightViewfinderHandler")]
		public override unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeSpotlightViewfinder CreateSpotlightViewfinder ()
		{
			const string __id = "createSpotlightViewfinder.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeSpotlightViewfinder;";
			// As with the other parameterless factories, no argument array and no KeepAlive are
			// needed, because nothing managed is handed to Java.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder.NativeSpotlightViewfinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("updateModeFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateModeFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCapture_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void UpdateModeFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCapture p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
		{
			const string __id = "updateModeFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCapture;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			// The capture handle is taken first, then the JSON value handle is added inline below.
			// Both follow the same null-to-zero rule.
			IntPtr native_p0 = p0 == null ? IntPtr.Zero : p0.Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Any interpretation of the JSON value happens on the Java side. If the Java method
			// throws, the JNI layer raises that failure as a managed exception here, and the
			// KeepAlive calls below are skipped.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		[global::Android.Runtime.Register ("updateOverlayFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateOverlayFromJson_Lcom_evsanix_datacapture_barcode_internal_module_ui_NativeBarcodeCaptureOverlay_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void UpdateOverlayFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.UI.NativeBarcodeCaptureOverlay p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
		{
			const string __id = "updateOverlayFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			// The overlay argument is converted the same way as in ChangeOverlayAddedToView. A
			// null overlay reaches Java as null.
			IntPtr native_p0 = p0 == null ? IntPtr.Zero : p0.Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Same void dispatch as UpdateModeFromJson, differing only in the first argument's
			// Java class in the signature.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

		[global::Android.Runtime.Register ("updateSettingsFromJson", "(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "GetUpdateSettingsFromJson_Lcom_evsanix_datacapture_barcode_internal_module_capture_NativeBarcodeCaptureSettings_Lcom_evsanix_datacapture_core_internal_sdk_json_NativeJsonValue_Handler")]
		public override unsafe void UpdateSettingsFromJson (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture.NativeBarcodeCaptureSettings p0, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue p1)
		{
			const string __id = "updateSettingsFromJson.(Lcom/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			// The settings argument goes first here, unlike ApplySettings, where the settings
			// object is the second argument.
			IntPtr native_p0 = p0 == null ? IntPtr.Zero : p0.Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The settings object is passed by reference, so any change the Java method makes is
			// visible through the same managed wrapper afterwards.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Same reachability guard as in the other two-argument methods: both wrappers must
			// outlive the JNI call that uses their handles.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
		}

	}
}
