/*
 * Exposes the Java class to .NET as a type only. It has the class handle and peer plumbing but no
 * callable methods, and only the internal activation constructor, so instances can be wrapped but
 * not created from .NET.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/RectUtilsKt", DoNotGenerateAcw=true)]
	public sealed class RectUtilsKt : global::Java.Lang.Object {
		/// <summary>
		/// This table links the managed type to its Java class path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/RectUtilsKt", typeof (RectUtilsKt));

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
		internal RectUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
