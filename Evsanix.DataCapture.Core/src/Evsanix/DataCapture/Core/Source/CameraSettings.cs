/*
 * Managed peer for a Java camera settings object. The public constructor creates a new Java
 * instance, and the properties and SetProperty read or write its state through JNI calls on that
 * instance. Getters return wrappers for Java enum values such as VideoResolution and
 * FocusGestureStrategy, and setters pass their handles back. Nothing is cached on the managed
 * side, so every get or set is a round trip to Java that reflects the Java object's current state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/CameraSettings", DoNotGenerateAcw=true)]
	public sealed class CameraSettings : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class and its resolved method IDs. Each __id string is a Java method name
		/// plus its JNI signature, and it is looked up here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/CameraSettings", typeof (CameraSettings));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Both threshold members report this bound Java class and its managed type, the pair
			// the runtime uses to tell this type apart from managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CameraSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/constructor[@name='CameraSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CameraSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If the runtime has already attached a Java object, the constructor returns instead
			// of creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The signature ()V selects the no-argument Java constructor, so no argument array is
			// passed.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds this wrapper to the new object and takes over its local reference before
			// construction finishes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe global::Evsanix.DataCapture.Core.Source.VideoResolution PreferredResolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/method[@name='getPreferredResolution' and count(parameter)=0]"
			[Register ("getPreferredResolution", "()Lcom/evsanix/datacapture/core/source/VideoResolution;", "")]
			get {
				const string __id = "getPreferredResolution.()Lcom/evsanix/datacapture/core/source/VideoResolution;";
				// A non-virtual call runs this class's own Java getter. The wrapper takes over the
				// returned reference, and a null result stays null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.VideoResolution> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/method[@name='setPreferredResolution' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.VideoResolution']]"
			[Register ("setPreferredResolution", "(Lcom/evsanix/datacapture/core/source/VideoResolution;)V", "")]
			set {
				const string __id = "setPreferredResolution.(Lcom/evsanix/datacapture/core/source/VideoResolution;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference; otherwise the enum value's
					// handle is sent.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value's wrapper alive until Java has read its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy FocusGestureStrategy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/method[@name='getFocusGestureStrategy' and count(parameter)=0]"
			[Register ("getFocusGestureStrategy", "()Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;", "")]
			get {
				const string __id = "getFocusGestureStrategy.()Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;";
				// Follows the same steps as PreferredResolution: a fresh JNI call on each read,
				// wrapped with ownership of the returned reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FocusGestureStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/method[@name='setFocusGestureStrategy' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.source.FocusGestureStrategy']]"
			[Register ("setFocusGestureStrategy", "(Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)V", "")]
			set {
				const string __id = "setFocusGestureStrategy.(Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null strategy is sent as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraSettings']/method[@name='setProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe void SetProperty (string name, global::Java.Lang.Object value)
		{
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
			// The name becomes a Java string local reference, which the finally block deletes
			// whether or not the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Two slots are filled in the order of the Java signature: name first, then value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// The value can be any Java object or null; its type is not checked on the managed
				// side.
				__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Runs after the call: the string reference is freed, and the value wrapper is
				// kept alive until this point.
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
