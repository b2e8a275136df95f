/*
 * Wraps a Java settings object whose fields are a hex-conversion flag, prefix and suffix strings,
 * a flag named prefixAimId, a character-set choice and a nested Trim object. Every property goes
 * straight to its Java field through _members and converts between JNI references and managed
 * wrappers or strings on each access. Object and string setters build a temporary local reference,
 * store it in the field and delete it in a finally block. Getters hand the returned local
 * reference to the wrapper or string conversion. The nested Encoding class binds the Java enum
 * used for the character set, exposing its constants and the standard valueOf and values lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/DataFormat", DoNotGenerateAcw=true)]
	public class DataFormat : global::Java.Lang.Object {
		/// <summary>
		/// A separate table from CodeType's, tied to the DataFormat Java class; the nested Encoding
		/// class keeps its own.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/DataFormat", typeof (DataFormat));

		internal static new IntPtr class_ref {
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

		protected DataFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/constructor[@name='DataFormat' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-bound handle means the Java object exists, so no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass get its own Java type. The handle is set
				// before FinishCreateInstance runs the Java no-argument constructor on it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Handed to the runtime by name from the Register attribute on SetDefault, and built only
		/// once.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Java calls this when setDefault runs on an object whose managed type overrides
		/// SetDefault; it finds the wrapper without taking the reference and runs the override.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			DataFormat __this = global::Java.Lang.Object.GetObject<DataFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Runs Java setDefault; the fields below read back whatever it left in the Java
			// object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='characterSetEncoding']"
		[Register ("characterSetEncoding")]
		public DataFormat.Encoding CharacterSetEncoding {
			get {
				// The descriptor names the Java enum with a $ because it is an inner class of
				// DataFormat; it must match exactly for the field lookup.
				const string __id = "characterSetEncoding.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
			// GetObjectValue returns a local reference, and TransferLocalRef lets GetObject take
			// it over and release it; a null Java field comes back as null.
			return global::Java.Lang.Object.GetObject<DataFormat.Encoding> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "characterSetEncoding.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
				// ToLocalJniHandle gives a new local reference to the value's Java object, or zero
				// for a null value, which stores null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			// Deleted in finally so the local reference is freed even if SetValue throws; the Java
			// field keeps its own reference to the enum constant.
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='hexConversion']"
		[Register ("hexConversion")]
		public bool HexConversion {
			// A plain boolean field, read and written on every access with no managed copy.
			get {
				const string __id = "hexConversion.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "hexConversion.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='prefix']"
		[Register ("prefix")]
		public string Prefix {
			get {
				const string __id = "prefix.Ljava/lang/String;";
			// JNIEnv.GetString turns the Java string into a managed string and frees the local
			// reference; a null field comes back as null.
			return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "prefix.Ljava/lang/String;";
				// NewString makes a new Java string from value; a null value gives a zero handle,
				// so the field is set to null.
				IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='prefixAimId']"
		[Register ("prefixAimId")]
		public bool PrefixAimId {
			// Boolean flag with the same direct-field access as HexConversion.
			get {
				const string __id = "prefixAimId.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "prefixAimId.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='suffix']"
		[Register ("suffix")]
		public string Suffix {
			get {
				const string __id = "suffix.Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "suffix.Ljava/lang/String;";
				// Same temporary-string handling as Prefix; the delete in finally frees only this
				// call's local reference, not the Java string the field now holds.
				IntPtr native_value = JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/field[@name='trim']"
		[Register ("trim")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim Trim {
			get {
				const string __id = "trim.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim;";
			// The wrapper returned refers to the same Java Trim object the field holds, so changes
			// made through it act on this DataFormat's trim settings.
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "trim.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim;";
				// Same local-reference handling as CharacterSetEncoding: null stores null, and the
				// temporary reference is deleted afterward.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding", DoNotGenerateAcw=true)]
		public sealed class Encoding : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for the Java enum class; its static fields and methods are resolved
			/// through it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding", typeof (DataFormat.Encoding));


			internal static new IntPtr class_ref {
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

			/// <summary>
			/// Internal because Java enum constants cannot be created from C#; wrappers come only
			/// from GetObject on references the Java side returns.
			/// </summary>
			internal Encoding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding ValueOf (string p0)
			{
				// The name is passed as a new Java string. An unknown or null name makes Java's
				// valueOf throw, and the finally still deletes the string's local reference.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Space for the single argument is taken on the stack, so the call allocates
					// nothing on the managed heap for it.
					JniArgumentValue* __a = stackalloc JniArgumentValue [1];
					__a [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;", __a);
					// Takes over the returned local reference and returns the wrapper for the
					// matching constant.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding[] Values ()
			{
				// Java values() returns a new array of the constants in declaration order;
				// GetArray copies it into a managed array of Encoding wrappers and releases the
				// local reference.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding));
			}
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/field[@name='GB18030']"
			[Register ("GB18030")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding Gb18030 {
				// Each read fetches the static Java field again through its cached ID; the
				// constants have only getters because Java enum fields are final.
				get {
					const string __id = "GB18030.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/field[@name='ISO_8859_1']"
			[Register ("ISO_8859_1")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding Iso88591 {
				get {
					const string __id = "ISO_8859_1.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/field[@name='SHIFT_JIS']"
			[Register ("SHIFT_JIS")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding ShiftJis {
				get {
					const string __id = "SHIFT_JIS.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataFormat']/class[@name='Encoding']/field[@name='UTF_8']"
			[Register ("UTF_8")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding Utf8 {
				// Like the other constants, this is read-only and fetched from Java on each
				// access; assigning one to CharacterSetEncoding selects that character set.
				get {
					const string __id = "UTF_8.Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat$Encoding;";
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat.Encoding> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
