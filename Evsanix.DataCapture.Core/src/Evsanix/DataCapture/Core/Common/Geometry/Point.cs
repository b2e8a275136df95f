/*
 * Managed proxy for a Java point made of two float coordinates: constructing it creates the Java
 * object, and every member forwards to a Java method through the shared _members table. Nothing is
 * cached on the managed side. Each read of X or Y, and each call to Equals, GetHashCode or
 * ToString, crosses into Java and returns what the Java object reports.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Point", DoNotGenerateAcw=true)]
	public sealed class Point : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Point", typeof (Point));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(FF)V", "")]
		public unsafe Point (float x, float y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor stops here instead of creating a
			// second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(FF)V";

			// One slot per parameter of the (FF)V signature, in the same order: x first, then y.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// TransferLocalRef hands the local reference returned by StartCreateInstance to this
			// wrapper, which takes over releasing it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference, so Java's equals decides the
			// result. KeepAlive below keeps obj's handle valid until the call has returned.
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("getX", "()F", "")]
		internal unsafe float GetX ()
		{
			const string __id = "getX.()F";
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
		}

		[Register ("getY", "()F", "")]
		internal unsafe float GetY ()
		{
			const string __id = "getY.()F";
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
		}

		public float X {
			get {
				return GetX ();
			}
		}

		public float Y {
			get {
				return GetY ();
			}
		}

		[Register ("hashCode", "()I", "")]
		public sealed override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
