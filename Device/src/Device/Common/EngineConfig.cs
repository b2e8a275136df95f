/*
 * Managed peer of the Java device.common.EngineConfig class. It declares no members beyond what
 * the binding runtime needs to link it to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='EngineConfig']"
	[global::Android.Runtime.Register ("device/common/EngineConfig", DoNotGenerateAcw=true)]
	public class EngineConfig : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/EngineConfig", typeof (EngineConfig));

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
		/// The runtime wraps an existing Java EngineConfig through this. There is no public
		/// constructor.
		/// </summary>
		protected EngineConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
