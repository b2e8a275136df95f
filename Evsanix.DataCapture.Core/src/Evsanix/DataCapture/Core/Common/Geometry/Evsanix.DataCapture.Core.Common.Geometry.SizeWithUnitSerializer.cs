/*
 * Renders a SizeWithUnit as a JSON string through a static Java method. Instance fetches and wraps
 * the Java INSTANCE field on every access, but ToJson needs no instance. The remaining members
 * only tie this type to its Java class and handle its references.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithUnitSerializer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnitSerializer : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer Instance {
			get {
				// The static field is read each time rather than cached; GetObject takes over the
				// local reference that the read returns.
				const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer", typeof (SizeWithUnitSerializer));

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
		/// Managed code has no public constructor, so this wrapper is only built around a Java
		/// reference, such as the INSTANCE field.
		/// </summary>
		internal SizeWithUnitSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit sizeWithUnit)
		{
			const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null sizeWithUnit is sent to Java as a null reference, unchanged.
			__args [0] = new JniArgumentValue (sizeWithUnit == null ? IntPtr.Zero : ((global::Java.Lang.Object) sizeWithUnit).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Copies the JSON text into a managed string and releases the Java local reference; a
			// null result stays null.
			var __r = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Holds the argument until the static call has returned, so its Java reference remains
			// valid during serialization.
			GC.KeepAlive (sizeWithUnit);
			return __r;
		}

	}
}
