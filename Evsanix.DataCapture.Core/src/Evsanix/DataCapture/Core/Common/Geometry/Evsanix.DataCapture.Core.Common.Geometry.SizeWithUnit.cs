/*
 * Holds a width and a height, each a FloatWithUnit, in a Java object that managed code can build,
 * read and compare. The constructor passes both values to Java and adopts the created instance.
 * The Width and Height getters return managed wrappers around the Java values, and Java answers
 * equality, hashing and text. SizeWithUnitUtilsKt builds one from two floats and a MeasureUnit,
 * SizeWithUnitSerializer renders one as JSON, and SizeWithUnitAndAspect exposes one through
 * WidthAndHeight.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithUnit']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnit", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnit : global::Java.Lang.Object {
		/// <summary>
		/// One peer table per class: every member below resolves its Java method here by name and
		/// signature, and the lookup is cached after the first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnit", typeof (SizeWithUnit));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts a Java reference that already exists, for example one returned by
		/// SizeWithUnitAndAspect.WidthAndHeight or by the SizeWithUnitUtilsKt factory.
		/// </summary>
		internal SizeWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
		public unsafe SizeWithUnit (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit width, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit height)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when the base constructor has already bound a Java object, so a second
			// instance is never created for the same peer.
			if (Handle != IntPtr.Zero) 
				return;

			const string __id = "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null width or height is passed as a Java null; any rejection would come from the
			// Java constructor, not from this code.
			__args [0] = new JniArgumentValue (width == null ? IntPtr.Zero : ((global::Java.Lang.Object) width).Handle);
			__args [1] = new JniArgumentValue (height == null ? IntPtr.Zero : ((global::Java.Lang.Object) height).Handle);
			// SetHandle takes over the local reference from StartCreateInstance, and
			// FinishCreateInstance then completes construction on the adopted peer; the three
			// calls must keep this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Both arguments stay reachable until the Java object has been built. Without either
			// KeepAlive, the collector could release that argument's Java reference while the
			// constructor still uses it.
			GC.KeepAlive (width);
			GC.KeepAlive (height);
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Height {
			[Register ("getHeight", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				const string __id = "getHeight.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
				// Each read asks Java again. GetObject may return the same managed wrapper on
				// repeated reads when one is already bound to that Java object, and a Java null
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Width {
			[Register ("getWidth", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				const string __id = "getWidth.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Java equals of this exact class decides the result, so Equals compares the values as
			// Java does, not by managed reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("hashCode", "()I", "")]
		public sealed override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			// Defers to Java hashCode, which keeps it in step with Equals above.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// Java's text form is copied into a managed string, and its local reference is
			// released.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
