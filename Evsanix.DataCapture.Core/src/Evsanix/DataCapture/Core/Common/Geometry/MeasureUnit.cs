/*
 * Makes a Java enum with three constants (Dip, Fraction, Pixel) usable from .NET through JNI. Each
 * constant property reads the matching Java static field on every access and wraps the returned
 * reference as a managed peer. ValueOf and Values call the enum's static Java lookup methods.
 * Every Java access goes through the shared _members table, which the static initializer sets up
 * before any of these members can run.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/MeasureUnit", DoNotGenerateAcw=true)]
	public sealed class MeasureUnit : global::Java.Lang.Enum {
		[Register ("DIP")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit Dip {
			get {
				// The string is the Java field name and its type signature, joined by a dot.
				// TransferLocalRef gives the local reference to GetObject, which releases it once
				// the peer is built, so each read leaves no reference behind.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (_members.StaticFields.GetObjectValue ("DIP.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;").Handle,
				                                                                                                          JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FRACTION")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit Fraction {
			get {
				// Reads the FRACTION static field the same way, as a fresh JNI read on every
				// access.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (_members.StaticFields.GetObjectValue ("FRACTION.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;").Handle,
				                                                                                                          JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PIXEL")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit Pixel {
			get {
				// Reads the PIXEL static field the same way, as a fresh JNI read on every access.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (_members.StaticFields.GetObjectValue ("PIXEL.Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;").Handle,
				                                                                                                          JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class by its JNI path. All field and method lookups
		/// below are resolved at run time by their name-and-signature strings, so a mistyped string
		/// fails only when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/MeasureUnit", typeof (MeasureUnit));

		internal static IntPtr class_ref {
			get {
				// This is the raw jclass handle of the Java enum, taken from the member table.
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
		/// This activation constructor wraps an existing Java object. It is internal, so .NET code
		/// gets enum values only from the properties, ValueOf or Values, never by constructing
		/// them.
		/// </summary>
		internal MeasureUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit ValueOf (string name)
		{
			// NewString creates a Java local reference that nothing else frees. The finally block
			// deletes it even if valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// There is one argument slot, matching the single String parameter in the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", __args);
				// The returned local reference is handed to GetObject, which wraps it as a
				// MeasureUnit and frees the reference.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit[] Values ()
		{
			// The Java values() call returns an array reference. GetArray converts its elements
			// into a managed MeasureUnit array, and TransferLocalRef frees the Java array
			// reference afterwards.
			return (global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit));
		}
	}
}
