/*
 * Mirrors a Java class of integer key-code constants as C# const fields, together with the JNI
 * plumbing that lets the class be wrapped or instantiated. The four trigger codes run
 * consecutively from 1010 (center) to 1013 (back), and no value repeats. Because they are const
 * fields, they are copied into calling assemblies at compile time, so a changed value takes effect
 * only once callers are rebuilt, and reading one never touches JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Dordario.HT.Devicelibrary {
	public partial class KeyLibrary {
		public partial class CONSTANT {
			/// <java-name>
			/// jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYCODE
			/// </java-name>
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYCODE", DoNotGenerateAcw=true)]
			public class KEYCODE : global::Java.Lang.Object {
				/// <java-name>
				/// KEYCODE_BLANK
				/// </java-name>
				[global::Android.Runtime.Register ("KEYCODE_BLANK")]
				public const int KeycodeBlank = 1879048193/* 0x70000001 */;

				/// <java-name>
				/// KEYCODE_TRIGGER_BACK
				/// </java-name>
				[global::Android.Runtime.Register ("KEYCODE_TRIGGER_BACK")]
				public const int KeycodeTriggerBack = 1013/* 0x3F5 */;

				/// <java-name>
				/// KEYCODE_TRIGGER_CENTER
				/// </java-name>
				[global::Android.Runtime.Register ("KEYCODE_TRIGGER_CENTER")]
				public const int KeycodeTriggerCenter = 1010/* 0x3F2 */;

				/// <java-name>
				/// KEYCODE_TRIGGER_LEFT
				/// </java-name>
				[global::Android.Runtime.Register ("KEYCODE_TRIGGER_LEFT")]
				public const int KeycodeTriggerLeft = 1012/* 0x3F4 */;

				/// <java-name>
				/// KEYCODE_TRIGGER_RIGHT
				/// </java-name>
				[global::Android.Runtime.Register ("KEYCODE_TRIGGER_RIGHT")]
				public const int KeycodeTriggerRight = 1011/* 0x3F3 */;

				/// <summary>
				/// Caches JNI IDs for this Java class; class_ref below exposes its class handle for
				/// the constructor lookup.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYCODE", typeof (KEYCODE));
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
					get { return typeof (KEYCODE); }
				}

				/// <summary>
				/// Lets the runtime wrap a Java object that already exists instead of creating one.
				/// </summary>
				protected KEYCODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.CONSTANT.KEYCODE']/constructor[@name='KeyLibrary.CONSTANT.KEYCODE' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe KEYCODE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Non-zero here means the Java object already exists and this peer is being
					// attached to it.
					if (Handle != IntPtr.Zero)
						return;

					try {
						 			// Subclasses are created by runtime type so that their own
						 			// Java counterpart is instantiated.
						 			if (GetType () != typeof (KEYCODE)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
						return;
					}

					// Looked up once and kept in the static field for later instances of exactly
					// this class.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
					} finally {
					}
				}
			}
		}
	}
}
