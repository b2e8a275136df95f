/*
 * Managed peer for a Java sound object. The only value that managed code can reach here is the one
 * that the static Java method behind DefaultSound returns. The Feedback constructor takes a value
 * of this type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Feedback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.feedback']/class[@name='Sound']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/feedback/Sound", DoNotGenerateAcw=true)]
	public sealed partial class Sound : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/feedback/Sound", typeof (Sound));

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

		internal Sound (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe global::Evsanix.DataCapture.Core.Common.Feedback.Sound DefaultSound {
			[Register ("defaultSound", "()Lcom/evsanix/datacapture/core/common/feedback/Sound;", "")]
			get {
				const string __id = "defaultSound.()Lcom/evsanix/datacapture/core/common/feedback/Sound;";
				// Each read of DefaultSound calls the static Java method again. The argument
				// pointer is null because the method takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The wrapper takes over the returned local reference; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Feedback.Sound> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
