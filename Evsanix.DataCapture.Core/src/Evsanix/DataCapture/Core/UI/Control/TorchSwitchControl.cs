/*
 * Managed peer for the Java TorchSwitchControl class; callers can construct it from an Android
 * Context or wrap an existing Java instance. Construction works in two phases: StartCreateInstance
 * allocates the Java object, SetHandle binds it to this wrapper, and FinishCreateInstance runs the
 * Java constructor. SetImageResource forwards an int resource id to the Java setImageResource
 * method. Every Java call goes through the shared _members table, which is keyed to the Java class
 * name.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Evsanix.DataCapture.Core.UI.Control
{
    [Register ("com/evsanix/datacapture/core/ui/control/TorchSwitchControl",
               DoNotGenerateAcw = true)]
    public sealed class TorchSwitchControl : Java.Lang.Object, IControl
    {
        internal static IntPtr class_ref =>
            _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers =>
            _members;
        protected override IntPtr ThresholdClass =>
            _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType =>
            _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether this wrapper takes
        /// over the reference it is given.
        /// </summary>
        internal TorchSwitchControl(IntPtr javaReference,
                                    JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
        }

        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe TorchSwitchControl (Context context) :
            base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle at this point means the Java object is already bound, so creating
            // it again would produce a second, orphaned instance.
            if ((((Java.Lang.Object) this).Handle != IntPtr.Zero))
                return;

            Java.Interop.JniArgumentValue* args =
                stackalloc Java.Interop.JniArgumentValue [1];
            // A null context is passed to Java as a null reference rather than causing a failure
            // here.
            args [0] = new Java.Interop.JniArgumentValue ((context == null) ?
                                                          IntPtr.Zero :
                                                          ((Java.Lang.Object) context).Handle);
            var __r =
                _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V",
                                                              this.GetType (), args);
            // TransferLocalRef hands ownership of the new local reference to this wrapper, so it
            // is not freed separately.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V",
                                                           this, args);
            // Keeps the managed context reachable until the Java constructor has finished, so its
            // handle stays valid for the call.
            GC.KeepAlive (context);
        }

        [Register ("setImageResource", "(I)V", "")]
        public unsafe void SetImageResource (int resId)
        {
            Java.Interop.JniArgumentValue* __args =
                stackalloc Java.Interop.JniArgumentValue [1];
            __args [0] = new Java.Interop.JniArgumentValue (resId);
            // Nonvirtual dispatch is used because the class is sealed, so there is no managed
            // override to route to.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (
                "setImageResource.(I)V", 
                this,
                __args);
        }

        static readonly Java.Interop.JniPeerMembers _members =
            new XAPeerMembers ("com/evsanix/datacapture/core/ui/control/TorchSwitchControl",
                               typeof (TorchSwitchControl));
    }
}
