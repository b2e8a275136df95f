/*
 * Wraps a Java four-corner shape object. The public constructor passes four Point peers, in the
 * order top-left, top-right, bottom-right, bottom-left, to the Java constructor and takes
 * ownership of the new object's reference. The corner getters, Equals, GetHashCode and ToString
 * each forward one call to the Java object and wrap or convert what comes back. No data is stored
 * on the .NET side beyond the Java handle, so every read is a JNI call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Quadrilateral", DoNotGenerateAcw=true)]
	public sealed class Quadrilateral : global::Java.Lang.Object {
		/// <summary>
		/// This table resolves the Java constructor and methods by their signature strings at run
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Quadrilateral", typeof (Quadrilateral));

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
		/// This activation constructor wraps a Java object that already exists, taking the
		/// reference according to the transfer mode.
		/// </summary>
		internal Quadrilateral (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;)V", "")]
		public unsafe Quadrilateral (global::Evsanix.DataCapture.Core.Common.Geometry.Point topLeft, global::Evsanix.DataCapture.Core.Common.Geometry.Point topRight, global::Evsanix.DataCapture.Core.Common.Geometry.Point bottomRight, global::Evsanix.DataCapture.Core.Common.Geometry.Point bottomLeft) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so
			// construction stops here instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// There are four slots, and their order must match the four Point parameters in the
			// constructor signature below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null corner is passed as a Java null reference. How that is handled is up to the
			// Java constructor.
			__args [0] = new JniArgumentValue (topLeft == null ? IntPtr.Zero : ((global::Java.Lang.Object) topLeft).Handle);
			__args [1] = new JniArgumentValue (topRight == null ? IntPtr.Zero : ((global::Java.Lang.Object) topRight).Handle);
			__args [2] = new JniArgumentValue (bottomRight == null ? IntPtr.Zero : ((global::Java.Lang.Object) bottomRight).Handle);
			__args [3] = new JniArgumentValue (bottomLeft == null ? IntPtr.Zero : ((global::Java.Lang.Object) bottomLeft).Handle);
			// Creation is split in two so that SetHandle can bind the new reference to this peer
			// before FinishCreateInstance runs against it. Reordering these three calls would
			// leave the finish step with a peer that has no handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;Lcom/evsanix/datacapture/core/common/geometry/Point;)V", this, __args);
			// These KeepAlive calls keep the corner peers reachable until after the JNI calls that
			// used their raw handles. Without them, a collection could finalize a peer and release
			// its handle while Java was still reading it.
			global::System.GC.KeepAlive (topLeft);
			global::System.GC.KeepAlive (topRight);
			global::System.GC.KeepAlive (bottomRight);
			global::System.GC.KeepAlive (bottomLeft);
		}


		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point BottomLeft {
			[Register ("getBottomLeft", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				const string __id = "getBottomLeft.()Lcom/evsanix/datacapture/core/common/geometry/Point;";
				// A nonvirtual call invokes this Java class's own getter directly. The class is
				// sealed, so there is no override to bypass. The argument array is null because
				// the getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Each read wraps a new local reference, and GetObject frees it. A null result
				// from Java yields null here.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point BottomRight {
			[Register ("getBottomRight", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				const string __id = "getBottomRight.()Lcom/evsanix/datacapture/core/common/geometry/Point;";
				// This follows the same pattern as BottomLeft, using the bottom-right getter.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point TopLeft {
			[Register ("getTopLeft", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				const string __id = "getTopLeft.()Lcom/evsanix/datacapture/core/common/geometry/Point;";
				// This follows the same pattern as BottomLeft, using the top-left getter.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Point TopRight {
			[Register ("getTopRight", "()Lcom/evsanix/datacapture/core/common/geometry/Point;", "")]
			get {
				const string __id = "getTopRight.()Lcom/evsanix/datacapture/core/common/geometry/Point;";
				// This follows the same pattern as BottomLeft, using the top-right getter.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public override sealed unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument becomes a Java null reference, and the Java equals method decides
			// the result.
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
			// The hash comes from the Java hashCode method, so it is whatever the Java object
			// reports, not a .NET reference hash.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override sealed unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetString converts the Java string to a managed string and frees the local
			// reference. A null handle yields null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
