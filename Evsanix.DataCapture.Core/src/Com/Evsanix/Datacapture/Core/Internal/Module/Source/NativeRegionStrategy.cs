/*
 * Exposes a Java enum to managed code: each static property reads one enum constant from the Java
 * class and wraps the returned JNI reference as a managed peer. ValueOf and Values call the enum's
 * static Java methods in the same way. The static _members table is shared by every member:
 * property getters, method calls, class_ref and the peer overrides all resolve the Java class
 * through it. Managed instances are only made by the runtime, through the internal handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy", DoNotGenerateAcw=true)]
	public sealed class NativeRegionStrategy : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/field[@name='CENTER']"
		[Register ("CENTER")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy Center {
			// Each read does a fresh JNI static-field lookup. TransferLocalRef hands the local
			// reference to GetObject, which takes ownership, so the getter never deletes it
			// itself.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.StaticFields.GetObjectValue ("CENTER.Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy Default {
			// Same lookup as Center. The key joins the field name and its JNI type descriptor with
			// a dot.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/field[@name='POINT']"
		[Register ("POINT")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy Point {
			// Same pattern as Center. A descriptor that does not match the Java field's type makes
			// the lookup fail at runtime.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.StaticFields.GetObjectValue ("POINT.Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/field[@name='SCAN_AREA']"
		[Register ("SCAN_AREA")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy ScanArea {
			// The key uses the Java field name SCAN_AREA, not the managed property name.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.StaticFields.GetObjectValue ("SCAN_AREA.Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/field[@name='SPOT']"
		[Register ("SPOT")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy Spot {
			// Same lookup and ownership transfer as the other constants.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (_members.StaticFields.GetObjectValue ("SPOT.Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives internal code the JNI class handle. It reads the same reference as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base Java.Lang.Object and Enum members dispatch through this table, so inherited calls
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle and ThresholdType with an instance's actual type
		/// to decide how calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject calls this to wrap an existing Java reference. The transfer value says whether
		/// the wrapper takes ownership of that reference.
		/// </summary>
		internal NativeRegionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name must match the Java class exactly, or the first member access fails
		/// to resolve it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy", typeof (NativeRegionStrategy));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy ValueOf (string name)
		{
			// Creates a JNI local string reference. The finally block frees it even when the call
			// throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One argument slot on the stack holds the string handle for the JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java Enum.valueOf throws IllegalArgumentException for an unknown name, and that
				// error surfaces here as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.source']/class[@name='NativeRegionStrategy']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy[] Values ()
		{
			// The Java values() call returns a new array in declaration order. GetArray converts
			// it to a managed array and takes ownership of the array's local reference.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/module/source/NativeRegionStrategy;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Module.Source.NativeRegionStrategy));
		}

	}
}
