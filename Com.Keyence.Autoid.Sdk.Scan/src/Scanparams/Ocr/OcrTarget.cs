/*
 * Exposes a Java OcrTarget object to managed code, forwarding every property and method through
 * JNI with the same peer pattern as IntentOutput. Four properties read and write Java fields that
 * hold SubstringType enum constants from a separate Java class, and one int property reads and
 * writes an integer field. All values live on the Java side and are fetched on each access.
 * SetDefault forwards to Java's setDefault, and the handler delegate lets Java call a managed
 * override of it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrTarget", DoNotGenerateAcw=true)]
	public partial class OcrTarget : global::Java.Lang.Object {
		/// <summary>
		/// Filled on the first call to GetSetDefaultHandler and reused afterwards.
		/// </summary>
		static global::System.Delegate? cb_setDefault;
		static global::System.Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault is null)
				cb_setDefault = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;

			// Called from Java. DoNotTransfer leaves the reference with the caller, and GetObject
			// finds or creates the peer so that an overriding SetDefault runs.
			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<OcrTarget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetDefault ();
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/field[@name='substring1Type']"
		[Register ("substring1Type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType? Substring1Type {
			get {
				// The field type belongs to the codeParams Ocr$SubstringType Java class, not to
				// this package. The getter wraps the constant and releases the local reference,
				// and a Java null returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.InstanceFields.GetObjectValue ("substring1Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A fresh local reference to the value's Java object, released in the finally
				// after the field has stored it.
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("substring1Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this, new JniObjectReference (__dest));
				} finally {
					// The stored field keeps its own reference, so releasing this one stops local
					// references from building up.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/field[@name='substring2Type']"
		[Register ("substring2Type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType? Substring2Type {
			get {
				// Same path as Substring1Type; only the field name differs.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.InstanceFields.GetObjectValue ("substring2Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("substring2Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/field[@name='substring3Type']"
		[Register ("substring3Type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType? Substring3Type {
			get {
				// Same path as Substring1Type; only the field name differs.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.InstanceFields.GetObjectValue ("substring3Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("substring3Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/field[@name='substring4Type']"
		[Register ("substring4Type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType? Substring4Type {
			get {
				// Same path as Substring1Type; only the field name differs.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.InstanceFields.GetObjectValue ("substring4Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("substring4Type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/field[@name='substringCounts']"
		[Register ("substringCounts")]
		public int SubstringCounts {
			get {
				var __ret = _members.InstanceFields.GetInt32Value ("substringCounts.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("substringCounts.I", this, value);
			}
		}

		/// <summary>
		/// Binds the Java class once and caches the field and method IDs for all instances. Each
		/// name.signature string must match the Java declaration, or the first access fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrTarget", typeof (OcrTarget));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/constructor[@name='OcrTarget' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OcrTarget () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this peer is being attached to an existing Java
			// object, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() lets a managed subclass get its own Java class. The handle is set
				// before FinishCreateInstance, so the peer is registered while construction
				// completes.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);

			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.ocr']/class[@name='OcrTarget']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Invoked virtually, so a Java override of setDefault runs. Which fields it resets is
			// decided on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base class which Java class and managed type
		/// this binding maps to, so it can spot managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by GetObject and similar calls to wrap an existing Java object. The transfer
		/// argument controls whether this peer takes over the reference.
		/// </summary>
		protected OcrTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
