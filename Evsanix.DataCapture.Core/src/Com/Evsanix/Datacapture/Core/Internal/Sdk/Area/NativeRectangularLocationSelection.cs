/*
 * Abstract binding for the Java rectangular location selection class. It declares no methods of
 * its own, just the class lookup and peer overrides the binding base class needs when wrapping
 * Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Area {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.area']/class[@name='NativeRectangularLocationSelection']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection", DoNotGenerateAcw=true)]
	public abstract class NativeRectangularLocationSelection : global::Java.Lang.Object {

		/// <summary>
		/// Looks up the Java class once per type by the JNI name given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/area/NativeRectangularLocationSelection", typeof (NativeRectangularLocationSelection));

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
		/// Protected, so only subclasses wrap an existing Java handle.
		/// </summary>
		protected NativeRectangularLocationSelection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
