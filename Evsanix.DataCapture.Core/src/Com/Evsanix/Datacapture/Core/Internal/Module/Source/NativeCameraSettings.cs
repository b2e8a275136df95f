/*
 * Exposes a Java camera-settings object to managed code as a read-only peer. The constructor
 * builds the Java instance from fourteen values through JNI, and each property reads one value
 * back by calling the matching Java getter. Every call goes through the single static _members
 * table, which resolves methods from their string signatures and dispatches non-virtually, so the
 * Java class's own implementations always run. Object-typed results are wrapped into managed peers
 * that take over the returned local reference. equals, hashCode and toString are forwarded to Java
 * so that managed equality, hashing and text match the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {

	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is generated for this type; the
	/// attribute binds it to an existing Java class given by its JNI path.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeCameraSettings", DoNotGenerateAcw=true)]
	public sealed class NativeCameraSettings : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle cached in the shared member table; `new` hides the base
		/// class's member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so lookups use this
		/// Java class rather than the base's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this binding class as the boundary the runtime
		/// compares an instance's actual type against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor for a Java reference that already exists; transfer decides whether
		/// this peer takes ownership of that reference or leaves it with the caller.
		/// </summary>
		internal NativeCameraSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[Register (".ctor", "(Lcom/evsanix/datacapture/core/source/VideoResolution;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;IZFZLcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V", "")]
		public unsafe NativeCameraSettings (global::Evsanix.DataCapture.Core.Source.VideoResolution preferredResolution, float minFrameRate, float maxFrameRate, float zoomFactor, float zoomGestureZoomFactor, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings focus, int api, bool overwriteWithHighestResolution, float exposureTargetBias, bool colorCorrection, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve toneMappingCurve, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction noiseReductionMode, global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy regionControlStrategy, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue properties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached, for example by the runtime, so a second Java instance
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Must match the Register descriptor exactly, because the Java constructor is looked
			// up by this string.
			const string __id = "(Lcom/evsanix/datacapture/core/source/VideoResolution;FFFFLcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;IZFZLcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;)V";
			// One JNI argument slot per parameter, fourteen in descriptor order; stackalloc keeps
			// the buffer on the stack, so it is valid only during this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [14];
			// A null reference argument is passed as IntPtr.Zero, which Java receives as null; the
			// cast selects Java.Lang.Object's Handle.
			__args [0] = new JniArgumentValue (preferredResolution == null ? IntPtr.Zero : ((global::Java.Lang.Object) preferredResolution).Handle);
			__args [1] = new JniArgumentValue (minFrameRate);
			__args [2] = new JniArgumentValue (maxFrameRate);
			__args [3] = new JniArgumentValue (zoomFactor);
			__args [4] = new JniArgumentValue (zoomGestureZoomFactor);
			__args [5] = new JniArgumentValue (focus == null ? IntPtr.Zero : focus.Handle);
			// Passed as a plain JNI int; no range or enum check is made here.
			__args [6] = new JniArgumentValue (api);
			__args [7] = new JniArgumentValue (overwriteWithHighestResolution);
			__args [8] = new JniArgumentValue (exposureTargetBias);
			__args [9] = new JniArgumentValue (colorCorrection);
			__args [10] = new JniArgumentValue (toneMappingCurve == null ? IntPtr.Zero : ((global::Java.Lang.Object) toneMappingCurve).Handle);
			__args [11] = new JniArgumentValue (noiseReductionMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) noiseReductionMode).Handle);
			__args [12] = new JniArgumentValue (regionControlStrategy == null ? IntPtr.Zero : ((global::Java.Lang.Object) regionControlStrategy).Handle);
			__args [13] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
			// Creation is split: StartCreateInstance uses this object's runtime type, SetHandle
			// takes ownership of the returned local reference so the peer is registered, and only
			// then does FinishCreateInstance complete creation with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);

			// Keeps the managed wrappers reachable until after the JNI calls, so their Java
			// references are not released while the raw handles in __args are still in use; the
			// value-type arguments need no such call.
			GC.KeepAlive (preferredResolution);
			GC.KeepAlive (focus);
			GC.KeepAlive (toneMappingCurve);
			GC.KeepAlive (noiseReductionMode);
			GC.KeepAlive (regionControlStrategy);
			GC.KeepAlive (properties);
		}

		/// <summary>
		/// Static member table pairing the Java class with this managed type; it resolves and
		/// caches the JNI members that the constructor, every getter and every override here use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeCameraSettings", typeof (NativeCameraSettings));

		/// <summary>
		/// Calls getApi non-virtually and returns the Java int unchanged, without mapping it to any
		/// managed enum.
		/// </summary>
		public unsafe int Api {
			[Register ("getApi", "()I", "")]
			get {
				const string __id = "getApi.()I";

				try {
					// Getters take no arguments, so null is passed instead of an argument buffer.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool ColorCorrection {
			[Register ("getColorCorrection", "()Z", "")]
			get {
				const string __id = "getColorCorrection.()Z";

				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe float ExposureTargetBias {
			[Register ("getExposureTargetBias", "()F", "")]
			get {
				const string __id = "getExposureTargetBias.()F";

				try {
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// GetObject wraps the returned local reference with TransferLocalRef, so the wrapper owns
		/// and later releases it; a Java null comes back as null.
		/// </summary>
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings Focus {
			[Register ("getFocus", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;", "")]
			get {
				const string __id = "getFocus.()Lcom/evsanix/datacapture/core/internal/module/source/NativeFocusSettings;";

				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeFocusSettings> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read back exactly as Java stores it; nothing here checks that MinFrameRate is at most
		/// MaxFrameRate.
		/// </summary>
		public unsafe float MaxFrameRate {
			[Register ("getMaxFrameRate", "()F", "")]
			get {
				const string __id = "getMaxFrameRate.()F";

				try {
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe float MinFrameRate {
			[Register ("getMinFrameRate", "()F", "")]
			get {
				const string __id = "getMinFrameRate.()F";

				try {
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction NoiseReductionMode {
			[Register ("getNoiseReductionMode", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;", "")]
			get {
				const string __id = "getNoiseReductionMode.()Lcom/evsanix/datacapture/core/internal/module/source/NativeNoiseReduction;";

				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeNoiseReduction> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java boolean (Z) result, converted directly to a managed bool.
		/// </summary>
		public unsafe bool OverwriteWithHighestResolution {
			[Register ("getOverwriteWithHighestResolution", "()Z", "")]
			get {
				const string __id = "getOverwriteWithHighestResolution.()Z";

				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same wrapping pattern as Focus: the local reference returned by getPreferredResolution
		/// is handed to the managed peer.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Source.VideoResolution PreferredResolution {
			[Register ("getPreferredResolution", "()Lcom/evsanix/datacapture/core/source/VideoResolution;", "")]
			get {
				const string __id = "getPreferredResolution.()Lcom/evsanix/datacapture/core/source/VideoResolution;";

				try {
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.VideoResolution> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The returned NativeJsonValue is wrapped as a managed peer, with null passed through
		/// unchanged.
		/// </summary>
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue Properties {
			[Register ("getProperties", "()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;", "")]
			get {
				const string __id = "getProperties.()Lcom/evsanix/datacapture/core/internal/sdk/json/NativeJsonValue;";

				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Json.NativeJsonValue> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy RegionControlStrategy {
			[Register ("getRegionControlStrategy", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", "")]
			get {
				const string __id = "getRegionControlStrategy.()Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;";

				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve ToneMappingCurve {
			[Register ("getToneMappingCurve", "()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;", "")]
			get {
				const string __id = "getToneMappingCurve.()Lcom/evsanix/datacapture/core/internal/module/source/NativeTonemapCurve;";

				try {
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeTonemapCurve> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Float read from getZoomFactor with no scaling or clamping on the managed side.
		/// </summary>
		public unsafe float ZoomFactor {
			[Register ("getZoomFactor", "()F", "")]
			get {
				const string __id = "getZoomFactor.()F";

				try {
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe float ZoomGestureZoomFactor {
			[Register ("getZoomGestureZoomFactor", "()F", "")]
			get {
				const string __id = "getZoomGestureZoomFactor.()F";

				try {
					return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Forwards to Java equals, so two distinct managed peers compare equal whenever the Java
		/// class says their objects are equal.
		/// </summary>
		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj becomes Java null, and the result is whatever the Java equals returns
				// for null.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Placed in finally so obj stays alive until the call has returned or thrown.
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Taken from Java hashCode so that it stays consistent with the forwarded Equals.
		/// </summary>
		[Register ("hashCode", "()I", "")]
		public sealed override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";

			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";

			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the returned java.lang.String to a managed string and, with
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
