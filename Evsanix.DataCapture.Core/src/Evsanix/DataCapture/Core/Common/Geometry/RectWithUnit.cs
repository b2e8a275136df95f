/*
 * Wraps a Java rectangle whose origin and size carry units, built from a PointWithUnit and a
 * SizeWithUnit. The constructor passes both peers' handles to the Java constructor and binds the
 * new object. Origin, Size, Equals, GetHashCode and ToString each forward one JNI call. The values
 * live only on the Java object, so each read crosses JNI again.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/RectWithUnit", DoNotGenerateAcw=true)]
	public sealed class RectWithUnit : global::Java.Lang.Object {
		/// <summary>
		/// Lookups for the constructor and methods below resolve through this table by signature
		/// string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/RectWithUnit", typeof (RectWithUnit));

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
		/// This activation constructor wraps an existing Java object according to the transfer
		/// mode.
		/// </summary>
		internal RectWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", "")]
		public unsafe RectWithUnit (global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit point, global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit size) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java object already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The slot order, point then size, must match the constructor signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null point or size goes to Java as a null reference. How that is handled is up to
			// the Java constructor.
			__args [0] = new JniArgumentValue (point == null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
			__args [1] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
			// The new reference is bound with SetHandle before FinishCreateInstance runs against
			// this peer, so these three steps must keep their order.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", this, __args);
			// These calls keep both argument peers reachable until the Java constructor has used
			// their handles.
			global::System.GC.KeepAlive (point);
			global::System.GC.KeepAlive (size);
		}


		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit Origin {
			[Register ("getOrigin", "()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "")]
			get {
				const string __id = "getOrigin.()Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;";
				// The origin comes back as a PointWithUnit. This differs from Rect, whose origin
				// is a Point.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is wrapped and freed. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit Size {
			[Register ("getSize", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;", "")]
			get {
				const string __id = "getSize.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;";
				// The size is read from Java and wrapped as a SizeWithUnit on each access.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public override sealed unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null obj is passed to Java equals as a null reference.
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
			// The hash is computed by the Java hashCode method.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override sealed unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The result is converted to a managed string with its local reference freed. A Java
			// null gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
