/*
 * Renders a SizeWithAspect as a JSON string by calling a static Java method. Instance reads the
 * Java INSTANCE field and wraps it on every access. ToJson is static and needs no instance. The
 * remaining members only tie this type to its Java class.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithAspectSerializer']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithAspectSerializer : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer Instance {
			get {
				// The static field is read anew on each access; the local reference from the read
				// is taken over by GetObject.
				const string __id = "INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer", typeof (SizeWithAspectSerializer));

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
		/// There is no public constructor, so managed code obtains this type only by wrapping a
		/// Java reference, such as the one Instance returns.
		/// </summary>
		internal SizeWithAspectSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect sizeWithAspect)
		{
			const string __id = "toJson.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches the Java method as null; what Java does with it is decided
			// there.
			__args [0] = new JniArgumentValue (sizeWithAspect == null ? IntPtr.Zero : ((global::Java.Lang.Object) sizeWithAspect).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Copies the returned Java string into a managed one and frees its local reference; a
			// Java null comes back as null.
			var __r = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the argument's Java reference valid until the static call has returned.
			GC.KeepAlive (sizeWithAspect);
			return __r;
		}

	}
}
