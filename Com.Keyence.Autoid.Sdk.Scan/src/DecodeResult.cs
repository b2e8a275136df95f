/*
 * Wraps the scanner library's Java DecodeResult object so managed code can read the type and the
 * data of a decoded code. Each property read is a JNI call on the Java instance, and no value is
 * kept on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeResult']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/DecodeResult", DoNotGenerateAcw=true)]
	public class DecodeResult : global::Java.Lang.Object {

		/// <summary>
		/// One member table per class, shared by every instance; both getters find their Java
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/DecodeResult", typeof (DecodeResult));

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
		/// The runtime calls this to wrap a Java object that already exists. With no public
		/// constructor, managed code gets instances only from Java.
		/// </summary>
		protected DecodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual unsafe string CodeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeResult']/method[@name='getCodeType' and count(parameter)=0]"
			[Register ("getCodeType", "()Ljava/lang/String;", "")]
			get {
				// The key joins the Java method name and its JNI signature. TransferLocalRef lets
				// GetString free the returned local reference once the text is copied into a .NET
				// string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeResult']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/lang/String;", "")]
			get {
				// Works the same way as CodeType; only the Java getter named in the key differs.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
