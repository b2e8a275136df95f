/*
 * Exposes a Java object of the registered class to managed code, with six properties that each
 * read or write one Java field over JNI and a SetDefault method that calls the Java setDefault.
 * All field and method access goes through the static _members table, keyed by name and JNI
 * signature, and nothing is cached in managed memory. Creating the object with the public
 * constructor creates the Java instance, and the delegate members route Java calls to setDefault
 * back into a managed override when one exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams
{
    [Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Itf", DoNotGenerateAcw = true)]
    public class Itf : Java.Lang.Object
    {
        /// <summary>
        /// Per-type JNI member table for the Java class; the id strings in this class are looked up
        /// through it when first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Itf", typeof (Itf));

        /// <summary>
        /// Holds the callback delegate once it is built; null before that.
        /// </summary>
        static Delegate cb_setDefault;

        [Register ("decodeMatchCount")]
        public int DecodeMatchCount {
            get {
                const string __id = "decodeMatchCount.I";
                var __v = _members.InstanceFields.GetInt32Value (__id, this);
                return __v;
            }
            set {
                const string __id = "decodeMatchCount.I";
                // The value goes to Java unchanged, with no check on its range.
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("maxLength")]
        public int MaxLength {
            get {
                const string __id = "maxLength.I";
                var __v = _members.InstanceFields.GetInt32Value (__id, this);
                return __v;
            }
            set {
                const string __id = "maxLength.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("minLength")]
        public int MinLength {
            get {
                const string __id = "minLength.I";
                var __v = _members.InstanceFields.GetInt32Value (__id, this);
                return __v;
            }
            set {
                const string __id = "minLength.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("reportCheckDigit")]
        public bool ReportCheckDigit {
            get {
                // Z is the JNI type code for boolean, read with GetBooleanValue.
                const string __id = "reportCheckDigit.Z";
                var __v = _members.InstanceFields.GetBooleanValue (__id, this);
                return __v;
            }
            set {
                const string __id = "reportCheckDigit.Z";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("shortMargin")]
        public bool ShortMargin {
            get {
                const string __id = "shortMargin.Z";
                var __v = _members.InstanceFields.GetBooleanValue (__id, this);
                return __v;
            }
            set {
                const string __id = "shortMargin.Z";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("verifyCheckDigit")]
        public bool VerifyCheckDigit {
            get {
                const string __id = "verifyCheckDigit.Z";
                var __v = _members.InstanceFields.GetBooleanValue (__id, this);
                return __v;
            }
            set {
                const string __id = "verifyCheckDigit.Z";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        /// <summary>
        /// Exposes the raw JNI handle of the Java class inside this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Lets the base object compare the runtime type with this binding's type to decide whether
        /// a Java call must be non-virtual.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java reference already exists; transfer says who owns it afterwards.
        /// </summary>
        protected Itf (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe Itf () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // Skips creation when a Java object is already attached to this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // The new reference must be attached by SetHandle before FinishCreateInstance runs,
            // because that call works on this object's handle.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Creates the delegate once and reuses it on later calls.
        /// </summary>
        static Delegate GetSetDefaultHandler ()
        {
            if (cb_setDefault == null)
                cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
            return cb_setDefault;
        }

        static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of the incoming reference with the caller.
            var __this = Java.Lang.Object.GetObject<Itf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDefault ();
        }

        [Register ("setDefault", "()V", "GetSetDefaultHandler")]
        public virtual unsafe void SetDefault ()
        {
            const string __id = "setDefault.()V";
            // Runs the Java setDefault for this object; the values it sets are decided in Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }
    }
}
