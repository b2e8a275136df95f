/*
 * Gives the Java focus settings class a managed wrapper type with no callable members. It holds
 * only the class handle and peer data the binding runtime needs to wrap Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeFocusSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeFocusSettings", DoNotGenerateAcw=true)]
	public sealed class NativeFocusSettings : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class once per type from the JNI name in the string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeFocusSettings", typeof (NativeFocusSettings));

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
		/// Internal, so instances arise only from wrapping an existing Java handle.
		/// </summary>
		internal NativeFocusSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
