/*
 * Exposes a Java notification object to C# so code can drive a buzzer and an LED. Each managed
 * call packs its arguments into JNI argument values and invokes the Java method through the shared
 * _members table, which identifies the method by its name plus JNI signature. Calls from Java
 * travel the other way through the static n_ methods. These recover the managed wrapper from a raw
 * handle and call the virtual C# method, so a managed subclass override is what runs. The
 * Get...Handler methods build and cache those delegates, and the nested Led enum supplies the
 * values StartLed takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Notification
{
    [Register("com/keyence/autoid/sdk/notification/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        /// <summary>
        /// Binds this type to the Java class by its JNI name. Every method and field lookup below
        /// goes through it with keys of the form name.signature, so a key must match the Java
        /// declaration exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/keyence/autoid/sdk/notification/Notification", typeof(Notification));

        /// <summary>
        /// One delegate per overridable method for calls coming from Java. Each is created on first
        /// request by the matching Get...Handler method and reused after that.
        /// </summary>
        static Delegate cb_releaseNotification;
        static Delegate cb_startBuzzer_IIII;
        static Delegate cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III;
        static Delegate cb_stopBuzzer;
        static Delegate cb_stopLed;

        /// <summary>
        /// Raw JNI handle of the Java class, resolved through _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type this binding
        /// was declared for. The runtime compares them with the actual instance to tell a plain
        /// wrapper from a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. The transfer value states whether the wrapper takes
        /// over the handle, and later frees it, or only borrows it.
        /// </summary>
        protected Notification(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the Java static factory with the given context; a null context is sent as a null
        /// Java reference. TransferLocalRef hands the returned local reference to the new wrapper,
        /// which then owns it. GC.KeepAlive keeps p0's wrapper, and so its handle, from being
        /// collected before the Java call has finished.
        /// </summary>
        [Register("createNotification", "(Landroid/content/Context;)Lcom/keyence/autoid/sdk/notification/Notification;", "")]
        public static unsafe Notification CreateNotification(Android.Content.Context p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod("createNotification.(Landroid/content/Context;)Lcom/keyence/autoid/sdk/notification/Notification;", __args);
            var __ret = Java.Lang.Object.GetObject<Notification>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            GC.KeepAlive(p0);
            return __ret;
        }

        /// <summary>
        /// Supplies the delegate named in ReleaseNotification's Register attribute. It is built on
        /// the first request, cached in cb_releaseNotification and returned unchanged afterwards.
        /// </summary>
        static Delegate GetReleaseNotificationHandler()
        {
            if (cb_releaseNotification == null)
                cb_releaseNotification = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ReleaseNotification));
            return cb_releaseNotification;
        }

        /// <summary>
        /// Entry point for a call from Java. DoNotTransfer borrows the handle owned by the JNI
        /// frame, and the call goes to the virtual method so that a managed override runs.
        /// </summary>
        static void n_ReleaseNotification(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Notification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReleaseNotification();
        }

        /// <summary>
        /// Calls releaseNotification on the Java object with no arguments. For a plain instance the
        /// call is virtual. On a managed subclass, _members calls this class's Java method
        /// non-virtually, so a base call from an override does not loop back into the override.
        /// </summary>
        [Register("releaseNotification", "()V", "GetReleaseNotificationHandler")]
        public virtual unsafe void ReleaseNotification()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("releaseNotification.()V", this, null);
        }

        static Delegate GetStartBuzzer_IIIIHandler()
        {
            if (cb_startBuzzer_IIII == null)
                cb_startBuzzer_IIII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIII_Z(n_StartBuzzer_IIII));
            return cb_startBuzzer_IIII;
        }

        /// <summary>
        /// Passes the four ints from Java through unchanged and in the same order.
        /// </summary>
        static bool n_StartBuzzer_IIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            var __this = Java.Lang.Object.GetObject<Notification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StartBuzzer(p0, p1, p2, p3);
        }

        /// <summary>
        /// Packs the four ints in order into a stack buffer sized for exactly four arguments and
        /// returns the Java boolean result. The values are not checked here, so whatever the Java
        /// side accepts or rejects decides the outcome.
        /// </summary>
        [Register("startBuzzer", "(IIII)Z", "GetStartBuzzer_IIIIHandler")]
        public virtual unsafe bool StartBuzzer(int p0, int p1, int p2, int p3)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("startBuzzer.(IIII)Z", this, __args);
        }

        static Delegate GetStartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_IIIHandler()
        {
            if (cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III == null)
                cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIII_Z(n_StartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III));
            return cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III;
        }

        /// <summary>
        /// Both the instance and the Led argument are borrowed from the JNI frame. A null Led
        /// passed from Java arrives here as a null Led.
        /// </summary>
        static bool n_StartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
        {
            var __this = Java.Lang.Object.GetObject<Notification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var led = Java.Lang.Object.GetObject<Led>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.StartLed(led, p1, p2, p3);
        }

        /// <summary>
        /// A null p0 is sent as a null Java reference, and the three ints follow it in order.
        /// GC.KeepAlive holds p0's wrapper until the call returns so that its handle stays valid
        /// during the call.
        /// </summary>
        [Register("startLed", "(Lcom/keyence/autoid/sdk/notification/Notification$Led;III)Z", "GetStartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_IIIHandler")]
        public virtual unsafe bool StartLed(Led p0, int p1, int p2, int p3)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            var __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod("startLed.(Lcom/keyence/autoid/sdk/notification/Notification$Led;III)Z", this, __args);
            GC.KeepAlive(p0);
            return __ret;
        }

        /// <summary>
        /// Same lazily built, cached delegate pattern as the other handlers, here for stopBuzzer.
        /// </summary>
        static Delegate GetStopBuzzerHandler()
        {
            if (cb_stopBuzzer == null)
                cb_stopBuzzer = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_StopBuzzer));
            return cb_stopBuzzer;
        }

        static void n_StopBuzzer(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Notification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopBuzzer();
        }

        /// <summary>
        /// Takes no arguments, so null is passed in place of an argument buffer.
        /// </summary>
        [Register("stopBuzzer", "()V", "GetStopBuzzerHandler")]
        public virtual unsafe void StopBuzzer()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("stopBuzzer.()V", this, null);
        }

        static Delegate GetStopLedHandler()
        {
            if (cb_stopLed == null)
                cb_stopLed = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_StopLed));
            return cb_stopLed;
        }

        /// <summary>
        /// Borrows the handle from the JNI frame and dispatches to the virtual StopLed, so a
        /// managed override is reached.
        /// </summary>
        static void n_StopLed(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<Notification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopLed();
        }

        [Register("stopLed", "()V", "GetStopLedHandler")]
        public virtual unsafe void StopLed()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("stopLed.()V", this, null);
        }

        /// <summary>
        /// Managed view of the nested Java enum. Its constructor is internal, so code outside this
        /// assembly gets values only from the static properties, ValueOf or Values.
        /// </summary>
        [Register("com/keyence/autoid/sdk/notification/Notification$Led", DoNotGenerateAcw = true)]
        public sealed class Led : Java.Lang.Enum
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/keyence/autoid/sdk/notification/Notification$Led", typeof(Led));

            /// <summary>
            /// Each property reads the Java static field again on every access instead of caching
            /// the result.
            /// </summary>
            [Register("BLUE")]
            public static Led Blue
            {
                get { return GetField("BLUE.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("CYAN")]
            public static Led Cyan
            {
                get { return GetField("CYAN.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("DISABLE")]
            public static Led Disable
            {
                get { return GetField("DISABLE.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("GREEN")]
            public static Led Green
            {
                get { return GetField("GREEN.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("MAGENTA")]
            public static Led Magenta
            {
                get { return GetField("MAGENTA.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("RED")]
            public static Led Red
            {
                get { return GetField("RED.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("WHITE")]
            public static Led White
            {
                get { return GetField("WHITE.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            [Register("YELLOW")]
            public static Led Yellow
            {
                get { return GetField("YELLOW.Lcom/keyence/autoid/sdk/notification/Notification$Led;"); }
            }

            /// <summary>
            /// Reads a static object field by its name.signature key. TransferLocalRef hands the
            /// returned local reference to the wrapper, which then owns it.
            /// </summary>
            static Led GetField(string fieldId)
            {
                var __v = _members.StaticFields.GetObjectValue(fieldId);
                return Java.Lang.Object.GetObject<Led>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Led(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Converts p0 to a Java string, calls the static valueOf and wraps the result. The
            /// finally block deletes the string's local reference even when the Java call throws,
            /// for example because no constant has that name.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/notification/Notification$Led;", "")]
            public static unsafe Led ValueOf(string p0)
            {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/notification/Notification$Led;", __args);
                    return Java.Lang.Object.GetObject<Led>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Java's values() returns a fresh array on each call. GetArray copies it into a
            /// managed Led[] and takes over the array's local reference.
            /// </summary>
            [Register("values", "()[Lcom/keyence/autoid/sdk/notification/Notification$Led;", "")]
            public static unsafe Led[] Values()
            {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/keyence/autoid/sdk/notification/Notification$Led;", null);
                return (Led[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Led));
            }
        }
    }
}
