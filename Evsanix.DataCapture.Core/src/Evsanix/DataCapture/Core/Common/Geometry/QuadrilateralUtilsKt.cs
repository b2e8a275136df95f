/*
 * Makes the Java class known to .NET as a type only. Apart from the class handle and runtime
 * plumbing it has no callable members. Its only constructor is the internal activation one, so
 * .NET code can wrap an existing instance but not create one.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/QuadrilateralUtilsKt", DoNotGenerateAcw=true)]
	public sealed class QuadrilateralUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// This table ties the managed type to its Java class path. Nothing here invokes methods
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/QuadrilateralUtilsKt", typeof (QuadrilateralUtilsKt));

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
		/// This constructor is used only to wrap an existing Java object from its handle.
		/// </summary>
		internal QuadrilateralUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
