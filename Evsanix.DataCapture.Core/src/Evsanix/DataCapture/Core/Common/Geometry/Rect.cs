/*
 * Wraps a Java rectangle built from a Point origin and a Size2 size. The public constructor hands
 * both peers' JNI handles to the Java constructor and binds the new object to this peer. Origin,
 * Size, Equals, GetHashCode and ToString each make one JNI call and wrap or convert the result. No
 * state is kept on the .NET side beyond the handle, so repeated reads repeat the JNI call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Rect", DoNotGenerateAcw=true)]
	public sealed class Rect : global::Java.Lang.Object {
		/// <summary>
		/// Constructor and method lookups below resolve through this table by signature string at
		/// run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Rect", typeof (Rect));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This activation constructor wraps an existing Java object using the given ownership
		/// mode.
		/// </summary>
		internal Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Size2;)V", "")]
		public unsafe Rect (global::Evsanix.DataCapture.Core.Common.Geometry.Point origin, global::Evsanix.DataCapture.Core.Common.Geometry.Size2 size) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this peer, construction stops rather than
			// creating another.
			if (Handle != IntPtr.Zero)
				return;

			// There are two slots, ordered as origin then size to match the constructor signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null origin or size becomes a Java null reference. How that is handled is up to
			// the Java constructor.
			__args [0] = new JniArgumentValue (origin == null ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
			__args [1] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
			// The handle must be set by SetHandle between StartCreateInstance and
			// FinishCreateInstance, because the finish step works on this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Size2;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Size2;)V", this, __args);
			// These calls keep origin and size reachable until the Java constructor has finished
			// with their raw handles.
			global::System.GC.KeepAlive (origin);
			global::System.GC.KeepAlive (size);
		}


		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point Origin {
			[Register ("getOrigin", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				const string __id = "getOrigin.()Lcom/evsanix/datacapture/core/common/geometry/Point;";
				// This nonvirtual call reaches the class's own getOrigin. The class is sealed, so
				// nothing overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned reference and frees it. A null result gives null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Size2 Size {
			[Register ("getSize", "()Lcom/evsanix/datacapture/core/common/geometry/Size2;", "")]
			get {
				const string __id = "getSize.()Lcom/evsanix/datacapture/core/common/geometry/Size2;";
				// This works like Origin, but returns a Size2 wrapper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Size2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public override sealed unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null obj is passed to Java equals as a Java null reference.
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			// KeepAlive holds obj until the JNI call that used its handle has returned.
			global::System.GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("hashCode", "()I", "")]
		public override sealed unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			// The hash is taken from the Java hashCode method.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override sealed unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The Java string is converted to managed form and its local reference freed. A null
			// result gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
