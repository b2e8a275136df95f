/*
 * Wraps a Java barcode-capture overlay object so .NET code can create, configure and query it
 * through JNI. Static factories (Create, FromJson, DefaultBrush) call Java static methods through
 * the shared _members table and wrap the returned local reference as a managed peer. Instance
 * members call the Java methods nonvirtually on this peer. String arguments become Java strings
 * whose local references are deleted in finally blocks, and managed arguments are kept reachable
 * with GC.KeepAlive until the Java call returns. The nested Companion peer exposes the same
 * factory calls as instance methods on the Java companion object.
 */
using System;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Capture;
using Java.Interop;
using Java.Lang;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
    /// <summary>
    /// Register maps this managed type to the Java class name. DoNotGenerateAcw tells the Android
    /// build not to emit a Java callable wrapper, because the Java class already exists and is only
    /// wrapped here.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay", DoNotGenerateAcw = true)]
    public sealed class BarcodeCaptureOverlay : Java.Lang.Object, IDataCaptureOverlay
    {
        /// <summary>
        /// Delegates to the two-argument overload with a null view. That overload sends null to the
        /// Java newInstance method as a zero handle.
        /// </summary>
        public static BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture)
        {
            return Create(barcodeCapture, null);
        }

        /// <summary>
        /// Each read makes a new JNI call to the Java static defaultBrush; nothing is cached on the
        /// .NET side.
        /// </summary>
        public static Brush DefaultBrush
        {
            get
            {
                return DefaultBrushInternal();
            }
        }
        
        /// <summary>
        /// Any exception from the JNI call, including a Java exception surfaced through the bridge,
        /// is rethrown as ArgumentException with the original as InnerException. Callers therefore
        /// see one exception type for every failure.
        /// </summary>
        public static BarcodeCaptureOverlay FromJson(BarcodeCapture mode, string jsonData)
        {
            try
            {
                return FromJsonInternal(mode, jsonData);
            }
            catch (System.Exception ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps failures the same way as FromJson: each becomes an ArgumentException that carries
        /// the original message and inner exception.
        /// </summary>
        public void UpdateFromJson(string jsonData)
        {
            try
            {
                UpdateFromJsonInternal(jsonData);
            }
            catch (System.Exception ex)
            {
                throw new ArgumentException(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// The name must not be blank. The Java result arrives as Java.Lang.Object, and boxed Java
        /// Integer and Float values are unwrapped into .NET int and float. Any other type, or null,
        /// is returned as is. For example, a Java Integer 5 comes back as a boxed int 5.
        /// </summary>
        public object GetProperty(string name)
        {
            ArgumentValidation.RequireNotNullOrWhiteSpace(name, "name");
            var value = GetPropertyInternal(name);
            return value switch
            {
                Integer val => val.IntValue(),
                Float val => val.FloatValue(),
                _ => value
            };
        }
        
        /// <summary>
        /// Accepts only int and float, boxing them into Java Integer or Float before they cross
        /// JNI; null is rejected first by RequireNotNull. SetProperty("x", 2.5) throws
        /// ArgumentException because 2.5 is a double, while SetProperty("x", 2.5f) sends a Java
        /// Float 2.5.
        /// </summary>
        public void SetProperty(string name, object value)
        {
            ArgumentValidation.RequireNotNullOrWhiteSpace(name, "name");
            ArgumentValidation.RequireNotNull(value, nameof(value));
            switch (value)
            {
                case int _:
                    SetPropertyInternal(name, new Integer(Convert.ToInt32(value)));
                    break;
                case float _:
                    SetPropertyInternal(name, new Java.Lang.Float(Convert.ToSingle((float)value)));
                    break;
                default:
                    throw new ArgumentException("Incorrect value type", "value");
            }
        }

        /// <summary>
        /// Gives the JNI handle of the Java class that _members resolved from its registered name.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
        /// managed type this peer is bound to. Both come from the same _members table, so they
        /// always agree.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java reference. The transfer
        /// argument says whether the peer takes over the JNI handle or makes its own reference.
        /// </summary>
        internal BarcodeCaptureOverlay(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe Brush Brush
        {
            [Register("getBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, which takes
                // ownership. That way the reference is not left in the current JNI frame.
                return GetObject<Brush>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", "")]
            set
            {
                // The one-element argument array is stack-allocated and lives only for this call.
                // A null brush is sent as a zero handle, which is a Java null.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)V", this, args);
                // Keeps the managed brush reachable until the Java call has finished, so its
                // handle stays valid while Java reads it.
                GC.KeepAlive(value);
            }
        }

        public unsafe bool ShouldShowScanAreaGuides
        {
            [Register("getShouldShowScanAreaGuides", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getShouldShowScanAreaGuides.()Z", this, null);
            }
            [Register("setShouldShowScanAreaGuides", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The bool goes across directly as a JNI boolean. There is no object handle, so no
                // KeepAlive is needed.
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setShouldShowScanAreaGuides.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Uses the same pattern as Brush but is typed as the IViewfinder interface. GetObject
        /// resolves the Java object to a managed wrapper that implements it.
        /// </summary>
        public unsafe IViewfinder Viewfinder
        {
            [Register("getViewfinder", "()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getViewfinder.()Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;", this, null);
                return GetObject<IViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setViewfinder", "(Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setViewfinder.(Lcom/evsanix/datacapture/core/ui/viewfinder/Viewfinder;)V", this, args);
                GC.KeepAlive(value);
            }
        }

        [Register("defaultBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
        internal static Brush DefaultBrushInternal()
        {
            // This is a static call with no receiver. The arguments are null because defaultBrush
            // takes none.
            var result = _members.StaticMethods.InvokeObjectMethod("defaultBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", null);
            return GetObject<Brush>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("fromJson", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
        internal static unsafe BarcodeCaptureOverlay FromJsonInternal(BarcodeCapture mode, string jsonData)
        {
            // The Java string is a local reference created before the call and deleted in finally,
            // even if the call throws. The returned overlay holds its own reference, so deleting
            // nativeJson does not affect it.
            IntPtr nativeJson = JNIEnv.NewString(jsonData);
            BarcodeCaptureOverlay overlay;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                args[1] = new JniArgumentValue(nativeJson);
                var result = _members.StaticMethods.InvokeObjectMethod("fromJson.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", args);
                overlay = GetObject<BarcodeCaptureOverlay>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeJson);
            }
            // Keeps mode reachable until after the static call has used its handle.
            GC.KeepAlive(mode);
            return overlay;
        }

        [Register("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
        internal unsafe Java.Lang.Object GetPropertyInternal(string name)
        {
            // The name string follows the same create-then-delete-in-finally rule as the JSON
            // string in FromJsonInternal.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getProperty.(Ljava/lang/String;)Ljava/lang/Object;", this, args);
                // A Java null result comes back as a zero handle, and GetObject maps that to null.
                // GetProperty then passes the null through its default switch arm.
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Both arguments may be null and are sent as zero handles. Whether Java accepts that is
        /// decided by newInstance.
        /// </summary>
        [Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
        public static unsafe BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture, DataCaptureView view)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(barcodeCapture == null ? IntPtr.Zero : barcodeCapture.Handle);
            args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
            var result = _members.StaticMethods.InvokeObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", args);
            var overlay = GetObject<BarcodeCaptureOverlay>(result.Handle, JniHandleOwnership.TransferLocalRef);
            // Both managed arguments stay reachable until after the JNI call, so their handles are
            // not collected mid-call.
            GC.KeepAlive(barcodeCapture);
            GC.KeepAlive(view);
            return overlay;
        }

        [Register("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
        internal unsafe void SetPropertyInternal(string name, Java.Lang.Object value)
        {
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeName);
                // From SetProperty, value is always a freshly boxed Integer or Float. The null
                // branch only matters for other internal callers.
                args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
                // KeepAlive sits in finally, so value stays reachable for the whole call,
                // including when the call throws.
                GC.KeepAlive(value);
            }
        }

        [Register("updateFromJson", "(Ljava/lang/String;)V", "")]
        internal unsafe void UpdateFromJsonInternal(string jsonData)
        {
            // Uses the same string lifetime rule: the local reference is deleted in finally
            // whether or not updateFromJson throws.
            IntPtr nativeJson = JNIEnv.NewString(jsonData);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeJson);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("updateFromJson.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeJson);
            }
        }

        /// <summary>
        /// Holds the Java class name and managed type for every JNI call in the outer class. Each
        /// call looks up its method by a "name.signature" key, so those strings must match the Java
        /// declarations exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay", typeof(BarcodeCaptureOverlay));

        /// <summary>
        /// Wraps the Java companion object of the overlay class. Its methods mirror the outer
        /// static factories but are called as instance methods on the companion.
        /// </summary>
        [Register("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay$Companion", DoNotGenerateAcw = true)]
        internal sealed class Companion : Java.Lang.Object
        {
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register("defaultBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
            public Brush DefaultBrush()
            {
                // Works like DefaultBrushInternal, except the call is made nonvirtually on the
                // companion instance rather than statically.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("defaultBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;", this, null);
                return GetObject<Brush>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("fromJson", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
            public unsafe BarcodeCaptureOverlay FromJson(BarcodeCapture mode, string jsonData)
            {
                // Handles the Java string as the outer FromJsonInternal does: the local reference
                // is deleted in finally. Unlike the outer FromJson, exceptions here are not
                // rewrapped.
                IntPtr nativeJson = JNIEnv.NewString(jsonData);
                BarcodeCaptureOverlay overlay;
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                    args[1] = new JniArgumentValue(nativeJson);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("fromJson.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", this, args);
                    overlay = GetObject<BarcodeCaptureOverlay>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeJson);
                }
                GC.KeepAlive(mode);
                return overlay;
            }

            [Register("newInstance", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", "")]
            public unsafe BarcodeCaptureOverlay NewInstance(BarcodeCapture mode, DataCaptureView view)
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                args[1] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                // Performs the same marshalling as the outer Create, but the call is dispatched on
                // the companion instance through its own member table.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newInstance.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;Lcom/evsanix/datacapture/core/ui/DataCaptureView;)Lcom/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay;", this, args);
                var overlay = GetObject<BarcodeCaptureOverlay>(result.Handle, JniHandleOwnership.TransferLocalRef);
                GC.KeepAlive(mode);
                GC.KeepAlive(view);
                return overlay;
            }

            /// <summary>
            /// A separate member table bound to the $Companion class, so the companion's method
            /// lookups resolve against that class rather than the outer one.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay$Companion", typeof(BarcodeCaptureOverlay.Companion));
        }
    }
}
