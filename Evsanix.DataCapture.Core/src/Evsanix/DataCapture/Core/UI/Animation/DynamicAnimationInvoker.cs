/*
 * Wraps Java objects of the abstract DynamicAnimation class when no more specific managed type
 * matches, so the runtime has a concrete type to create from a raw handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", DoNotGenerateAcw=true)]
	internal class DynamicAnimationInvoker : global::Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", typeof (DynamicAnimationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Called with an existing Java reference; who owns that handle afterwards follows the
		/// transfer argument.
		/// </summary>
		public DynamicAnimationInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
