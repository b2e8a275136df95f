/*
 * Exposes an abstract Java float-property type to managed code in both directions. Managed
 * subclasses override GetValue and SetValue, and Java calls to getValue and setValue reach them
 * through the n_ callbacks. Those callbacks turn raw JNI handles into managed objects before
 * forwarding. The string constructor creates the Java peer for a new managed instance, while
 * CreateFloatPropertyCompat has Java build one from an Android FloatProperty. The type parameter T
 * is erased, so the target object travels as Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class FloatPropertyCompat : global::Java.Lang.Object {

		// Shared per-class lookup for the Java class and its method IDs, keyed by strings of the
		// form name.signature; every call below goes through it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", typeof (FloatPropertyCompat));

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

		// Used when the runtime wraps an existing Java object; no Java constructor runs here.
		protected FloatPropertyCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FloatPropertyCompat (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side created the object first and the runtime is
			// binding this managed instance to it, so creating a second Java object must be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Converts name to a Java string held as a local reference, which the finally block
			// releases whether or not construction throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// a managed override called from that constructor finds this instance already
				// bound.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate cb_getValue_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_getValue_Ljava_lang_Object_ == null)
				cb_getValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetValue_Ljava_lang_Object_);
			return cb_getValue_Ljava_lang_Object_;
		}

		// Entry point for Java calls to getValue: both handles are borrowed from the JNI call
		// frame, hence DoNotTransfer, and the call is forwarded to the managed override.
		static float n_GetValue_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetValue (p0);
		}
#pragma warning restore 0169

		// The third Register argument names the handler method above that supplies the callback
		// for managed subclasses.
		[global::Android.Runtime.Register ("getValue", "(Ljava/lang/Object;)F", "GetGetValue_Ljava_lang_Object_Handler")]
		public abstract float GetValue (global::Java.Lang.Object p0);

		static Delegate cb_setValue_Ljava_lang_Object_F;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_lang_Object_FHandler ()
		{
			if (cb_setValue_Ljava_lang_Object_F == null)
				cb_setValue_Ljava_lang_Object_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetValue_Ljava_lang_Object_F);
			return cb_setValue_Ljava_lang_Object_F;
		}

		static void n_SetValue_Ljava_lang_Object_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetValue (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;F)V", "GetSetValue_Ljava_lang_Object_FHandler")]
		public abstract void SetValue (global::Java.Lang.Object p0, float p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='FloatPropertyCompat']/method[@name='createFloatPropertyCompat' and count(parameter)=1 and parameter[1][@type='android.util.FloatProperty']]"
		[global::Android.Runtime.Register ("createFloatPropertyCompat", "(Landroid/util/FloatProperty;)Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat CreateFloatPropertyCompat (global::Android.Util.FloatProperty property)
		{
			const string __id = "createFloatPropertyCompat.(Landroid/util/FloatProperty;)Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;";
			var __args = stackalloc JniArgumentValue [1];
			// A null property is sent as a null JNI reference; otherwise the wrapper's own handle
			// is reused, so no local reference needs deleting.
			__args [0] = new JniArgumentValue ((property == null) ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Takes ownership of the returned local reference; a null result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
