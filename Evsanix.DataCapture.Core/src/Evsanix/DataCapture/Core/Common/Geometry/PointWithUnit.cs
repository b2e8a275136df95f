/*
 * Managed proxy for a Java point whose two coordinates are FloatWithUnit objects rather than plain
 * floats. The constructor builds the Java object from the handles of both coordinates. X and Y
 * call getX and getY on each access and wrap the Java objects they return. Equality, hashing and
 * the text form all come from the Java side.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/PointWithUnit", DoNotGenerateAcw=true)]
	public sealed class PointWithUnit : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/PointWithUnit", typeof (PointWithUnit));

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

		internal PointWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
		public unsafe PointWithUnit (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? x, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the base constructor already attached a peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null coordinate becomes a null Java reference, and the Java constructor decides
			// whether to accept it.
			__args [0] = new JniArgumentValue (x == null ? IntPtr.Zero : ((global::Java.Lang.Object) x).Handle);
			__args [1] = new JniArgumentValue (y == null ? IntPtr.Zero : ((global::Java.Lang.Object) y).Handle);
			// StartCreateInstance runs the Java constructor that matches __id. SetHandle then
			// takes ownership of the returned local reference, and FinishCreateInstance completes
			// the creation begun here.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeping x and y reachable until this point stops the garbage collector from
			// finalizing them, and so releasing their handles, while Java still reads those
			// handles.
			GC.KeepAlive (x);
			GC.KeepAlive (y);
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Zero stands for a null argument, which Java's equals receives as null.
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("getX", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
		internal unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? GetX ()
		{
			const string __id = "getX.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the wrapper take over the local reference returned by getX. A
			// null Java result gives a null FloatWithUnit.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getY", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
		internal unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? GetY ()
		{
			const string __id = "getY.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? X {
			get {
				return GetX ();
			}
		}

		public global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit? Y {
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
			// The Java string is copied into a .NET string and its local reference is released.
			// The ! only silences the nullable warning and adds no runtime check.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
