/*
 * Abstract binding of the Java no-viewfinder class. Beyond looking up the class and overriding the
 * peer properties the base class reads, it declares nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.viewfinder']/class[@name='NativeNoViewfinder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeNoViewfinder", DoNotGenerateAcw=true)]
	public abstract class NativeNoViewfinder : global::Java.Lang.Object {

		/// <summary>
		/// Per-type lookup of the Java class by JNI name, read by every property below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeNoViewfinder", typeof (NativeNoViewfinder));

		/// <summary>
		/// Internal and static so other bindings in this assembly can read the class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Protected constructor for subclasses.
		/// </summary>
		protected NativeNoViewfinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
