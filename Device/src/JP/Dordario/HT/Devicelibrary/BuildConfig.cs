/*
 * Exposes a Java build-configuration class to .NET through Android JNI bindings. Its values are C#
 * constants, so reading them never calls into Java. The JNI members below let the class be wrapped
 * or instantiated. One static peer-members object supplies the Java class handle and managed type
 * to every override and to the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Dordario.HT.Devicelibrary {
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "jp.dordario.ht.devicelibrary";
		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "forDTX400";
		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "2.0.8";

		/// <summary>
		/// Raw JNI class handle, taken from the shared peer members.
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
		/// Both threshold members resolve to this exact class, so calls go straight to its Java
		/// members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer flag decides who owns the incoming
		/// reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type. The JNI class path must match the Register attribute, or lookups
		/// fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("jp/dordario/ht/devicelibrary/BuildConfig", typeof (BuildConfig));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so creating another would leak an
			// object.
			if (Handle != IntPtr.Zero)
				return;

			{
				// Invokes the Java no-argument constructor, whose signature is "()V".
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes ownership of the new local reference.
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle, so that this already carries its Java handle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}
}
