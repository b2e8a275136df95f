/*
 * Offers a static factory that builds a SizeWithUnit from two plain floats and a MeasureUnit by
 * calling a static Java method. The remaining members only bind the type to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithUnitUtilsKt']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitUtilsKt", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnitUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// Peer table for the Java class that owns the static SizeWithUnit method; the method
		/// lookup is cached here after its first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitUtilsKt", typeof (SizeWithUnitUtilsKt));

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
		/// There is no public constructor, and none is needed to call the static factory below.
		/// </summary>
		internal SizeWithUnitUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("SizeWithUnit", "(FFLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit SizeWithUnit (float width, float height, global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit unit)
		{
			// The signature takes two floats and a MeasureUnit and returns a SizeWithUnit. For
			// example, SizeWithUnit(0.5f, 0.25f, unit) passes 0.5 and 0.25 unchanged as Java
			// floats; how the unit is combined with them is decided by the Java method.
			const string __id = "SizeWithUnit.(FFLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// A null unit is passed as a Java null.
			__args [2] = new JniArgumentValue (unit == null ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned Java object, reusing a managed peer if one is already bound to
			// it, and takes over the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// unit stays reachable until the Java call has returned, so its Java reference cannot
			// be released during the call.
			GC.KeepAlive (unit);
			return __r;
		}

	}
}
