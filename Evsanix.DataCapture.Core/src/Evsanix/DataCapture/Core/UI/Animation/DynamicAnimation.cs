/*
 * Managed peer for an abstract Java animation class. Start asks the Java object to begin through a
 * virtual JNI call, so an override of start in a Java subclass is the one that runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='DynamicAnimation']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", DoNotGenerateAcw=true)]
	public abstract class DynamicAnimation : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/DynamicAnimation", typeof (DynamicAnimation));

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
		/// This constructor is protected, so wrappers exist only for derived types, each built
		/// around an existing Java reference.
		/// </summary>
		protected DynamicAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='DynamicAnimation']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "")]
		public virtual unsafe void Start ()
		{
			const string __id = "start.()V";
			// Uses virtual dispatch, unlike the non-virtual calls in the sealed classes, so Java
			// overrides take effect. The argument pointer is null because start takes no
			// parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
