/*
 * Exposes a Java Code39 scan-parameter object to .NET through JNI bindings. Each property reads or
 * writes the matching Java instance field on every access through the shared _members table, so no
 * value is held on the managed side. The public constructor creates the Java peer only when no
 * handle exists yet, and SetDefault runs the Java setDefault method as a virtual call. The static
 * n_SetDefault callback, found through GetSetDefaultHandler, lets Java-side calls of setDefault
 * reach the managed SetDefault, including an override.
 */
using System;
using Android.Runtime;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code39", DoNotGenerateAcw=true)]
	public class Code39 : global::Java.Lang.Object {
		/// <summary>
		/// Cached native-callback delegate for setDefault. It stays null until GetSetDefaultHandler
		/// first runs, then that same delegate is reused.
		/// </summary>
		static Delegate cb_setDefault;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='decodeMatchCount']"
		[Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				// The key joins the Java field name with its JNI type signature, where "I" means
				// int, so the value is read from the Java object on each get.
				var value = _members.InstanceFields.GetInt32Value ("decodeMatchCount.I", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("decodeMatchCount.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='fullAsciiConversion']"
		[Register ("fullAsciiConversion")]
		public bool FullAsciiConversion {
			get {
				// "Z" is the JNI signature for boolean. The boolean properties below use the same
				// pattern.
				var value = _members.InstanceFields.GetBooleanValue ("fullAsciiConversion.Z", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("fullAsciiConversion.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='maxLength']"
		[Register ("maxLength")]
		public int MaxLength {
			get {
				var value = _members.InstanceFields.GetInt32Value ("maxLength.I", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("maxLength.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='minLength']"
		[Register ("minLength")]
		public int MinLength {
			get {
				var value = _members.InstanceFields.GetInt32Value ("minLength.I", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("minLength.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='reportCheckDigit']"
		[Register ("reportCheckDigit")]
		public bool ReportCheckDigit {
			get {
				var value = _members.InstanceFields.GetBooleanValue ("reportCheckDigit.Z", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("reportCheckDigit.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='reportStartStopCode']"
		[Register ("reportStartStopCode")]
		public bool ReportStartStopCode {
			get {
				var value = _members.InstanceFields.GetBooleanValue ("reportStartStopCode.Z", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("reportStartStopCode.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='shortMargin']"
		[Register ("shortMargin")]
		public bool ShortMargin {
			get {
				var value = _members.InstanceFields.GetBooleanValue ("shortMargin.Z", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("shortMargin.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/field[@name='verifyCheckDigit']"
		[Register ("verifyCheckDigit")]
		public bool VerifyCheckDigit {
			get {
				var value = _members.InstanceFields.GetBooleanValue ("verifyCheckDigit.Z", this);
				return value;
			}
			set {
				_members.InstanceFields.SetValue ("verifyCheckDigit.Z", this, value);
			}
		}

		/// <summary>
		/// Handle of the Java class this binding maps to. It is declared new to hide the base class
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this binding's own Java class and managed type, taken from
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value says whether this object takes
		/// ownership of that JNI reference.
		/// </summary>
		protected Code39 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/constructor[@name='Code39' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Code39 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so returning here avoids
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Starts the no-argument Java constructor "()V", passing the runtime type rather than
			// Code39, so a subclass instance is created for its actual type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The new reference is adopted as this object's handle before FinishCreateInstance
			// completes construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Java calls into this method. It fetches the managed wrapper for native__this without
		/// taking ownership of the reference, then calls SetDefault virtually so an override runs.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code39']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// The key is the method name plus its JNI signature, "()V" for no arguments and void
			// return.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// Built once per type, keyed by the Java class path. Every field, constructor and method
		/// access above goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code39", typeof (Code39));
	}
}
