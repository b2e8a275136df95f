/*
 * Exposes the Java companion object of Camera to managed code. Each member converts any arguments
 * to JNI values, calls the matching companion method on this instance through the shared _members
 * table, and wraps the returned Java reference as a managed Camera. Camera's own static methods
 * reach Java methods of the same names and signatures through the Camera class itself rather than
 * through this object. Managed arguments are kept alive until each call returns, and the one
 * string argument becomes a Java string that is released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Core.Source {

	public sealed partial class Camera {
		[Register ("com/evsanix/datacapture/core/source/Camera$Companion", DoNotGenerateAcw=true)]
		internal sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Holds the Java class name and the managed type; every method lookup below is keyed
			/// on it, so the name must match the Java class exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/Camera$Companion", typeof (Companion));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType give the base Java.Lang.Object this class's own
			/// handle and type rather than a base type's.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Adopts an existing Java reference; transfer tells the base how to take ownership of
			/// that handle.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='Camera.Companion']/method[@name='getDefaultCamera' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.CameraSettings']]"
			[global::Android.Runtime.Register ("getDefaultCamera", "(Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
			public unsafe global::Evsanix.DataCapture.Core.Source.Camera GetDefaultCamera (global::Evsanix.DataCapture.Core.Source.CameraSettings settings)
			{
				// The id joins the Java method name and its JNI signature; if it does not match
				// the Java method, the lookup fails when the call runs, not at build time.
				const string __id = "getDefaultCamera.(Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null settings object is passed as a zero handle, which Java receives as
					// null.
					__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
					// Nonvirtual: the call targets the companion class's own method and does not
					// dispatch to any override.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the local reference returned by Java to the wrapper,
					// which then owns it.
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed wrapper reachable until the Java call has returned, so its
					// handle is not released in the middle of the call.
					global::System.GC.KeepAlive (settings);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='Camera.Companion']/method[@name='getDefaultCamera' and count(parameter)=0]"
			public unsafe global::Evsanix.DataCapture.Core.Source.Camera DefaultCamera
			{
				[global::Android.Runtime.Register ("getDefaultCamera", "()Lcom/evsanix/datacapture/core/source/Camera;", "")]
				get {
					const string __id = "getDefaultCamera.()Lcom/evsanix/datacapture/core/source/Camera;";
					try {
						// Passes null for the argument array because this Java method takes no
						// parameters.
						var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='Camera.Companion']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
			public unsafe global::Evsanix.DataCapture.Core.Source.Camera? FromJson (string? jsonData)
			{
				const string __id = "fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/Camera;";
				// Creates a Java string holding jsonData as a local reference; the finally block
				// deletes it whether the call returns or throws.
				IntPtr native_jsonData = JNIEnv.NewString (jsonData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_jsonData);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_jsonData);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='Camera.Companion']/method[@name='getCamera' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.CameraPosition']]"
			[global::Android.Runtime.Register ("getCamera", "(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
			public unsafe global::Evsanix.DataCapture.Core.Source.Camera? GetCamera (global::Evsanix.DataCapture.Core.Source.CameraPosition? position)
			{
				const string __id = "getCamera.(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// position is converted on its own, so a null position still reaches Java as
					// null.
					__args [0] = new JniArgumentValue (position == null ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (position);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='Camera.Companion']/method[@name='getCamera' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.core.source.CameraPosition'] and parameter[2][@type='com.evsanix.datacapture.core.source.CameraSettings']]"
			[global::Android.Runtime.Register ("getCamera", "(Lcom/evsanix/datacapture/core/source/CameraPosition;Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
			public unsafe global::Evsanix.DataCapture.Core.Source.Camera? GetCamera (global::Evsanix.DataCapture.Core.Source.CameraPosition? position, global::Evsanix.DataCapture.Core.Source.CameraSettings? settings)
			{
				const string __id = "getCamera.(Lcom/evsanix/datacapture/core/source/CameraPosition;Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;";
				try {
					// Two slots, filled in the order of the JNI signature: position first, then
					// settings.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (position == null ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
					// Each argument is converted separately, so either one may be null on its own.
					__args [1] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (position);
					global::System.GC.KeepAlive (settings);
				}
			}
		}
	}
}
