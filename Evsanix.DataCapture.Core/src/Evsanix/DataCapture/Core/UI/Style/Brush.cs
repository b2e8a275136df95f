/*
 * Managed wrapper for the Java Brush class with no members of its own. It holds only the JNI
 * plumbing that binds it to that class through one shared JniPeerMembers table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Style {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.style']/class[@name='Brush']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/style/Brush", DoNotGenerateAcw=true)]
	public class Brush : global::Java.Lang.Object {

		/// <summary>
		/// Keyed by the Java class name, which must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/style/Brush", typeof (Brush));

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
		/// Protected, so subclasses can wrap an existing Java handle; transfer decides who owns the
		/// reference.
		/// </summary>
		protected Brush (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
