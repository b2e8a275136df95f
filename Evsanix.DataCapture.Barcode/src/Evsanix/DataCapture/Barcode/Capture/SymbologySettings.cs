/*
 * Wraps a Java symbology settings object and forwards each property access and method call to Java
 * through the shared _members table. Every call names its Java method by an __id string made of
 * the name and the JNI signature, and invokes it nonvirtually on this object. Reference arguments
 * become Java local references, which are deleted in a finally block once the call returns or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='SymbologySettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/SymbologySettings", DoNotGenerateAcw=true)]
	public sealed partial class SymbologySettings : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class by its JNI name and looks up the methods named by each __id
		/// string; all members below use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/SymbologySettings", typeof (SymbologySettings));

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
		/// Wraps an existing Java handle; transfer tells the base class whether it takes over that
		/// reference.
		/// </summary>
		internal SymbologySettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::System.Collections.Generic.ICollection<short> ActiveSymbolCounts {
			[Register ("getActiveSymbolCounts", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getActiveSymbolCounts.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The Java Set comes back as an ICollection<short>; TransferLocalRef lets the
				// wrapper own the returned reference.
				return global::Java.Lang.Object.GetObject<global::System.Collections.Generic.ICollection<short>> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setActiveSymbolCounts", "(Ljava/util/Set;)V", "")]
			set {
				const string __id = "setActiveSymbolCounts.(Ljava/util/Set;)V";
				IntPtr native_value = global::Android.Runtime.JniHandles.NewLocal (value);
				try {
					// One stack slot, matching the single Set parameter in the signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("setExtensionEnabled", "(Ljava/lang/String;Z)V", "")]
		public unsafe void SetExtensionEnabled (string extension, bool enabled)
		{
			const string __id = "setExtensionEnabled.(Ljava/lang/String;Z)V";
			IntPtr native_extension = JNIEnv.NewString (extension);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_extension);
				// The bool fills the Z slot of the signature.
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_extension);
			}
		}
	}
}
