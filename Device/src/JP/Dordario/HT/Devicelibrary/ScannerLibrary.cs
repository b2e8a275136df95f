/*
 * Lets .NET code drive a Java scanner-control class and its nested constant and result classes
 * through JNI peer objects, and lets Java call back into managed overrides. Each class keeps one
 * static JniPeerMembers table, shared by all its instances, that finds Java methods and fields by
 * "name.signature" keys. Managed calls go out through InvokeVirtual* helpers on that table. Java
 * calls come in through the static n_ methods, which Java reaches via lazily cached delegates
 * named in each Register attribute. Array arguments are copied to Java before a call and copied
 * back after it, so Java-side writes reach the caller's arrays. Return values are passed through
 * unchanged and never checked here.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace JP.Dordario.HT.Devicelibrary
{
	// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']"
	[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary", DoNotGenerateAcw=true)]
	public class ScannerLibrary : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT']"
		[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT", DoNotGenerateAcw=true)]
		public class CONSTANT : global::Java.Lang.Object {
			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CENTERING_WINDOW_MODE']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$CENTERING_WINDOW_MODE", DoNotGenerateAcw=true)]
			public class CENTERING_WINDOW_MODE : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CENTERING_WINDOW_MODE']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CENTERING_WINDOW_MODE']/field[@name='ENABLE']"
				[Register ("ENABLE")]
				public const int Enable = (int) 1;

				/// <summary>
				/// CENTERING_WINDOW_MODE holds two int constants, Disable 0 and Enable 1. They are
				/// C# const values, which the compiler copies into each caller, so a changed value
				/// only reaches callers after they are rebuilt. class_ref returns the Java class
				/// handle that _members resolved from the registered name, so the class is looked
				/// up once rather than on every use.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Pointing JniPeerMembers at this class's own table makes field and method lookups
				/// on an instance resolve against this Java class rather than the base
				/// java.lang.Object table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType name the Java class and managed type this
				/// wrapper stands for. The runtime compares them with an instance's real type to
				/// decide whether a call may go virtually or must go non-virtually to this Java
				/// class.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Returns the managed type recorded in _members, which is
				/// typeof(CENTERING_WINDOW_MODE). An instance whose GetType() differs from it is
				/// how the runtime knows it is dealing with a managed subclass.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps a Java object that already exists. The runtime uses this when it needs a
				/// managed peer for a handle it received, and transfer decides whether the peer
				/// takes ownership of that reference or only borrows it.
				/// </summary>
				protected CENTERING_WINDOW_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Creates a new Java object with the no-argument constructor and binds it to this
				/// peer. The base call starts with IntPtr.Zero, so no handle exists until the steps
				/// below run.
				/// </summary>
				[Register (".ctor", "()V", "")]
				public unsafe CENTERING_WINDOW_MODE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle is already set when Java created the object first and the runtime
					// then ran this managed constructor for it. Returning here keeps the peer
					// bound to that object instead of allocating a second one.
					if (Handle != IntPtr.Zero)
						return;

					// StartCreateInstance allocates the Java object for GetType(), so a managed
					// subclass gets the Java class registered for that subclass rather than this
					// one. It returns a local reference.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Binding the handle before the Java constructor runs means any call from Java
					// into managed code during construction can already find this peer.
					// TransferLocalRef makes the peer the owner and releases the local reference.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the "()V" constructor on the object bound just above. Swapping this
					// step with SetHandle would run Java constructor code while no managed peer is
					// attached.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// One member table per Java class, built when the type is first initialized and
				/// shared by every instance. The slash-separated name must match the Java class
				/// exactly, with $ between nested class names, or every lookup made through it
				/// fails.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$CENTERING_WINDOW_MODE", typeof (CENTERING_WINDOW_MODE));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CONTROL']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$CONTROL", DoNotGenerateAcw=true)]
			public class CONTROL : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CONTROL']/field[@name='TRIGGER_OFF']"
				[Register ("TRIGGER_OFF")]
				public const int TriggerOff = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.CONTROL']/field[@name='TRIGGER_ON']"
				[Register ("TRIGGER_ON")]
				public const int TriggerOn = (int) 1;

				/// <summary>
				/// CONTROL holds TriggerOff 0 and TriggerOn 1. As with the other constant classes,
				/// class_ref hands out the class handle cached in this class's own _members, not
				/// the outer class's.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns the CONTROL table, so member lookups for a CONTROL instance resolve
				/// against the CONTROL Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// This is the same threshold pair as in the other constant classes, here tied to
				/// the CONTROL Java class.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this constructor to wrap an existing CONTROL Java object rather
				/// than create one.
				/// </summary>
				protected CONTROL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe CONTROL () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Creation is skipped when the handle was set before this constructor ran,
					// which happens when Java constructed the object first.
					if (Handle != IntPtr.Zero)
						return;

					// Creates the Java object for the actual runtime type and leaves it
					// unconstructed until FinishCreateInstance runs.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Ownership passes to this peer here; from this point Handle is non-zero.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// Keyed on the nested CONTROL Java class name and independent of the outer
				/// classes' tables.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$CONTROL", typeof (CONTROL));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.INVERSE']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$INVERSE", DoNotGenerateAcw=true)]
			public class INVERSE : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.INVERSE']/field[@name='AUTO']"
				[Register ("AUTO")]
				public const int Auto = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.INVERSE']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.INVERSE']/field[@name='ENABLE']"
				[Register ("ENABLE")]
				public const int Enable = (int) 1;

				/// <summary>
				/// INVERSE holds Disable 0, Enable 1 and Auto 2, a three-value set unlike the
				/// two-value classes around it. class_ref returns the INVERSE class handle from
				/// _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member lookups for INVERSE instances go to the INVERSE Java class through this
				/// table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// Handle of the INVERSE Java class, compared with an instance's class when the
				/// runtime chooses between virtual and non-virtual dispatch.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an INVERSE object that Java already holds, without creating a new one.
				/// </summary>
				protected INVERSE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Allocates and constructs a fresh INVERSE Java object in the same three steps
				/// used by every constructor in this document.
				/// </summary>
				[Register (".ctor", "()V", "")]
				public unsafe INVERSE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					// The "()V" signature selects the Java constructor with no parameters; the
					// null argument pointer matches it.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// Static and readonly, so the table is fixed once the type initializes and every
				/// INVERSE instance reuses it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$INVERSE", typeof (INVERSE));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LASER_HIGHLIGHT_MODE']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$LASER_HIGHLIGHT_MODE", DoNotGenerateAcw=true)]
			public class LASER_HIGHLIGHT_MODE : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LASER_HIGHLIGHT_MODE']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LASER_HIGHLIGHT_MODE']/field[@name='ENABLE']"
				[Register ("ENABLE")]
				public const int Enable = (int) 1;

				/// <summary>
				/// LASER_HIGHLIGHT_MODE holds Disable 0 and Enable 1, the same pair of numbers as
				/// CENTERING_WINDOW_MODE. Because the values coincide, an int alone does not show
				/// which of these classes it came from.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// This table points lookups at the LASER_HIGHLIGHT_MODE Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// The threshold class is the LASER_HIGHLIGHT_MODE Java class, so a managed
				/// subclass of this wrapper has its calls dispatched non-virtually to it.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Activation path: the runtime wraps an existing LASER_HIGHLIGHT_MODE object
				/// handle here.
				/// </summary>
				protected LASER_HIGHLIGHT_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe LASER_HIGHLIGHT_MODE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A non-zero handle at this point means Java already built the object, so
					// nothing is created.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// The local reference from StartCreateInstance is converted to one this peer
					// owns before the Java constructor runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// The class name here ends in $LASER_HIGHLIGHT_MODE, Java's binary name for the
				/// nested class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$LASER_HIGHLIGHT_MODE", typeof (LASER_HIGHLIGHT_MODE));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LIGHT_MODE']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$LIGHT_MODE", DoNotGenerateAcw=true)]
			public class LIGHT_MODE : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LIGHT_MODE']/field[@name='AIMER_ON']"
				[Register ("AIMER_ON")]
				public const int AimerOn = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LIGHT_MODE']/field[@name='ALL_OFF']"
				[Register ("ALL_OFF")]
				public const int AllOff = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LIGHT_MODE']/field[@name='ALL_ON']"
				[Register ("ALL_ON")]
				public const int AllOn = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.LIGHT_MODE']/field[@name='ILLUMINATION_ON']"
				[Register ("ILLUMINATION_ON")]
				public const int IlluminationOn = (int) 2;

				/// <summary>
				/// LIGHT_MODE holds AllOff 0, AimerOn 1, IlluminationOn 2 and AllOn 3. Numerically
				/// AllOn equals AimerOn | IlluminationOn (1 | 2 = 3), though nothing in this
				/// document combines them.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookups for LIGHT_MODE instances resolve through this class's own table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// The managed type here is typeof(LIGHT_MODE); the runtime compares it with
				/// GetType() to detect a managed subclass.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// This constructor wraps a LIGHT_MODE object that Java already created.
				/// </summary>
				protected LIGHT_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe LIGHT_MODE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The guard returns early when the runtime pre-set the handle, so one Java
					// object never gets two managed constructions.
					if (Handle != IntPtr.Zero)
						return;

					// The Java object is created for GetType(), which can be a subclass of
					// LIGHT_MODE.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// Shared LIGHT_MODE member table, built once per process on first use of the type.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$LIGHT_MODE", typeof (LIGHT_MODE));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$NOTIFICATION", DoNotGenerateAcw=true)]
			public class NOTIFICATION : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='LED_OFF']"
				[Register ("LED_OFF")]
				public const int LedOff = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='LED_ON']"
				[Register ("LED_ON")]
				public const int LedOn = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='SOUND_ALL_OFF']"
				[Register ("SOUND_ALL_OFF")]
				public const int SoundAllOff = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='SOUND_ALL_ON']"
				[Register ("SOUND_ALL_ON")]
				public const int SoundAllOn = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='SOUND_FAIL_ON']"
				[Register ("SOUND_FAIL_ON")]
				public const int SoundFailOn = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='SOUND_SUCCESS_ON']"
				[Register ("SOUND_SUCCESS_ON")]
				public const int SoundSuccessOn = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='VIBRATOR_ALL_OFF']"
				[Register ("VIBRATOR_ALL_OFF")]
				public const int VibratorAllOff = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='VIBRATOR_ALL_ON']"
				[Register ("VIBRATOR_ALL_ON")]
				public const int VibratorAllOn = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='VIBRATOR_FAIL_ON']"
				[Register ("VIBRATOR_FAIL_ON")]
				public const int VibratorFailOn = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.NOTIFICATION']/field[@name='VIBRATOR_SUCCESS_ON']"
				[Register ("VIBRATOR_SUCCESS_ON")]
				public const int VibratorSuccessOn = (int) 2;

				/// <summary>
				/// NOTIFICATION holds three groups in one int space: LED values 0 and 1, SOUND
				/// values 0 to 3 and VIBRATOR values 0 to 3. The same number recurs across groups
				/// (LedOff, SoundAllOff and VibratorAllOff are all 0), so a value means nothing
				/// without its group. Within SOUND and within VIBRATOR, ALL_ON 3 equals FAIL_ON 1 |
				/// SUCCESS_ON 2.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Routes NOTIFICATION member lookups to the NOTIFICATION Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// This class handle is the one the runtime compares with an instance's class for
				/// dispatch decisions.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing NOTIFICATION object; transfer says whether this peer now owns
				/// the reference.
				/// </summary>
				protected NOTIFICATION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Builds a new NOTIFICATION Java object and binds it in start, bind, finish order.
				/// </summary>
				[Register (".ctor", "()V", "")]
				public unsafe NOTIFICATION () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance invokes the constructor only after the handle is bound,
					// so constructor callbacks reach this peer.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// The NOTIFICATION table is separate from the CONSTANT and outer tables, so each
				/// class resolves only its own Java members.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$NOTIFICATION", typeof (NOTIFICATION));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.OUTPUT']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$OUTPUT", DoNotGenerateAcw=true)]
			public class OUTPUT : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.OUTPUT']/field[@name='CLIP']"
				[Register ("CLIP")]
				public const int Clip = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.OUTPUT']/field[@name='KEY']"
				[Register ("KEY")]
				public const int Key = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.OUTPUT']/field[@name='USER']"
				[Register ("USER")]
				public const int User = (int) 2;

				/// <summary>
				/// OUTPUT holds Clip 0, Key 1 and User 2, a contiguous run from 0. class_ref
				/// exposes the OUTPUT class handle resolved by _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Points lookups for OUTPUT instances at the OUTPUT Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// The managed type recorded for OUTPUT is used alongside ThresholdClass when
				/// dispatching calls for subclasses.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this to wrap an existing OUTPUT handle.
				/// </summary>
				protected OUTPUT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe OUTPUT () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Early return when Java created the object first and the handle is already in
					// place.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Binding happens before construction, as in every constructor here.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// Created on first use of OUTPUT and kept for the life of the process.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$OUTPUT", typeof (OUTPUT));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.RETURN']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$RETURN", DoNotGenerateAcw=true)]
			public class RETURN : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.RETURN']/field[@name='ERROR_NOTOPENED']"
				[Register ("ERROR_NOTOPENED")]
				public const int ErrorNotopened = (int) -3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.RETURN']/field[@name='ERROR_PARAMETER']"
				[Register ("ERROR_PARAMETER")]
				public const int ErrorParameter = (int) -2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.RETURN']/field[@name='ERROR_UNSUPPORTED']"
				[Register ("ERROR_UNSUPPORTED")]
				public const int ErrorUnsupported = (int) -1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.RETURN']/field[@name='SUCCESS']"
				[Register ("SUCCESS")]
				public const int Success = (int) 0;

				/// <summary>
				/// RETURN holds Success 0 and three negative values: ErrorUnsupported -1,
				/// ErrorParameter -2 and ErrorNotopened -3. Success is the only non-negative value,
				/// so a test of result &lt; 0 covers all three listed errors. Nothing in this
				/// document compares any method result against them.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookups for RETURN instances go to the RETURN Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// This is the RETURN Java class handle, used in the runtime's
				/// virtual-or-non-virtual choice.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing RETURN object handle.
				/// </summary>
				protected RETURN (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe RETURN () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// This check prevents a second Java object when the runtime activated the peer
					// with a handle already set.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Takes ownership of the newly allocated RETURN object before its constructor
					// runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// This is the shared member table for the nested RETURN Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$RETURN", typeof (RETURN));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SUFFIX']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SUFFIX", DoNotGenerateAcw=true)]
			public class SUFFIX : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SUFFIX']/field[@name='LF']"
				[Register ("LF")]
				public const int Lf = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SUFFIX']/field[@name='NONE']"
				[Register ("NONE")]
				public const int None = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SUFFIX']/field[@name='TAB']"
				[Register ("TAB")]
				public const int Tab = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SUFFIX']/field[@name='TAB_LF']"
				[Register ("TAB_LF")]
				public const int TabLf = (int) 3;

				/// <summary>
				/// SUFFIX holds None 0, Lf 1, Tab 2 and TabLf 3. Numerically TabLf equals Lf | Tab
				/// (1 | 2 = 3).
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member lookups for SUFFIX resolve against the SUFFIX Java class through this
				/// table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// SUFFIX class handle for dispatch decisions on subclass instances.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this to wrap a SUFFIX object that Java already holds.
				/// </summary>
				protected SUFFIX (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe SUFFIX () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips creation when the runtime already attached a handle before this body
					// ran.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Ownership of the new object moves to this peer before construction
					// completes.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// The shared SUFFIX table is keyed on the $SUFFIX nested class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SUFFIX", typeof (SUFFIX));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SWING_WIDTH']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SWING_WIDTH", DoNotGenerateAcw=true)]
			public class SWING_WIDTH : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SWING_WIDTH']/field[@name='MAX']"
				[Register ("MAX")]
				public const int Max = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SWING_WIDTH']/field[@name='MIDDLE']"
				[Register ("MIDDLE")]
				public const int Middle = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SWING_WIDTH']/field[@name='NARROW']"
				[Register ("NARROW")]
				public const int Narrow = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SWING_WIDTH']/field[@name='WIDE']"
				[Register ("WIDE")]
				public const int Wide = (int) 1;

				/// <summary>
				/// SWING_WIDTH holds Max 0, Wide 1, Middle 2 and Narrow 3. The numbers do not
				/// follow the declaration order: Max is 0, Wide is 1, and Middle and Narrow take 2
				/// and 3.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Routes SWING_WIDTH member lookups to its own Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// typeof(SWING_WIDTH), compared with GetType() to spot managed subclasses.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing SWING_WIDTH object handle without constructing anything.
				/// </summary>
				protected SWING_WIDTH (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe SWING_WIDTH () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when the handle was pre-set by the runtime.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Creates the object for GetType() and binds it before the Java constructor
					// runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// SWING_WIDTH member table, initialized once and read by every instance.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SWING_WIDTH", typeof (SWING_WIDTH));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SYMBOLOGY", DoNotGenerateAcw=true)]
			public class SYMBOLOGY : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='ALL']"
				[Register ("ALL")]
				public const int All = (int) 999;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='AZTEC']"
				[Register ("AZTEC")]
				public const int Aztec = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODABAR']"
				[Register ("CODABAR")]
				public const int Codabar = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODABLOCKF']"
				[Register ("CODABLOCKF")]
				public const int Codablockf = (int) 3;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODE128']"
				[Register ("CODE128")]
				public const int Code128 = (int) 4;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODE32']"
				[Register ("CODE32")]
				public const int Code32 = (int) 5;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODE39']"
				[Register ("CODE39")]
				public const int Code39 = (int) 6;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='CODE93']"
				[Register ("CODE93")]
				public const int Code93 = (int) 7;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='COMPOSITE']"
				[Register ("COMPOSITE")]
				public const int Composite = (int) 8;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='DATAMATRIX']"
				[Register ("DATAMATRIX")]
				public const int Datamatrix = (int) 9;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='EAN13']"
				[Register ("EAN13")]
				public const int Ean13 = (int) 10;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='EAN8']"
				[Register ("EAN8")]
				public const int Ean8 = (int) 11;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='GS1_128']"
				[Register ("GS1_128")]
				public const int Gs1128 = (int) 12;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='GS1_DATABAR']"
				[Register ("GS1_DATABAR")]
				public const int Gs1Databar = (int) 13;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='HANXIN']"
				[Register ("HANXIN")]
				public const int Hanxin = (int) 14;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='ISBT']"
				[Register ("ISBT")]
				public const int Isbt = (int) 16;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='ITF']"
				[Register ("ITF")]
				public const int Itf = (int) 15;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='MAXICODE']"
				[Register ("MAXICODE")]
				public const int Maxicode = (int) 17;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='MICRO_PDF']"
				[Register ("MICRO_PDF")]
				public const int MicroPdf = (int) 18;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='MSI']"
				[Register ("MSI")]
				public const int Msi = (int) 19;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='PDF417']"
				[Register ("PDF417")]
				public const int Pdf417 = (int) 20;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='QR']"
				[Register ("QR")]
				public const int Qr = (int) 21;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='UPCA']"
				[Register ("UPCA")]
				public const int Upca = (int) 22;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY']/field[@name='UPCE']"
				[Register ("UPCE")]
				public const int Upce = (int) 23;

				/// <summary>
				/// SYMBOLOGY assigns 1 through 23 to individual codes, with no 0, and 999 to All,
				/// which lies far outside that run. Itf is 15 and Isbt is 16 even though they are
				/// declared in the opposite order. A range check of 1..23 would reject All.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookups for SYMBOLOGY instances go to the SYMBOLOGY Java class through this
				/// table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// SYMBOLOGY class handle used for the runtime's dispatch choice.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this to wrap an existing SYMBOLOGY object handle.
				/// </summary>
				protected SYMBOLOGY (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe SYMBOLOGY () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// No second object is created when Java already made one and the handle is
					// set.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// The peer binds to the new object here, before FinishCreateInstance calls the
					// Java constructor.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// This is the shared table for the $SYMBOLOGY nested Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SYMBOLOGY", typeof (SYMBOLOGY));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY_PARAMETER']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SYMBOLOGY_PARAMETER", DoNotGenerateAcw=true)]
			public class SYMBOLOGY_PARAMETER : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY_PARAMETER']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.SYMBOLOGY_PARAMETER']/field[@name='ENABLE']"
				[Register ("ENABLE")]
				public const int Enable = (int) 1;

				/// <summary>
				/// SYMBOLOGY_PARAMETER holds Disable 0 and Enable 1, the same numbers as several
				/// other classes here, so only the class name tells them apart.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Member lookups for SYMBOLOGY_PARAMETER resolve through its own table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// The managed type that marks an instance as exactly SYMBOLOGY_PARAMETER rather
				/// than a subclass.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing SYMBOLOGY_PARAMETER handle.
				/// </summary>
				protected SYMBOLOGY_PARAMETER (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe SYMBOLOGY_PARAMETER () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The early return keeps a runtime-activated peer bound to the object Java
					// created.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// Ownership is taken before construction so callbacks during the constructor
					// find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// SYMBOLOGY_PARAMETER member table, created once per process.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$SYMBOLOGY_PARAMETER", typeof (SYMBOLOGY_PARAMETER));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGERKEY']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$TRIGGERKEY", DoNotGenerateAcw=true)]
			public class TRIGGERKEY : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGERKEY']/field[@name='DISABLE']"
				[Register ("DISABLE")]
				public const int Disable = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGERKEY']/field[@name='ENABLE']"
				[Register ("ENABLE")]
				public const int Enable = (int) 1;

				/// <summary>
				/// TRIGGERKEY holds Disable 0 and Enable 1. class_ref returns the TRIGGERKEY class
				/// handle cached by _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Routes TRIGGERKEY lookups to the TRIGGERKEY Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// TRIGGERKEY class handle for dispatch decisions.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// The runtime uses this to wrap an existing TRIGGERKEY object handle.
				/// </summary>
				protected TRIGGERKEY (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe TRIGGERKEY () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Skips allocation when the handle is already set.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor on the object bound just above.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// This is the shared table for the $TRIGGERKEY nested class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$TRIGGERKEY", typeof (TRIGGERKEY));
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGER_MODE']"
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$TRIGGER_MODE", DoNotGenerateAcw=true)]
			public class TRIGGER_MODE : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGER_MODE']/field[@name='CONTINUOUS']"
				[Register ("CONTINUOUS")]
				public const int Continuous = (int) 1;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGER_MODE']/field[@name='MULTI_STEP']"
				[Register ("MULTI_STEP")]
				public const int MultiStep = (int) 2;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGER_MODE']/field[@name='NORMAL']"
				[Register ("NORMAL")]
				public const int Normal = (int) 0;

				// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.CONSTANT.TRIGGER_MODE']/field[@name='PACKAGE']"
				[Register ("PACKAGE")]
				public const int Package = (int) 3;

				/// <summary>
				/// TRIGGER_MODE holds Normal 0, Continuous 1, MultiStep 2 and Package 3, a
				/// contiguous run from 0 declared out of numeric order.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Lookups for TRIGGER_MODE instances resolve against its own Java class.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// TRIGGER_MODE class handle used in the virtual-or-non-virtual choice.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing TRIGGER_MODE object handle.
				/// </summary>
				protected TRIGGER_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe TRIGGER_MODE () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when Java constructed the object first.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// The peer takes ownership of the new object before its constructor runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}

				/// <summary>
				/// TRIGGER_MODE member table, shared by all instances.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT$TRIGGER_MODE", typeof (TRIGGER_MODE));
			}

			/// <summary>
			/// CONSTANT declares no values of its own; it is a registered Java class whose only
			/// content is the nested classes above. Its own peer members below mirror theirs, bound
			/// to the $CONSTANT class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lookups for a CONSTANT instance resolve against the CONSTANT Java class, not against
			/// any nested class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Handle of the CONSTANT Java class, compared with an instance's class when the
			/// runtime picks a dispatch mode.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing CONSTANT object handle.
			/// </summary>
			protected CONSTANT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe CONSTANT () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime pre-set the handle.
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binding before construction follows the same order as every other constructor
				// here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Member table for CONSTANT only; the nested classes each keep their own.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$CONSTANT", typeof (CONSTANT));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']"
		[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/ScannerLibrary$ScanResult", DoNotGenerateAcw=true)]
		public class ScanResult : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='aimID']"
			[Register ("aimID")]
			public sbyte AimID {
				// Reads the Java field through JNI on each access; nothing is cached on the
				// managed side. The key "aimID.B" gives the field name and JNI type B, a signed
				// 8-bit Java byte, which is why the property is sbyte. A stored byte 0xC8
				// therefore reads as -56.
				get {
					const string __id = "aimID.B";

					try {
						return _members.InstanceFields.GetSByteValue (__id, this);
					} finally {
					}
				}
				// Writes straight into the Java object's field, so Java code sees the new value at
				// once.
				set {
					const string __id = "aimID.B";

					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='aimModifier']"
			[Register ("aimModifier")]
			public sbyte AimModifier {
				// AimModifier uses the same per-access JNI read as AimID, so the value changes
				// here as soon as Java writes the field.
				get {
					const string __id = "aimModifier.B";

					try {
						return _members.InstanceFields.GetSByteValue (__id, this);
					} finally {
					}
				}
				// The sbyte is stored into the Java byte field unchanged, bit for bit.
				set {
					const string __id = "aimModifier.B";

					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='length']"
			[Register ("length")]
			public int Length {
				get {
					const string __id = "length.I";

					try {
						return _members.InstanceFields.GetInt32Value (__id, this);
					} finally {
					}
				}
				// Sets the Java int field directly; no check relates it to the size of Value.
				set {
					const string __id = "length.I";

					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='symbologyID']"
			[Register ("symbologyID")]
			public int SymbologyID {
				// Reads the Java int field symbologyID on each access.
				get {
					const string __id = "symbologyID.I";

					try {
						return _members.InstanceFields.GetInt32Value (__id, this);
					} finally {
					}
				}
				// Stores any int into the field; this property accepts any value, whether or not
				// it matches a CONSTANT.SYMBOLOGY entry.
				set {
					const string __id = "symbologyID.I";

					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='symbologyName']"
			[Register ("symbologyName")]
			public unsafe string SymbologyName {
				// GetObjectValue returns a local reference to the Java string. GetString with
				// TransferLocalRef copies it into a .NET string and releases that reference, so
				// repeated reads do not pile up local references. A null field gives a null
				// string.
				get {
					const string __id = "symbologyName.Ljava/lang/String;";

					try {
						var __rm = _members.InstanceFields.GetObjectValue (__id, this);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				set {
					const string __id = "symbologyName.Ljava/lang/String;";

					// NewString creates a Java string and returns a local reference. The finally
					// deletes that reference after the assignment, since the field then holds the
					// string on its own.
					var __v = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
					} finally {
						JNIEnv.DeleteLocalRef (__v);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='time']"
			[Register ("time")]
			public int Time {
				// Reads the Java int field time on each access.
				get {
					const string __id = "time.I";

					try {
						return _members.InstanceFields.GetInt32Value (__id, this);
					} finally {
					}
				}
				// Writes the Java int field time.
				set {
					const string __id = "time.I";

					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary.ScanResult']/field[@name='value']"
			[Register ("value")]
			public unsafe global::System.Collections.Generic.IList<byte>? Value {
				// The key's "[B" marks a Java byte[] field. FromJniHandle takes over the returned
				// local reference and gives null for a null field. Java bytes are signed and C#
				// bytes are not, so a Java -1 appears here as 255.
				get {
					const string __id = "value.[B";

					try {
						var __rm = _members.InstanceFields.GetObjectValue (__id, this);
						return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				set {
					const string __id = "value.[B";

					// ToLocalJniHandle builds a Java byte array from the list and returns a local
					// reference. The finally releases it once the field has been set.
					var __v = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
					} finally {
						JNIEnv.DeleteLocalRef (__v);
					}
				}
			}

			/// <summary>
			/// ScanResult's own class handle, separate from the outer scanner class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Field access on ScanResult resolves through this table, using the "name.type" keys
			/// in the properties above.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold pair for ScanResult works as in the constant classes.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap an existing ScanResult Java object, for example when
			/// the n_GetScanResult callback receives one from Java.
			/// </summary>
			protected ScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Creates an empty ScanResult Java object through its no-argument constructor, bound
			/// to this peer.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe ScanResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime already attached a handle.
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Ownership of the new ScanResult object moves to this peer before the Java
				// constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Keyed on the $ScanResult nested name, so its field IDs are resolved on that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary$ScanResult", typeof (ScanResult));
		}
		/// <summary>
		/// Member table for the outer scanner class, shared by every instance and used by all the
		/// getters and methods below. Each one finds its Java method here by a "name.signature"
		/// key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/ScannerLibrary", typeof (ScannerLibrary));
		/// <summary>
		/// Declared new because the base Java.Lang.Object already has a class_ref; this one returns
		/// the scanner class handle instead.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every InvokeVirtual* call below goes through the table returned here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Together with ThresholdType, this lets the method helpers detect a managed subclass.
		/// Calls on such instances go non-virtually to this Java class's implementation, so a
		/// managed override that calls base does not bounce back into itself through Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, typeof(ScannerLibrary).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java scanner object; GetObject in the n_ callbacks below creates a
		/// peer this way when none exists yet.
		/// </summary>
		protected ScannerLibrary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/constructor[@name='ScannerLibrary' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScannerLibrary () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A pre-set handle means Java built the object and the runtime is only running managed
			// construction, so no new object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates a Java object of the class registered for GetType(), which is a different
			// Java class when a managed subclass is being constructed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes ownership before the constructor runs, so Java calling an overridden
			// method from its constructor still finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java "()V" constructor; the scanner object is usable only after this
			// returns.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate Java calls when a managed subclass overrides APIVersion. The static
		/// field keeps it reachable, because native code keeps only a function pointer to it.
		/// </summary>
		static Delegate cb_getAPIVersion;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named by the third Register argument on the APIVersion getter. The
		/// runtime looks it up by that name when it registers native methods for a subclass, so
		/// renaming it breaks the link.
		/// </summary>
		static Delegate GetGetAPIVersionHandler ()
		{
			// CreateDelegate wraps n_GetAPIVersion so a managed exception is passed to Java
			// instead of crossing the JNI boundary unhandled. The wrapper is built on the first
			// call and reused afterward.
			if (cb_getAPIVersion == null)
				cb_getAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAPIVersion);
			return cb_getAPIVersion;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the calling object without taking
		/// its reference (DoNotTransfer), reads the possibly overridden property, and returns a new
		/// Java string local reference that JNI passes back to the Java caller.
		/// </summary>
		static IntPtr n_GetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.APIVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property over the Java getter. A subclass may override it, and Java callers
		/// then see the override through n_GetAPIVersion.
		/// </summary>
		public virtual unsafe string APIVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getAPIVersion' and count(parameter)=0]"
			[Register ("getAPIVersion", "()Ljava/lang/String;", "GetGetAPIVersionHandler")]
			get {
				const string __id = "getAPIVersion.()Ljava/lang/String;";
				// Returns a local reference to the Java string result, or a zero handle for null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a .NET string and releases the local reference in
				// one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Keeps the CenteringWindow callback delegate reachable for as long as native code may
		/// call it.
		/// </summary>
		static Delegate cb_getCenteringWindow;
#pragma warning disable 0169
		static Delegate GetGetCenteringWindowHandler ()
		{
			if (cb_getCenteringWindow == null)
				cb_getCenteringWindow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCenteringWindow);
			return cb_getCenteringWindow;
		}

		/// <summary>
		/// Java-side entry for getCenteringWindow; the int from the managed property is returned to
		/// Java directly, with no conversion.
		/// </summary>
		static int n_GetCenteringWindow (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CenteringWindow;
		}
#pragma warning restore 0169

		public virtual unsafe int CenteringWindow {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getCenteringWindow' and count(parameter)=0]"
			[Register ("getCenteringWindow", "()I", "GetGetCenteringWindowHandler")]
			get {
				const string __id = "getCenteringWindow.()I";
				// InvokeVirtualInt32Method returns the Java int unchanged and with no range check.
				// CONSTANT.CENTERING_WINDOW_MODE shares its int type, but no code here ties the
				// two together.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the Delimiter callback.
		/// </summary>
		static Delegate cb_getDelimiter;
#pragma warning disable 0169
		static Delegate GetGetDelimiterHandler ()
		{
			if (cb_getDelimiter == null)
				cb_getDelimiter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDelimiter);
			return cb_getDelimiter;
		}

		/// <summary>
		/// Returns the managed Delimiter value to Java; no constant class in this document lists
		/// values for it.
		/// </summary>
		static int n_GetDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Delimiter;
		}
#pragma warning restore 0169

		public virtual unsafe int Delimiter {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getDelimiter' and count(parameter)=0]"
			[Register ("getDelimiter", "()I", "GetGetDelimiterHandler")]
			get {
				const string __id = "getDelimiter.()I";
				// The "()I" part of the key is the JNI signature: no parameters, int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the DetectionAreaSize callback.
		/// </summary>
		static Delegate cb_getDetectionAreaSize;
#pragma warning disable 0169
		static Delegate GetGetDetectionAreaSizeHandler ()
		{
			if (cb_getDetectionAreaSize == null)
				cb_getDetectionAreaSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDetectionAreaSize);
			return cb_getDetectionAreaSize;
		}

		/// <summary>
		/// Java reaches the managed DetectionAreaSize getter here only through a subclass
		/// registration that names GetGetDetectionAreaSizeHandler.
		/// </summary>
		static int n_GetDetectionAreaSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DetectionAreaSize;
		}
#pragma warning restore 0169

		public virtual unsafe int DetectionAreaSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getDetectionAreaSize' and count(parameter)=0]"
			[Register ("getDetectionAreaSize", "()I", "GetGetDetectionAreaSizeHandler")]
			get {
				const string __id = "getDetectionAreaSize.()I";
				// Fetches the Java int on each read; nothing is cached, so successive reads can
				// differ if Java state changes between them.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the ImageDataSize callback.
		/// </summary>
		static Delegate cb_getImageDataSize;
#pragma warning disable 0169
		static Delegate GetGetImageDataSizeHandler ()
		{
			if (cb_getImageDataSize == null)
				cb_getImageDataSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageDataSize);
			return cb_getImageDataSize;
		}

		/// <summary>
		/// Passes the managed ImageDataSize straight back to Java.
		/// </summary>
		static int n_GetImageDataSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageDataSize;
		}
#pragma warning restore 0169

		public virtual unsafe int ImageDataSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getImageDataSize' and count(parameter)=0]"
			[Register ("getImageDataSize", "()I", "GetGetImageDataSizeHandler")]
			get {
				const string __id = "getImageDataSize.()I";
				// The int comes straight from the Java getter and is not tied here to any buffer
				// size; no method in this document uses it to size an array.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the InverseMode callback.
		/// </summary>
		static Delegate cb_getInverseMode;
#pragma warning disable 0169
		static Delegate GetGetInverseModeHandler ()
		{
			if (cb_getInverseMode == null)
				cb_getInverseMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetInverseMode);
			return cb_getInverseMode;
		}

		/// <summary>
		/// Returns the managed InverseMode to Java unchanged.
		/// </summary>
		static int n_GetInverseMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InverseMode;
		}
#pragma warning restore 0169

		public virtual unsafe int InverseMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getInverseMode' and count(parameter)=0]"
			[Register ("getInverseMode", "()I", "GetGetInverseModeHandler")]
			get {
				const string __id = "getInverseMode.()I";
				// The result shares its int type with CONSTANT.INVERSE, whose values run 0 to 2,
				// but no check limits it to that range.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the IsScannerOpen callback.
		/// </summary>
		static Delegate cb_isScannerOpen;
#pragma warning disable 0169
		static Delegate GetIsScannerOpenHandler ()
		{
			if (cb_isScannerOpen == null)
				cb_isScannerOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScannerOpen);
			return cb_isScannerOpen;
		}

		/// <summary>
		/// Returns the managed bool, which JNI turns into a Java boolean for the caller.
		/// </summary>
		static bool n_IsScannerOpen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsScannerOpen;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsScannerOpen {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='isScannerOpen' and count(parameter)=0]"
			[Register ("isScannerOpen", "()Z", "GetIsScannerOpenHandler")]
			get {
				const string __id = "isScannerOpen.()Z";
				// InvokeVirtualBooleanMethod matches the "()Z" signature, where Z is the JNI code
				// for boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the LaserHighlightMode callback.
		/// </summary>
		static Delegate cb_getLaserHighlightMode;
#pragma warning disable 0169
		static Delegate GetGetLaserHighlightModeHandler ()
		{
			if (cb_getLaserHighlightMode == null)
				cb_getLaserHighlightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLaserHighlightMode);
			return cb_getLaserHighlightMode;
		}

		/// <summary>
		/// Returns the managed LaserHighlightMode to Java.
		/// </summary>
		static int n_GetLaserHighlightMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LaserHighlightMode;
		}
#pragma warning restore 0169

		public virtual unsafe int LaserHighlightMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getLaserHighlightMode' and count(parameter)=0]"
			[Register ("getLaserHighlightMode", "()I", "GetGetLaserHighlightModeHandler")]
			get {
				const string __id = "getLaserHighlightMode.()I";
				// Plain int read; CONSTANT.LASER_HIGHLIGHT_MODE lists 0 and 1, but any int the
				// Java side returns comes through.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the LaserSwingWidth callback.
		/// </summary>
		static Delegate cb_getLaserSwingWidth;
#pragma warning disable 0169
		static Delegate GetGetLaserSwingWidthHandler ()
		{
			if (cb_getLaserSwingWidth == null)
				cb_getLaserSwingWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLaserSwingWidth);
			return cb_getLaserSwingWidth;
		}

		/// <summary>
		/// Returns the managed LaserSwingWidth to Java.
		/// </summary>
		static int n_GetLaserSwingWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LaserSwingWidth;
		}
#pragma warning restore 0169

		public virtual unsafe int LaserSwingWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getLaserSwingWidth' and count(parameter)=0]"
			[Register ("getLaserSwingWidth", "()I", "GetGetLaserSwingWidthHandler")]
			get {
				const string __id = "getLaserSwingWidth.()I";
				// The int is passed through as is; CONSTANT.SWING_WIDTH uses 0 to 3 for its
				// values.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the LightMode callback.
		/// </summary>
		static Delegate cb_getLightMode;
#pragma warning disable 0169
		static Delegate GetGetLightModeHandler ()
		{
			if (cb_getLightMode == null)
				cb_getLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLightMode);
			return cb_getLightMode;
		}

		/// <summary>
		/// Returns the managed LightMode to Java.
		/// </summary>
		static int n_GetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LightMode;
		}
#pragma warning restore 0169

		public virtual unsafe int LightMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getLightMode' and count(parameter)=0]"
			[Register ("getLightMode", "()I", "GetGetLightModeHandler")]
			get {
				const string __id = "getLightMode.()I";
				// The Java int is returned unchanged; in CONSTANT.LIGHT_MODE, 3 is the numeric OR
				// of 1 and 2.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the ModuleVersion callback, which uses the object-returning delegate
		/// shape _JniMarshal_PP_L.
		/// </summary>
		static Delegate cb_getModuleVersion;
#pragma warning disable 0169
		static Delegate GetGetModuleVersionHandler ()
		{
			if (cb_getModuleVersion == null)
				cb_getModuleVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleVersion);
			return cb_getModuleVersion;
		}

		/// <summary>
		/// Converts the managed string to a new Java string local reference for the Java caller; a
		/// null property gives Java a null reference.
		/// </summary>
		static IntPtr n_GetModuleVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ModuleVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string ModuleVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getModuleVersion' and count(parameter)=0]"
			[Register ("getModuleVersion", "()Ljava/lang/String;", "GetGetModuleVersionHandler")]
			get {
				const string __id = "getModuleVersion.()Ljava/lang/String;";
				// Invokes the Java getter for an object result, receiving a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is released as part of the conversion, as in APIVersion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the NotificationLED callback.
		/// </summary>
		static Delegate cb_getNotificationLED;
#pragma warning disable 0169
		static Delegate GetGetNotificationLEDHandler ()
		{
			if (cb_getNotificationLED == null)
				cb_getNotificationLED = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNotificationLED);
			return cb_getNotificationLED;
		}

		/// <summary>
		/// Returns the managed NotificationLED to Java.
		/// </summary>
		static int n_GetNotificationLED (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotificationLED;
		}
#pragma warning restore 0169

		public virtual unsafe int NotificationLED {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getNotificationLED' and count(parameter)=0]"
			[Register ("getNotificationLED", "()I", "GetGetNotificationLEDHandler")]
			get {
				const string __id = "getNotificationLED.()I";
				// LED values in CONSTANT.NOTIFICATION are 0 and 1, but this read returns any int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the NotificationSound callback.
		/// </summary>
		static Delegate cb_getNotificationSound;
#pragma warning disable 0169
		static Delegate GetGetNotificationSoundHandler ()
		{
			if (cb_getNotificationSound == null)
				cb_getNotificationSound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNotificationSound);
			return cb_getNotificationSound;
		}

		/// <summary>
		/// Returns the managed NotificationSound to Java.
		/// </summary>
		static int n_GetNotificationSound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotificationSound;
		}
#pragma warning restore 0169

		public virtual unsafe int NotificationSound {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getNotificationSound' and count(parameter)=0]"
			[Register ("getNotificationSound", "()I", "GetGetNotificationSoundHandler")]
			get {
				const string __id = "getNotificationSound.()I";
				// The raw Java int; SOUND_ALL_ON 3 is numerically FAIL_ON 1 | SUCCESS_ON 2.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the NotificationVibrator callback.
		/// </summary>
		static Delegate cb_getNotificationVibrator;
#pragma warning disable 0169
		static Delegate GetGetNotificationVibratorHandler ()
		{
			if (cb_getNotificationVibrator == null)
				cb_getNotificationVibrator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNotificationVibrator);
			return cb_getNotificationVibrator;
		}

		/// <summary>
		/// Returns the managed NotificationVibrator to Java.
		/// </summary>
		static int n_GetNotificationVibrator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotificationVibrator;
		}
#pragma warning restore 0169

		public virtual unsafe int NotificationVibrator {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getNotificationVibrator' and count(parameter)=0]"
			[Register ("getNotificationVibrator", "()I", "GetGetNotificationVibratorHandler")]
			get {
				const string __id = "getNotificationVibrator.()I";
				// The raw Java int; VIBRATOR values use the same 0 to 3 numbers as SOUND.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the NumberOfBarcodes callback.
		/// </summary>
		static Delegate cb_getNumberOfBarcodes;
#pragma warning disable 0169
		static Delegate GetGetNumberOfBarcodesHandler ()
		{
			if (cb_getNumberOfBarcodes == null)
				cb_getNumberOfBarcodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumberOfBarcodes);
			return cb_getNumberOfBarcodes;
		}

		/// <summary>
		/// Returns the managed NumberOfBarcodes to Java.
		/// </summary>
		static int n_GetNumberOfBarcodes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumberOfBarcodes;
		}
#pragma warning restore 0169

		public virtual unsafe int NumberOfBarcodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getNumberOfBarcodes' and count(parameter)=0]"
			[Register ("getNumberOfBarcodes", "()I", "GetGetNumberOfBarcodesHandler")]
			get {
				const string __id = "getNumberOfBarcodes.()I";
				// Int read with no limits applied here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the OutputType callback.
		/// </summary>
		static Delegate cb_getOutputType;
#pragma warning disable 0169
		static Delegate GetGetOutputTypeHandler ()
		{
			if (cb_getOutputType == null)
				cb_getOutputType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOutputType);
			return cb_getOutputType;
		}

		/// <summary>
		/// Returns the managed OutputType to Java.
		/// </summary>
		static int n_GetOutputType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OutputType;
		}
#pragma warning restore 0169

		public virtual unsafe int OutputType {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getOutputType' and count(parameter)=0]"
			[Register ("getOutputType", "()I", "GetGetOutputTypeHandler")]
			get {
				const string __id = "getOutputType.()I";
				// The result shares its int type with CONSTANT.OUTPUT (0 to 2) without being
				// checked against it.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the ScannerAPO callback.
		/// </summary>
		static Delegate cb_getScannerAPO;
#pragma warning disable 0169
		static Delegate GetGetScannerAPOHandler ()
		{
			if (cb_getScannerAPO == null)
				cb_getScannerAPO = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScannerAPO);
			return cb_getScannerAPO;
		}

		/// <summary>
		/// Returns the managed ScannerAPO to Java.
		/// </summary>
		static int n_GetScannerAPO (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScannerAPO;
		}
#pragma warning restore 0169

		public virtual unsafe int ScannerAPO {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getScannerAPO' and count(parameter)=0]"
			[Register ("getScannerAPO", "()I", "GetGetScannerAPOHandler")]
			get {
				const string __id = "getScannerAPO.()I";
				// Java int passed through unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the StreamDataSize callback.
		/// </summary>
		static Delegate cb_getStreamDataSize;
#pragma warning disable 0169
		static Delegate GetGetStreamDataSizeHandler ()
		{
			if (cb_getStreamDataSize == null)
				cb_getStreamDataSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStreamDataSize);
			return cb_getStreamDataSize;
		}

		/// <summary>
		/// Returns the managed StreamDataSize to Java.
		/// </summary>
		static int n_GetStreamDataSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StreamDataSize;
		}
#pragma warning restore 0169

		public virtual unsafe int StreamDataSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getStreamDataSize' and count(parameter)=0]"
			[Register ("getStreamDataSize", "()I", "GetGetStreamDataSizeHandler")]
			get {
				const string __id = "getStreamDataSize.()I";
				// Plain int from the Java getter; ReadStream does not read it, so callers size its
				// buffer themselves.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the Suffix callback.
		/// </summary>
		static Delegate cb_getSuffix;
#pragma warning disable 0169
		static Delegate GetGetSuffixHandler ()
		{
			if (cb_getSuffix == null)
				cb_getSuffix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSuffix);
			return cb_getSuffix;
		}

		/// <summary>
		/// Returns the managed Suffix to Java.
		/// </summary>
		static int n_GetSuffix (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Suffix;
		}
#pragma warning restore 0169

		public virtual unsafe int Suffix {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSuffix' and count(parameter)=0]"
			[Register ("getSuffix", "()I", "GetGetSuffixHandler")]
			get {
				const string __id = "getSuffix.()I";
				// Shares its int type with CONSTANT.SUFFIX, whose 3 is numerically Lf 1 | Tab 2.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the TriggerKeyEnable callback.
		/// </summary>
		static Delegate cb_getTriggerKeyEnable;
#pragma warning disable 0169
		static Delegate GetGetTriggerKeyEnableHandler ()
		{
			if (cb_getTriggerKeyEnable == null)
				cb_getTriggerKeyEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTriggerKeyEnable);
			return cb_getTriggerKeyEnable;
		}

		/// <summary>
		/// Returns the managed TriggerKeyEnable to Java.
		/// </summary>
		static int n_GetTriggerKeyEnable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TriggerKeyEnable;
		}
#pragma warning restore 0169

		public virtual unsafe int TriggerKeyEnable {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getTriggerKeyEnable' and count(parameter)=0]"
			[Register ("getTriggerKeyEnable", "()I", "GetGetTriggerKeyEnableHandler")]
			get {
				const string __id = "getTriggerKeyEnable.()I";
				// Despite the name it returns an int rather than a bool; CONSTANT.TRIGGERKEY lists
				// 0 and 1.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the TriggerKeyMode callback.
		/// </summary>
		static Delegate cb_getTriggerKeyMode;
#pragma warning disable 0169
		static Delegate GetGetTriggerKeyModeHandler ()
		{
			if (cb_getTriggerKeyMode == null)
				cb_getTriggerKeyMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTriggerKeyMode);
			return cb_getTriggerKeyMode;
		}

		/// <summary>
		/// Returns the managed TriggerKeyMode to Java.
		/// </summary>
		static int n_GetTriggerKeyMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TriggerKeyMode;
		}
#pragma warning restore 0169

		public virtual unsafe int TriggerKeyMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getTriggerKeyMode' and count(parameter)=0]"
			[Register ("getTriggerKeyMode", "()I", "GetGetTriggerKeyModeHandler")]
			get {
				const string __id = "getTriggerKeyMode.()I";
				// Shares its int type with CONSTANT.TRIGGER_MODE (0 to 3), with no check.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the TriggerKeyTimeout callback.
		/// </summary>
		static Delegate cb_getTriggerKeyTimeout;
#pragma warning disable 0169
		static Delegate GetGetTriggerKeyTimeoutHandler ()
		{
			if (cb_getTriggerKeyTimeout == null)
				cb_getTriggerKeyTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTriggerKeyTimeout);
			return cb_getTriggerKeyTimeout;
		}

		/// <summary>
		/// Returns the managed TriggerKeyTimeout to Java.
		/// </summary>
		static int n_GetTriggerKeyTimeout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TriggerKeyTimeout;
		}
#pragma warning restore 0169

		public virtual unsafe int TriggerKeyTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getTriggerKeyTimeout' and count(parameter)=0]"
			[Register ("getTriggerKeyTimeout", "()I", "GetGetTriggerKeyTimeoutHandler")]
			get {
				const string __id = "getTriggerKeyTimeout.()I";
				// The int is passed through; its unit is not stated anywhere in this document.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for CaptureImage; _JniMarshal_PPL_I takes one reference argument, the
		/// byte array, and returns int.
		/// </summary>
		static Delegate cb_captureImage_arrayB;
#pragma warning disable 0169
		static Delegate GetCaptureImage_arrayBHandler ()
		{
			if (cb_captureImage_arrayB == null)
				cb_captureImage_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CaptureImage_arrayB);
			return cb_captureImage_arrayB;
		}

		/// <summary>
		/// Java-side entry for captureImage, reached when a managed subclass overrides
		/// CaptureImage.
		/// </summary>
		static int n_CaptureImage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes a managed copy of the Java array; DoNotTransfer leaves the caller's
			// reference alone. A null Java array gives null.
			var p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.CaptureImage (p0);
			// Copies the managed array back into the Java array so that bytes the override wrote
			// reach the Java caller. A null array skips this step.
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='captureImage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("captureImage", "([B)I", "GetCaptureImage_arrayBHandler")]
		public virtual unsafe int CaptureImage (byte[]? p0)
		{
			// The "([B)I" signature: one byte[] parameter, int result.
			const string __id = "captureImage.([B)I";
			// NewArray copies the managed bytes into a new Java array and returns a local
			// reference. Java works on this copy, not on p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The argument block is stack-allocated for the call only; slot 0 carries the
				// array reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Returns the Java int result; the buffer contents are a separate output carried
				// back by the finally block.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// The copy-back runs even if the Java call throws. For example, if p0 is four zero
				// bytes and Java fills its copy with 1, 2, 3, 4, the next line moves those bytes
				// into p0. With a null p0 nothing is copied or released.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the local array reference so repeated calls do not fill the JNI
					// local-reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the CloseScanner callback.
		/// </summary>
		static Delegate cb_closeScanner;
#pragma warning disable 0169
		static Delegate GetCloseScannerHandler ()
		{
			if (cb_closeScanner == null)
				cb_closeScanner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_CloseScanner);
			return cb_closeScanner;
		}

		/// <summary>
		/// Returns the int from the managed CloseScanner to Java.
		/// </summary>
		static int n_CloseScanner (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CloseScanner ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='closeScanner' and count(parameter)=0]"
		[Register ("closeScanner", "()I", "GetCloseScannerHandler")]
		public virtual unsafe int CloseScanner ()
		{
			const string __id = "closeScanner.()I";
			// A null argument pointer matches the empty parameter list in "()I".
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the single-int GetInternalParameter overload; its name carries _I to
		/// tell it apart from the array overload.
		/// </summary>
		static Delegate cb_getInternalParameter_I;
#pragma warning disable 0169
		static Delegate GetGetInternalParameter_IHandler ()
		{
			if (cb_getInternalParameter_I == null)
				cb_getInternalParameter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetInternalParameter_I);
			return cb_getInternalParameter_I;
		}

		/// <summary>
		/// Forwards the Java int argument to the managed overload and returns its result.
		/// </summary>
		static int n_GetInternalParameter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetInternalParameter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getInternalParameter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getInternalParameter", "(I)I", "GetGetInternalParameter_IHandler")]
		public virtual unsafe int GetInternalParameter (int p0)
		{
			const string __id = "getInternalParameter.(I)I";
			// One stack slot holds the int argument by value; there is no reference to release
			// afterward.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The key "getInternalParameter.(I)I" selects the int overload; the signature
			// separates it from "([I[I)I" below.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the two-array GetInternalParameter overload.
		/// </summary>
		static Delegate cb_getInternalParameter_arrayIarrayI;
#pragma warning disable 0169
		static Delegate GetGetInternalParameter_arrayIarrayIHandler ()
		{
			if (cb_getInternalParameter_arrayIarrayI == null)
				cb_getInternalParameter_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetInternalParameter_arrayIarrayI);
			return cb_getInternalParameter_arrayIarrayI;
		}

		/// <summary>
		/// Java-side entry with two int arrays; each becomes a managed copy.
		/// </summary>
		static int n_GetInternalParameter_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The first array is copied into a new managed int[], or null.
			var p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			var p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Both managed copies are passed to the possibly overridden method.
			int __ret = __this.GetInternalParameter (p0, p1);
			// Each array is copied back on its own, so a null first array does not stop the second
			// from reaching Java.
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p1 is not null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getInternalParameter' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
		[Register ("getInternalParameter", "([I[I)I", "GetGetInternalParameter_arrayIarrayIHandler")]
		public virtual unsafe int GetInternalParameter (int[]? p0, int[]? p1)
		{
			// The "([I[I)I" signature: two int[] parameters, int result.
			const string __id = "getInternalParameter.([I[I)I";
			// Both managed arrays are copied into new Java arrays before the call; a null array
			// becomes a null Java argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0), native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Java may write into either array copy; those writes come back in the finally
				// block.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and release run per array. For example, with p0 = {5} and p1 = null,
				// only p0 is refreshed from Java and only its local reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// The second array is refreshed from Java and released here, independently of the
				// first.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Delegate cache for GetScanResult; the long name encodes the parameter's Java type.
		/// </summary>
		static Delegate cb_getScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_;
#pragma warning disable 0169
		static Delegate GetGetScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_Handler ()
		{
			if (cb_getScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_ == null)
				cb_getScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_);
			return cb_getScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_;
		}

		/// <summary>
		/// Java-side entry for getScanResult, passing a ScanResult reference in.
		/// </summary>
		static int n_GetScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates the managed ScanResult peer for the Java object without taking its
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary.ScanResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override receives the same Java object, so fields it writes through ScanResult
			// properties reach the Java caller directly, with no copying.
			return __this.GetScanResult (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getScanResult' and count(parameter)=1 and parameter[1][@type='jp.dordario.ht.devicelibrary.ScannerLibrary.ScanResult']]"
		[Register ("getScanResult", "(Ljp/dordario/ht/devicelibrary/ScannerLibrary$ScanResult;)I", "GetGetScanResult_Ljp_dordario_ht_devicelibrary_ScannerLibrary_ScanResult_Handler")]
		public virtual unsafe int GetScanResult (global::JP.Dordario.HT.Devicelibrary.ScannerLibrary.ScanResult? p0)
		{
			// The signature names the nested Java class with $ in its binary name.
			const string __id = "getScanResult.(Ljp/dordario/ht/devicelibrary/ScannerLibrary$ScanResult;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the peer's existing handle, or a null reference when p0 is null. Unlike
			// arrays, no copy is made, so any Java writes to the object's fields show up through
			// p0's properties at once.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			// Keeps p0 alive until the call returns, so the garbage collector cannot finalize the
			// peer and release its handle while Java is still using it.
			GC.KeepAlive (p0);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyCheckCount.
		/// </summary>
		static Delegate cb_getSymbologyCheckCount_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyCheckCount_IHandler ()
		{
			if (cb_getSymbologyCheckCount_I == null)
				cb_getSymbologyCheckCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyCheckCount_I);
			return cb_getSymbologyCheckCount_I;
		}

		/// <summary>
		/// Forwards the int argument from Java to the managed method.
		/// </summary>
		static int n_GetSymbologyCheckCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyCheckCount (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyCheckCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyCheckCount", "(I)I", "GetGetSymbologyCheckCount_IHandler")]
		public virtual unsafe int GetSymbologyCheckCount (int p0)
		{
			const string __id = "getSymbologyCheckCount.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The single int argument is passed by value in slot 0.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyEnable.
		/// </summary>
		static Delegate cb_getSymbologyEnable_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyEnable_IHandler ()
		{
			if (cb_getSymbologyEnable_I == null)
				cb_getSymbologyEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyEnable_I);
			return cb_getSymbologyEnable_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed GetSymbologyEnable.
		/// </summary>
		static int n_GetSymbologyEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyEnable", "(I)I", "GetGetSymbologyEnable_IHandler")]
		public virtual unsafe int GetSymbologyEnable (int p0)
		{
			const string __id = "getSymbologyEnable.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java int unchanged; SYMBOLOGY_PARAMETER's 0 and 1 share this type but
			// are not enforced here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyMax.
		/// </summary>
		static Delegate cb_getSymbologyMax_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyMax_IHandler ()
		{
			if (cb_getSymbologyMax_I == null)
				cb_getSymbologyMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyMax_I);
			return cb_getSymbologyMax_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed GetSymbologyMax.
		/// </summary>
		static int n_GetSymbologyMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyMax (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyMax' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyMax", "(I)I", "GetGetSymbologyMax_IHandler")]
		public virtual unsafe int GetSymbologyMax (int p0)
		{
			const string __id = "getSymbologyMax.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Plain int-in, int-out Java call.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyMaxDefault.
		/// </summary>
		static Delegate cb_getSymbologyMaxDefault_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyMaxDefault_IHandler ()
		{
			if (cb_getSymbologyMaxDefault_I == null)
				cb_getSymbologyMaxDefault_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyMaxDefault_I);
			return cb_getSymbologyMaxDefault_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed GetSymbologyMaxDefault.
		/// </summary>
		static int n_GetSymbologyMaxDefault_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyMaxDefault (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyMaxDefault' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyMaxDefault", "(I)I", "GetGetSymbologyMaxDefault_IHandler")]
		public virtual unsafe int GetSymbologyMaxDefault (int p0)
		{
			const string __id = "getSymbologyMaxDefault.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns whatever int the Java method gives; no relation to GetSymbologyMax is
			// checked here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyMin.
		/// </summary>
		static Delegate cb_getSymbologyMin_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyMin_IHandler ()
		{
			if (cb_getSymbologyMin_I == null)
				cb_getSymbologyMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyMin_I);
			return cb_getSymbologyMin_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed GetSymbologyMin.
		/// </summary>
		static int n_GetSymbologyMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyMin (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyMin' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyMin", "(I)I", "GetGetSymbologyMin_IHandler")]
		public virtual unsafe int GetSymbologyMin (int p0)
		{
			const string __id = "getSymbologyMin.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Plain int-in, int-out Java call.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyMinDefault.
		/// </summary>
		static Delegate cb_getSymbologyMinDefault_I;
#pragma warning disable 0169
		static Delegate GetGetSymbologyMinDefault_IHandler ()
		{
			if (cb_getSymbologyMinDefault_I == null)
				cb_getSymbologyMinDefault_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSymbologyMinDefault_I);
			return cb_getSymbologyMinDefault_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed GetSymbologyMinDefault.
		/// </summary>
		static int n_GetSymbologyMinDefault_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyMinDefault (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyMinDefault' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSymbologyMinDefault", "(I)I", "GetGetSymbologyMinDefault_IHandler")]
		public virtual unsafe int GetSymbologyMinDefault (int p0)
		{
			const string __id = "getSymbologyMinDefault.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java int unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for GetSymbologyProperty; _JniMarshal_PPII_I takes two ints.
		/// </summary>
		static Delegate cb_getSymbologyProperty_II;
#pragma warning disable 0169
		static Delegate GetGetSymbologyProperty_IIHandler ()
		{
			if (cb_getSymbologyProperty_II == null)
				cb_getSymbologyProperty_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetSymbologyProperty_II);
			return cb_getSymbologyProperty_II;
		}

		/// <summary>
		/// Forwards both ints from Java, in order, to the managed method.
		/// </summary>
		static int n_GetSymbologyProperty_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSymbologyProperty (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='getSymbologyProperty' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getSymbologyProperty", "(II)I", "GetGetSymbologyProperty_IIHandler")]
		public virtual unsafe int GetSymbologyProperty (int p0, int p1)
		{
			const string __id = "getSymbologyProperty.(II)I";
			// Two stack slots, filled in signature order: p0 first, then p1. Swapping them would
			// pass the arguments to Java reversed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the OpenScanner callback.
		/// </summary>
		static Delegate cb_openScanner;
#pragma warning disable 0169
		static Delegate GetOpenScannerHandler ()
		{
			if (cb_openScanner == null)
				cb_openScanner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_OpenScanner);
			return cb_openScanner;
		}

		/// <summary>
		/// Returns the int from the managed OpenScanner to Java.
		/// </summary>
		static int n_OpenScanner (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OpenScanner ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='openScanner' and count(parameter)=0]"
		[Register ("openScanner", "()I", "GetOpenScannerHandler")]
		public virtual unsafe int OpenScanner ()
		{
			const string __id = "openScanner.()I";
			// A no-argument Java call; the int result is returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for ReadStream, which takes a byte[] like CaptureImage.
		/// </summary>
		static Delegate cb_readStream_arrayB;
#pragma warning disable 0169
		static Delegate GetReadStream_arrayBHandler ()
		{
			if (cb_readStream_arrayB == null)
				cb_readStream_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadStream_arrayB);
			return cb_readStream_arrayB;
		}

		/// <summary>
		/// Java-side entry for readStream; the array makes the same copy-in, copy-back trip as in
		/// the CaptureImage callback.
		/// </summary>
		static int n_ReadStream_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes a managed copy of the Java buffer for the override to fill.
			var p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadStream (p0);
			// Writes the managed bytes back into the Java array so the Java caller sees what the
			// override wrote.
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='readStream' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("readStream", "([B)I", "GetReadStream_arrayBHandler")]
		public virtual unsafe int ReadStream (byte[]? p0)
		{
			const string __id = "readStream.([B)I";
			// Java reads into a new Java array built from p0, not into p0 directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The int result is returned before the finally block runs, but the finally still
				// refreshes p0 before control reaches the caller.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copies the Java buffer back into p0 and releases the local reference. A p0 of
				// length 0 round-trips as an empty array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for SetCenteringWindow.
		/// </summary>
		static Delegate cb_setCenteringWindow_I;
#pragma warning disable 0169
		static Delegate GetSetCenteringWindow_IHandler ()
		{
			if (cb_setCenteringWindow_I == null)
				cb_setCenteringWindow_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetCenteringWindow_I);
			return cb_setCenteringWindow_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetCenteringWindow and returns its int.
		/// </summary>
		static int n_SetCenteringWindow_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetCenteringWindow (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setCenteringWindow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCenteringWindow", "(I)I", "GetSetCenteringWindow_IHandler")]
		public virtual unsafe int SetCenteringWindow (int p0)
		{
			const string __id = "setCenteringWindow.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Sends p0 to Java with no check against CONSTANT.CENTERING_WINDOW_MODE. The setting
			// is read back separately through the CenteringWindow property.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetDefaultAll.
		/// </summary>
		static Delegate cb_setDefaultAll;
#pragma warning disable 0169
		static Delegate GetSetDefaultAllHandler ()
		{
			if (cb_setDefaultAll == null)
				cb_setDefaultAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_SetDefaultAll);
			return cb_setDefaultAll;
		}

		/// <summary>
		/// Returns the int from the managed SetDefaultAll to Java.
		/// </summary>
		static int n_SetDefaultAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetDefaultAll ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setDefaultAll' and count(parameter)=0]"
		[Register ("setDefaultAll", "()I", "GetSetDefaultAllHandler")]
		public virtual unsafe int SetDefaultAll ()
		{
			const string __id = "setDefaultAll.()I";
			// No arguments; the Java int result is returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for SetDelimiter.
		/// </summary>
		static Delegate cb_setDelimiter_I;
#pragma warning disable 0169
		static Delegate GetSetDelimiter_IHandler ()
		{
			if (cb_setDelimiter_I == null)
				cb_setDelimiter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetDelimiter_I);
			return cb_setDelimiter_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetDelimiter.
		/// </summary>
		static int n_SetDelimiter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetDelimiter (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setDelimiter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDelimiter", "(I)I", "GetSetDelimiter_IHandler")]
		public virtual unsafe int SetDelimiter (int p0)
		{
			const string __id = "setDelimiter.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The value goes to Java unchanged; the Delimiter property reads it back.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetDetectionAreaSize.
		/// </summary>
		static Delegate cb_setDetectionAreaSize_I;
#pragma warning disable 0169
		static Delegate GetSetDetectionAreaSize_IHandler ()
		{
			if (cb_setDetectionAreaSize_I == null)
				cb_setDetectionAreaSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetDetectionAreaSize_I);
			return cb_setDetectionAreaSize_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetDetectionAreaSize.
		/// </summary>
		static int n_SetDetectionAreaSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetDetectionAreaSize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setDetectionAreaSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDetectionAreaSize", "(I)I", "GetSetDetectionAreaSize_IHandler")]
		public virtual unsafe int SetDetectionAreaSize (int p0)
		{
			const string __id = "setDetectionAreaSize.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 through unchanged; the DetectionAreaSize property is the matching read.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the byte[] SetInternalParameter overload.
		/// </summary>
		static Delegate cb_setInternalParameter_arrayB;
#pragma warning disable 0169
		static Delegate GetSetInternalParameter_arrayBHandler ()
		{
			if (cb_setInternalParameter_arrayB == null)
				cb_setInternalParameter_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetInternalParameter_arrayB);
			return cb_setInternalParameter_arrayB;
		}

		/// <summary>
		/// Java-side entry taking a byte array, copied into managed memory for the call.
		/// </summary>
		static int n_SetInternalParameter_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetInternalParameter (p0);
			// Bytes changed by the override are written back to the Java array.
			if (p0 is not null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setInternalParameter' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setInternalParameter", "([B)I", "GetSetInternalParameter_arrayBHandler")]
		public virtual unsafe int SetInternalParameter (byte[]? p0)
		{
			// The "([B)I" key picks the byte[] overload out of the three SetInternalParameter
			// signatures.
			const string __id = "setInternalParameter.([B)I";
			// Copies the managed bytes into a new Java array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Even on a setter the array is copied back, so any Java-side change to the buffer
				// shows up in p0 afterward.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the two-int SetInternalParameter overload.
		/// </summary>
		static Delegate cb_setInternalParameter_II;
#pragma warning disable 0169
		static Delegate GetSetInternalParameter_IIHandler ()
		{
			if (cb_setInternalParameter_II == null)
				cb_setInternalParameter_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetInternalParameter_II);
			return cb_setInternalParameter_II;
		}

		/// <summary>
		/// Forwards both ints to the managed overload in order.
		/// </summary>
		static int n_SetInternalParameter_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetInternalParameter (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setInternalParameter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setInternalParameter", "(II)I", "GetSetInternalParameter_IIHandler")]
		public virtual unsafe int SetInternalParameter (int p0, int p1)
		{
			const string __id = "setInternalParameter.(II)I";
			// Two slots hold p0 then p1, matching "(II)I".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for the SetInternalParameter overload with an int and two int arrays;
		/// _JniMarshal_PPILL_I fits that shape.
		/// </summary>
		static Delegate cb_setInternalParameter_IarrayIarrayI;
#pragma warning disable 0169
		static Delegate GetSetInternalParameter_IarrayIarrayIHandler ()
		{
			if (cb_setInternalParameter_IarrayIarrayI == null)
				cb_setInternalParameter_IarrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_I) n_SetInternalParameter_IarrayIarrayI);
			return cb_setInternalParameter_IarrayIarrayI;
		}

		/// <summary>
		/// Java-side entry: the int arrives by value, and both arrays are copied into managed
		/// arrays.
		/// </summary>
		static int n_SetInternalParameter_IarrayIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The first array becomes a managed copy, or null.
			var p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			var p2 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
			int __ret = __this.SetInternalParameter (p0, p1, p2);
			// Each array is written back to Java separately after the managed call.
			if (p1 is not null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 is not null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setInternalParameter' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]']]"
		[Register ("setInternalParameter", "(I[I[I)I", "GetSetInternalParameter_IarrayIarrayIHandler")]
		public virtual unsafe int SetInternalParameter (int p0, int[]? p1, int[]? p2)
		{
			// The "(I[I[I)I" signature: int, int[], int[], returning int.
			const string __id = "setInternalParameter.(I[I[I)I";
			// Both arrays are copied into new Java arrays before the call; p0 needs no conversion.
			IntPtr native_p1 = JNIEnv.NewArray (p1), native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slot order follows the signature: the int, then the first array, then the
				// second.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// After the call, each non-null array is refreshed from Java and its local
				// reference released. For example, p1 = {1, 2} and p2 = {0, 0} both come back with
				// whatever Java left in its copies.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// The second array is handled independently, so a null p1 does not skip p2.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		/// <summary>
		/// Delegate cache for SetInverseMode.
		/// </summary>
		static Delegate cb_setInverseMode_I;
#pragma warning disable 0169
		static Delegate GetSetInverseMode_IHandler ()
		{
			if (cb_setInverseMode_I == null)
				cb_setInverseMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetInverseMode_I);
			return cb_setInverseMode_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetInverseMode.
		/// </summary>
		static int n_SetInverseMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetInverseMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setInverseMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setInverseMode", "(I)I", "GetSetInverseMode_IHandler")]
		public virtual unsafe int SetInverseMode (int p0)
		{
			const string __id = "setInverseMode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Sends p0 as is; CONSTANT.INVERSE uses 0 to 2, and nothing here rejects other values.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetLaserHighlightMode.
		/// </summary>
		static Delegate cb_setLaserHighlightMode_I;
#pragma warning disable 0169
		static Delegate GetSetLaserHighlightMode_IHandler ()
		{
			if (cb_setLaserHighlightMode_I == null)
				cb_setLaserHighlightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetLaserHighlightMode_I);
			return cb_setLaserHighlightMode_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetLaserHighlightMode.
		/// </summary>
		static int n_SetLaserHighlightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetLaserHighlightMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setLaserHighlightMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLaserHighlightMode", "(I)I", "GetSetLaserHighlightMode_IHandler")]
		public virtual unsafe int SetLaserHighlightMode (int p0)
		{
			const string __id = "setLaserHighlightMode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// One int argument passed by value; the Java int result is returned.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetLaserSwingWidth.
		/// </summary>
		static Delegate cb_setLaserSwingWidth_I;
#pragma warning disable 0169
		static Delegate GetSetLaserSwingWidth_IHandler ()
		{
			if (cb_setLaserSwingWidth_I == null)
				cb_setLaserSwingWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetLaserSwingWidth_I);
			return cb_setLaserSwingWidth_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetLaserSwingWidth.
		/// </summary>
		static int n_SetLaserSwingWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetLaserSwingWidth (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setLaserSwingWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLaserSwingWidth", "(I)I", "GetSetLaserSwingWidth_IHandler")]
		public virtual unsafe int SetLaserSwingWidth (int p0)
		{
			const string __id = "setLaserSwingWidth.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged; CONSTANT.SWING_WIDTH's values are 0 to 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetLightMode.
		/// </summary>
		static Delegate cb_setLightMode_I;
#pragma warning disable 0169
		static Delegate GetSetLightMode_IHandler ()
		{
			if (cb_setLightMode_I == null)
				cb_setLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetLightMode_I);
			return cb_setLightMode_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetLightMode.
		/// </summary>
		static int n_SetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetLightMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setLightMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLightMode", "(I)I", "GetSetLightMode_IHandler")]
		public virtual unsafe int SetLightMode (int p0)
		{
			const string __id = "setLightMode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Sends p0 as given; passing 3 is numerically the same as combining 1 and 2 from
			// CONSTANT.LIGHT_MODE.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetNotificationLED.
		/// </summary>
		static Delegate cb_setNotificationLED_I;
#pragma warning disable 0169
		static Delegate GetSetNotificationLED_IHandler ()
		{
			if (cb_setNotificationLED_I == null)
				cb_setNotificationLED_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetNotificationLED_I);
			return cb_setNotificationLED_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetNotificationLED.
		/// </summary>
		static int n_SetNotificationLED_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetNotificationLED (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setNotificationLED' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNotificationLED", "(I)I", "GetSetNotificationLED_IHandler")]
		public virtual unsafe int SetNotificationLED (int p0)
		{
			const string __id = "setNotificationLED.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// One int by value; the LED values listed in CONSTANT.NOTIFICATION are 0 and 1.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetNotificationSound.
		/// </summary>
		static Delegate cb_setNotificationSound_I;
#pragma warning disable 0169
		static Delegate GetSetNotificationSound_IHandler ()
		{
			if (cb_setNotificationSound_I == null)
				cb_setNotificationSound_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetNotificationSound_I);
			return cb_setNotificationSound_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetNotificationSound.
		/// </summary>
		static int n_SetNotificationSound_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetNotificationSound (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setNotificationSound' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNotificationSound", "(I)I", "GetSetNotificationSound_IHandler")]
		public virtual unsafe int SetNotificationSound (int p0)
		{
			const string __id = "setNotificationSound.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged; SOUND values in CONSTANT.NOTIFICATION run 0 to 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetNotificationVibrator.
		/// </summary>
		static Delegate cb_setNotificationVibrator_I;
#pragma warning disable 0169
		static Delegate GetSetNotificationVibrator_IHandler ()
		{
			if (cb_setNotificationVibrator_I == null)
				cb_setNotificationVibrator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetNotificationVibrator_I);
			return cb_setNotificationVibrator_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetNotificationVibrator.
		/// </summary>
		static int n_SetNotificationVibrator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetNotificationVibrator (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setNotificationVibrator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNotificationVibrator", "(I)I", "GetSetNotificationVibrator_IHandler")]
		public virtual unsafe int SetNotificationVibrator (int p0)
		{
			const string __id = "setNotificationVibrator.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged; VIBRATOR values reuse the numbers 0 to 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetNumberOfBarcodes.
		/// </summary>
		static Delegate cb_setNumberOfBarcodes_I;
#pragma warning disable 0169
		static Delegate GetSetNumberOfBarcodes_IHandler ()
		{
			if (cb_setNumberOfBarcodes_I == null)
				cb_setNumberOfBarcodes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetNumberOfBarcodes_I);
			return cb_setNumberOfBarcodes_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetNumberOfBarcodes.
		/// </summary>
		static int n_SetNumberOfBarcodes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetNumberOfBarcodes (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setNumberOfBarcodes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setNumberOfBarcodes", "(I)I", "GetSetNumberOfBarcodes_IHandler")]
		public virtual unsafe int SetNumberOfBarcodes (int p0)
		{
			const string __id = "setNumberOfBarcodes.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The count goes to Java unchanged; no bounds are applied here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetOutputType.
		/// </summary>
		static Delegate cb_setOutputType_I;
#pragma warning disable 0169
		static Delegate GetSetOutputType_IHandler ()
		{
			if (cb_setOutputType_I == null)
				cb_setOutputType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetOutputType_I);
			return cb_setOutputType_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetOutputType.
		/// </summary>
		static int n_SetOutputType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetOutputType (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setOutputType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setOutputType", "(I)I", "GetSetOutputType_IHandler")]
		public virtual unsafe int SetOutputType (int p0)
		{
			const string __id = "setOutputType.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Sends p0 as is; CONSTANT.OUTPUT's values are 0 to 2.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetScannerAPO.
		/// </summary>
		static Delegate cb_setScannerAPO_I;
#pragma warning disable 0169
		static Delegate GetSetScannerAPO_IHandler ()
		{
			if (cb_setScannerAPO_I == null)
				cb_setScannerAPO_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetScannerAPO_I);
			return cb_setScannerAPO_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetScannerAPO.
		/// </summary>
		static int n_SetScannerAPO_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetScannerAPO (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setScannerAPO' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setScannerAPO", "(I)I", "GetSetScannerAPO_IHandler")]
		public virtual unsafe int SetScannerAPO (int p0)
		{
			const string __id = "setScannerAPO.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// One int by value; the ScannerAPO property is the matching read.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSuffix.
		/// </summary>
		static Delegate cb_setSuffix_I;
#pragma warning disable 0169
		static Delegate GetSetSuffix_IHandler ()
		{
			if (cb_setSuffix_I == null)
				cb_setSuffix_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetSuffix_I);
			return cb_setSuffix_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetSuffix.
		/// </summary>
		static int n_SetSuffix_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSuffix (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSuffix' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSuffix", "(I)I", "GetSetSuffix_IHandler")]
		public virtual unsafe int SetSuffix (int p0)
		{
			const string __id = "setSuffix.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged; CONSTANT.SUFFIX's values are 0 to 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSymbologyCheckCount.
		/// </summary>
		static Delegate cb_setSymbologyCheckCount_II;
#pragma warning disable 0169
		static Delegate GetSetSymbologyCheckCount_IIHandler ()
		{
			if (cb_setSymbologyCheckCount_II == null)
				cb_setSymbologyCheckCount_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetSymbologyCheckCount_II);
			return cb_setSymbologyCheckCount_II;
		}

		/// <summary>
		/// Forwards both ints from Java in order.
		/// </summary>
		static int n_SetSymbologyCheckCount_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSymbologyCheckCount (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSymbologyCheckCount' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setSymbologyCheckCount", "(II)I", "GetSetSymbologyCheckCount_IIHandler")]
		public virtual unsafe int SetSymbologyCheckCount (int p0, int p1)
		{
			const string __id = "setSymbologyCheckCount.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// Two slots filled in signature order; the Java method decides what each argument
			// means.
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSymbologyEnable.
		/// </summary>
		static Delegate cb_setSymbologyEnable_II;
#pragma warning disable 0169
		static Delegate GetSetSymbologyEnable_IIHandler ()
		{
			if (cb_setSymbologyEnable_II == null)
				cb_setSymbologyEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetSymbologyEnable_II);
			return cb_setSymbologyEnable_II;
		}

		/// <summary>
		/// Forwards both ints to the managed SetSymbologyEnable.
		/// </summary>
		static int n_SetSymbologyEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSymbologyEnable (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSymbologyEnable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setSymbologyEnable", "(II)I", "GetSetSymbologyEnable_IIHandler")]
		public virtual unsafe int SetSymbologyEnable (int p0, int p1)
		{
			const string __id = "setSymbologyEnable.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// The second argument goes in slot 1; reversing the assignments would swap the meaning
			// of the two arguments on the Java side.
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSymbologyMax.
		/// </summary>
		static Delegate cb_setSymbologyMax_II;
#pragma warning disable 0169
		static Delegate GetSetSymbologyMax_IIHandler ()
		{
			if (cb_setSymbologyMax_II == null)
				cb_setSymbologyMax_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetSymbologyMax_II);
			return cb_setSymbologyMax_II;
		}

		/// <summary>
		/// Forwards both ints to the managed SetSymbologyMax.
		/// </summary>
		static int n_SetSymbologyMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSymbologyMax (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSymbologyMax' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setSymbologyMax", "(II)I", "GetSetSymbologyMax_IIHandler")]
		public virtual unsafe int SetSymbologyMax (int p0, int p1)
		{
			const string __id = "setSymbologyMax.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Two-int Java call returning int.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSymbologyMin.
		/// </summary>
		static Delegate cb_setSymbologyMin_II;
#pragma warning disable 0169
		static Delegate GetSetSymbologyMin_IIHandler ()
		{
			if (cb_setSymbologyMin_II == null)
				cb_setSymbologyMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetSymbologyMin_II);
			return cb_setSymbologyMin_II;
		}

		/// <summary>
		/// Forwards both ints to the managed SetSymbologyMin.
		/// </summary>
		static int n_SetSymbologyMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSymbologyMin (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSymbologyMin' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setSymbologyMin", "(II)I", "GetSetSymbologyMin_IIHandler")]
		public virtual unsafe int SetSymbologyMin (int p0, int p1)
		{
			const string __id = "setSymbologyMin.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Nothing here checks the minimum against the value set through SetSymbologyMax; any
			// such check happens only in Java.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetSymbologyProperty; _JniMarshal_PPIII_I takes three ints.
		/// </summary>
		static Delegate cb_setSymbologyProperty_III;
#pragma warning disable 0169
		static Delegate GetSetSymbologyProperty_IIIHandler ()
		{
			if (cb_setSymbologyProperty_III == null)
				cb_setSymbologyProperty_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_SetSymbologyProperty_III);
			return cb_setSymbologyProperty_III;
		}

		/// <summary>
		/// Forwards all three ints from Java in order.
		/// </summary>
		static int n_SetSymbologyProperty_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetSymbologyProperty (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setSymbologyProperty' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setSymbologyProperty", "(III)I", "GetSetSymbologyProperty_IIIHandler")]
		public virtual unsafe int SetSymbologyProperty (int p0, int p1, int p2)
		{
			const string __id = "setSymbologyProperty.(III)I";
			// Three stack slots, filled in signature order p0, p1, p2, matching "(III)I".
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetTriggerKeyEnable.
		/// </summary>
		static Delegate cb_setTriggerKeyEnable_I;
#pragma warning disable 0169
		static Delegate GetSetTriggerKeyEnable_IHandler ()
		{
			if (cb_setTriggerKeyEnable_I == null)
				cb_setTriggerKeyEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetTriggerKeyEnable_I);
			return cb_setTriggerKeyEnable_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetTriggerKeyEnable.
		/// </summary>
		static int n_SetTriggerKeyEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetTriggerKeyEnable (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setTriggerKeyEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTriggerKeyEnable", "(I)I", "GetSetTriggerKeyEnable_IHandler")]
		public virtual unsafe int SetTriggerKeyEnable (int p0)
		{
			const string __id = "setTriggerKeyEnable.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Sends p0 unchanged; CONSTANT.TRIGGERKEY uses 0 and 1.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetTriggerKeyMode.
		/// </summary>
		static Delegate cb_setTriggerKeyMode_I;
#pragma warning disable 0169
		static Delegate GetSetTriggerKeyMode_IHandler ()
		{
			if (cb_setTriggerKeyMode_I == null)
				cb_setTriggerKeyMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetTriggerKeyMode_I);
			return cb_setTriggerKeyMode_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetTriggerKeyMode.
		/// </summary>
		static int n_SetTriggerKeyMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetTriggerKeyMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setTriggerKeyMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTriggerKeyMode", "(I)I", "GetSetTriggerKeyMode_IHandler")]
		public virtual unsafe int SetTriggerKeyMode (int p0)
		{
			const string __id = "setTriggerKeyMode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged; CONSTANT.TRIGGER_MODE's values are 0 to 3.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetTriggerKeyOn, which has no matching getter in this class.
		/// </summary>
		static Delegate cb_setTriggerKeyOn_I;
#pragma warning disable 0169
		static Delegate GetSetTriggerKeyOn_IHandler ()
		{
			if (cb_setTriggerKeyOn_I == null)
				cb_setTriggerKeyOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetTriggerKeyOn_I);
			return cb_setTriggerKeyOn_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetTriggerKeyOn.
		/// </summary>
		static int n_SetTriggerKeyOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetTriggerKeyOn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setTriggerKeyOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTriggerKeyOn", "(I)I", "GetSetTriggerKeyOn_IHandler")]
		public virtual unsafe int SetTriggerKeyOn (int p0)
		{
			const string __id = "setTriggerKeyOn.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// One int by value; CONSTANT.CONTROL lists TriggerOff 0 and TriggerOn 1, but nothing
			// here ties them to this call.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for SetTriggerKeyTimeout.
		/// </summary>
		static Delegate cb_setTriggerKeyTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetTriggerKeyTimeout_IHandler ()
		{
			if (cb_setTriggerKeyTimeout_I == null)
				cb_setTriggerKeyTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetTriggerKeyTimeout_I);
			return cb_setTriggerKeyTimeout_I;
		}

		/// <summary>
		/// Forwards the int argument to the managed SetTriggerKeyTimeout.
		/// </summary>
		static int n_SetTriggerKeyTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetTriggerKeyTimeout (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='setTriggerKeyTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTriggerKeyTimeout", "(I)I", "GetSetTriggerKeyTimeout_IHandler")]
		public virtual unsafe int SetTriggerKeyTimeout (int p0)
		{
			const string __id = "setTriggerKeyTimeout.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The int goes to Java unchanged; the TriggerKeyTimeout property reads it back.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for StartStream.
		/// </summary>
		static Delegate cb_startStream;
#pragma warning disable 0169
		static Delegate GetStartStreamHandler ()
		{
			if (cb_startStream == null)
				cb_startStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_StartStream);
			return cb_startStream;
		}

		/// <summary>
		/// Returns the int from the managed StartStream to Java.
		/// </summary>
		static int n_StartStream (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StartStream ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='startStream' and count(parameter)=0]"
		[Register ("startStream", "()I", "GetStartStreamHandler")]
		public virtual unsafe int StartStream ()
		{
			const string __id = "startStream.()I";
			// A no-argument Java call; the buffer for the data comes separately through
			// ReadStream.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for StopStream.
		/// </summary>
		static Delegate cb_stopStream;
#pragma warning disable 0169
		static Delegate GetStopStreamHandler ()
		{
			if (cb_stopStream == null)
				cb_stopStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_StopStream);
			return cb_stopStream;
		}

		/// <summary>
		/// Returns the int from the managed StopStream to Java.
		/// </summary>
		static int n_StopStream (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<JP.Dordario.HT.Devicelibrary.ScannerLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StopStream ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='jp.dordario.ht.devicelibrary']/class[@name='ScannerLibrary']/method[@name='stopStream' and count(parameter)=0]"
		[Register ("stopStream", "()I", "GetStopStreamHandler")]
		public virtual unsafe int StopStream ()
		{
			const string __id = "stopStream.()I";
			// A no-argument Java call whose int result is returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

	}
}
