/*
 * Gives the Java radius location selection class an abstract managed type with no callable
 * members. It carries only the class handle and peer data the binding runtime uses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Area {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.area']/class[@name='NativeRadiusLocationSelection']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/area/NativeRadiusLocationSelection", DoNotGenerateAcw=true)]
	public abstract class NativeRadiusLocationSelection : global::Java.Lang.Object {

		/// <summary>
		/// Every member below reads its handle or type from this per-type lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/area/NativeRadiusLocationSelection", typeof (NativeRadiusLocationSelection));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the base class instead of an inherited one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only subclasses can wrap a handle.
		/// </summary>
		protected NativeRadiusLocationSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
