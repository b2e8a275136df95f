/*
 * Exposes the Java class to .NET only as a type. It has the class handle and peer plumbing but no
 * callable methods, and its sole constructor is the internal activation one, so .NET code cannot
 * create instances.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/RectWithUnitUtilsKt", DoNotGenerateAcw=true)]
	public sealed class RectWithUnitUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// This table maps the managed type to its Java class path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/RectWithUnitUtilsKt", typeof (RectWithUnitUtilsKt));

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
		internal RectWithUnitUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
