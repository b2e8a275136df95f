/*
 * Wraps a Java object of the class registered below so managed code can read and write its six
 * fields and call its setDefault method through JNI. Each property getter or setter finds its Java
 * field by name plus type signature through the shared static _members table and moves the value
 * directly, so no value is kept on the managed side. The public constructor creates the Java
 * instance; the callback members let Java calls to setDefault reach an override in a managed
 * subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams
{
    [Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5", DoNotGenerateAcw = true)]
    public class Industrial2Of5 : Java.Lang.Object
    {
        /// <summary>
        /// One lookup table per type for the Java class; every id string below is resolved through
        /// it by name at runtime, so each must match the Java member name and signature exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5", typeof (Industrial2Of5));

        /// <summary>
        /// Cached callback delegate; stays null until GetSetDefaultHandler first runs.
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
                // No range check happens here; any int is written into the Java field as is.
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
                // Z is the JNI signature of a Java boolean field.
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
        /// Raw JNI class handle of the Java type, available to other binding code in this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base object which Java class and managed type
        /// this binding stands for, which it uses to choose virtual or non-virtual Java calls when
        /// a managed subclass is involved.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists instead of creating one; transfer states
        /// whether this wrapper takes ownership of that reference.
        /// </summary>
        protected Industrial2Of5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe Industrial2Of5 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle means the Java object already exists, so a second Java instance
            // must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance returns a reference to a new Java object for the runtime type,
            // SetHandle makes this wrapper own it, and FinishCreateInstance completes construction
            // against that handle, so the three calls must stay in this order.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Lazily builds the marshaling delegate named in SetDefault's Register attribute, which
        /// the runtime asks for when a managed subclass overrides SetDefault.
        /// </summary>
        static Delegate GetSetDefaultHandler ()
        {
            if (cb_setDefault == null)
                cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
            return cb_setDefault;
        }

        /// <summary>
        /// Called from Java: finds the managed wrapper for the Java object without taking ownership
        /// of the reference, then goes through the virtual SetDefault so an override runs.
        /// </summary>
        static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Industrial2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDefault ();
        }

        [Register ("setDefault", "()V", "GetSetDefaultHandler")]
        public virtual unsafe void SetDefault ()
        {
            const string __id = "setDefault.()V";
            // Calls Java setDefault with no arguments; the values it applies are decided on the
            // Java side.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }
    }
}
