/*
 * Wraps a Java object that holds two string fields, and exposes them as C# properties that read
 * and write those fields over JNI on every access, keeping no managed copy. The runtime wraps an
 * existing Java object through the protected handle constructor. The public constructor allocates
 * a new Java object, binds this wrapper to it, and only then runs the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Dordario.HT.Devicelibrary {
	public partial class KeyLibrary {
		/// <summary>
		/// <para>Store application information.</para>
		/// </summary>
		/// <java-name>
		/// jp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo
		/// </java-name>
		[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo", DoNotGenerateAcw=true)]
		public class ApplicationInfo : global::Java.Lang.Object {

			/// <summary>
			/// Resolves and caches JNI IDs for this Java class by "name.signature" keys, such as
			/// the field keys below, so each field is looked up once.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo", typeof (ApplicationInfo));
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ApplicationInfo); }
			}

			protected ApplicationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.ApplicationInfo']/constructor[@name='KeyLibrary.ApplicationInfo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe ApplicationInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and this peer is being
				// attached to it, so no second object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					 			// A managed subclass has its own Java counterpart class, so it is
					 			// created by runtime type instead of with this class's cached
					 			// constructor ID.
					 			if (GetType () != typeof (ApplicationInfo)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle adopts the local reference before FinishCreateInstance runs the Java
				// constructor, so a callback made during construction already finds this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// <para>The name of the class which starts an application.</para>
			/// </summary>
			/// <java-name>
			/// activityName
			/// </java-name>
			[Register ("activityName")]
			public string ActivityName {
				get {
					const string __id = "activityName.Ljava/lang/String;";
					
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// With TransferLocalRef, GetString copies the text and then releases the local
					// reference.
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "activityName.Ljava/lang/String;";
				
					// A null value yields a zero handle, which stores Java null in the field.
					IntPtr native_value = JNIEnv.NewString (value);
					try {					
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// Released in finally so the local reference is freed even when SetValue
						// throws; the Java field keeps its own reference to the string.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.ApplicationInfo']/field[@name='activityName']"
			}

			/// <summary>
			/// <para>Package name of an application.</para>
			/// </summary>
			/// <java-name>
			/// packageName
			/// </java-name>
			[Register ("packageName")]
			public string PackageName {
				// Same read-and-copy path as ActivityName, keyed to the packageName field.
				get {
					const string __id = "packageName.Ljava/lang/String;";
					
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "packageName.Ljava/lang/String;";
				
					IntPtr native_value = JNIEnv.NewString (value);
					try {					
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.ApplicationInfo']/field[@name='packageName']"
			}
		}
	}
}
