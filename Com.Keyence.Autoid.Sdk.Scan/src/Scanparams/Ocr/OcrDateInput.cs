/*
 * Exposes a Java object of OCR date-input settings, and the Java objects nested inside it, to C#
 * through JNI. Each class here wraps one registered Java class, and its properties read or write
 * that Java object's public fields directly, so no value is cached on the managed side. Each field
 * is found by a "name.descriptor" string through the class's own static JniPeerMembers.
 * Object-valued setters make a temporary local reference and free it in finally. Constructors of
 * the nested classes that take an outer instance pass it as the first Java constructor argument.
 * SetDefault, where present, calls Java's setDefault, and a static callback lets Java reach
 * managed overrides of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is emitted for this type, so the Java
	/// class named here must already exist at run time; a wrong name makes every field and method
	/// lookup below fail.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput", DoNotGenerateAcw=true)]
	public class OcrDateInput : global::Java.Lang.Object {

		/// <summary>
		/// Caches JNI field and method IDs for this Java class, keyed by the "name.signature"
		/// strings used below. Each nested class declares its own _members with the same name,
		/// which hides this one inside it, so each class resolves members against its own Java
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput", typeof (OcrDateInput));

		/// <summary>
		/// Holds the marshalling delegate for Java-to-managed setDefault calls; it is created once
		/// on first request by GetSetDefaultHandler and then reused by every instance.
		/// </summary>
		static Delegate cb_setDefault;

		/// <summary>
		/// The Register name must match the Java field name exactly. The text after the dot in the
		/// lookup key is the JNI type descriptor, here java.lang.String, and a mismatch in either
		/// part fails only at run time when the property is first used.
		/// </summary>
		[global::Android.Runtime.Register ("dateFrom")]
		public string DateFrom {
			get {
				// GetObjectValue returns a new local reference to the Java string;
				// TransferLocalRef gives that reference to GetString, which reads the characters
				// and releases it, so nothing is left on the local reference table after each
				// read.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("dateFrom.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString copies the managed text into a new Java string and returns a local
				// reference to it; the Java field keeps its own reference once SetValue stores it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("dateFrom.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so repeated assignments in a loop cannot
					// exhaust the thread's limited table of local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("dateTo")]
		public string DateTo {
			get {
				// Same read path as DateFrom; the two strings are separate Java fields, and
				// nothing in this wrapper checks their format or that one comes before the other.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("dateTo.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("dateTo.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The descriptor uses "$" because the field's type is a class nested in Ocr under the
		/// codeParams package, and the managed type is taken from the CodeParams.Ocr namespace to
		/// match.
		/// </summary>
		[global::Android.Runtime.Register ("one_digit_month_date")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate OneDigitMonthDate {
			get {
				// GetObject with TransferLocalRef either returns the managed peer already tied to
				// that Java object or creates a new wrapper for it, taking over the local
				// reference in both cases.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate> (_members.InstanceFields.GetObjectValue ("one_digit_month_date.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a fresh local reference to the wrapped Java object, which
				// is then deleted in finally just as in the string setters.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("one_digit_month_date.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Object-valued field using the same get and set pattern as OneDigitMonthDate, only with a
		/// different nested type in the descriptor.
		/// </summary>
		[global::Android.Runtime.Register ("yearMonthDateOrder")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder YearMonthDateOrder {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (_members.InstanceFields.GetObjectValue ("yearMonthDateOrder.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("yearMonthDateOrder.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of this Java class, taken from the cached peer type rather than looked up
		/// again on each use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares this class handle and ThresholdType with the runtime
		/// type of the instance to tell whether it is exactly this binding or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped, for example by GetObject in the property
		/// getters and in n_SetDefault; the transfer value says whether the wrapper takes over the
		/// given reference.
		/// </summary>
		protected OcrDateInput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OcrDateInput () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";

			// A handle is already present when the Java side created the object first and is now
			// building its managed peer, so creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class lets a managed subclass be created with its
			// own Java class instead of this one.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes over the new local reference as the peer handle; this must come before
			// FinishCreateInstance, which needs the handle to call the Java constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object created by the previous two steps.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named in the Register attribute of SetDefault, so it is found by name when a managed
		/// subclass overrides SetDefault and its Java side needs a native method for setDefault.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			// Lazy creation: the first caller builds the delegate around n_SetDefault and later
			// callers get the same one.
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
			return cb_setDefault;
		}

		/// <summary>
		/// Entry point for Java calling setDefault on an object whose managed type overrides
		/// SetDefault.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller's frame and must not
			// be released by the wrapper.
			var __this = global::Java.Lang.Object.GetObject<OcrDateInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}

		/// <summary>
		/// The three arguments give the Java method name, its JNI signature (no parameters, void
		/// result) and the name of the connector method above.
		/// </summary>
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			// JniPeerMembers calls the Java method virtually when the instance is exactly this
			// type and non-virtually otherwise, so a managed override that calls base.SetDefault
			// reaches Java's version instead of looping back through n_SetDefault.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Java class nested in OcrDateInput, registered under the "$" inner-class name; it has one
		/// object field, Format, and the nested class Jochuge.
		/// </summary>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Date", DoNotGenerateAcw=true)]
		public class Date : global::Java.Lang.Object {

			/// <summary>
			/// Resolves against the OcrDateInput$Date Java class, so "format" here is a different
			/// field from Year.Format further down.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Date", typeof (Date));

			static Delegate cb_setDefault;

			/// <summary>
			/// Object field typed as Ocr$DateFormat from the codeParams package; same get and set
			/// pattern as the outer object-valued properties.
			/// </summary>
			[global::Android.Runtime.Register ("format")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat Format {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat> (_members.InstanceFields.GetObjectValue ("format.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("format.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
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
			/// Date shows only this wrapping constructor, so managed code can get a Date here only
			/// by wrapping a Java reference that already exists.
			/// </summary>
			protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Same lazy delegate as the outer class, but kept in Date's own static field and bound
			/// to Date's n_SetDefault.
			/// </summary>
			static Delegate GetSetDefaultHandler ()
			{
				if (cb_setDefault == null)
					cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
				return cb_setDefault;
			}

			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the managed peer as a Date so that a Date subclass's override of
				// SetDefault is the one that runs.
				var __this = global::Java.Lang.Object.GetObject<Date> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetDefault ();
			}

			[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
			public virtual unsafe void SetDefault ()
			{
				const string __id = "setDefault.()V";
				// The key is resolved on OcrDateInput$Date, so this reaches Date's own setDefault,
				// not the outer one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Inner class of Date; it holds three int fields and one boolean field, read and
			/// written straight on the Java object.
			/// </summary>
			[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Date$Jochuge", DoNotGenerateAcw=true)]
			public class Jochuge : global::Java.Lang.Object {

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Date$Jochuge", typeof (Jochuge));

				static Delegate cb_setDefault;

				/// <summary>
				/// Int field: the "I" descriptor selects GetInt32Value and the int SetValue
				/// overload, and no range check is made here, so any int value is passed to Java as
				/// it is.
				/// </summary>
				[global::Android.Runtime.Register ("chu_date")]
				public int ChuDate {
					get {
						const string __id = "chu_date.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "chu_date.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				/// <summary>
				/// Boolean field with descriptor "Z"; it is stored and read separately from the
				/// three int fields, and nothing in this wrapper ties them to one another.
				/// </summary>
				[global::Android.Runtime.Register ("enable")]
				public bool Enable {
					get {
						const string __id = "enable.Z";
						bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
						return __ret;
					}
					set {
						const string __id = "enable.Z";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				/// <summary>
				/// Same int access as ChuDate, on a separate Java field.
				/// </summary>
				[global::Android.Runtime.Register ("ge_date")]
				public int GeDate {
					get {
						const string __id = "ge_date.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "ge_date.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				/// <summary>
				/// Same int access as ChuDate and GeDate, on a third Java field.
				/// </summary>
				[global::Android.Runtime.Register ("jo_date")]
				public int JoDate {
					get {
						const string __id = "jo_date.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "jo_date.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				internal static IntPtr class_ref {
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
				/// Wraps an existing Java Jochuge reference, as the outer classes do.
				/// </summary>
				protected Jochuge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[global::Android.Runtime.Register (".ctor", "(Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Date;)V", "")]
				public unsafe Jochuge (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Date __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The signature is built at run time from the JNI name of the declaring type;
					// for Jochuge that is Date's name, giving "(L" + the OcrDateInput$Date name +
					// ";)V", which matches the Register signature above.
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// Skips creation when the Java object exists already, as in the outer
					// constructor.
					if (Handle != IntPtr.Zero)
						return;

					// One stack-allocated argument slot, which is enough for the single
					// enclosing-instance parameter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Date is sent to Java as a null reference rather than throwing here.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					// Keeps the managed Date alive until after the Java constructor returns, so
					// its handle cannot be released while the call is using it.
					global::System.GC.KeepAlive (__self);
				}

				/// <summary>
				/// Jochuge's own lazy delegate, kept apart from Date's and the outer class's
				/// cb_setDefault.
				/// </summary>
				static Delegate GetSetDefaultHandler ()
				{
					if (cb_setDefault == null)
						cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
					return cb_setDefault;
				}

				static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
				{
					// Finds the Jochuge peer of the Java object without taking over the caller's
					// reference, then calls its virtual SetDefault.
					var __this = global::Java.Lang.Object.GetObject<Jochuge> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.SetDefault ();
				}

				[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
				public virtual unsafe void SetDefault ()
				{
					const string __id = "setDefault.()V";
					// Calls Java's setDefault on this Jochuge object, with the same virtual or
					// non-virtual choice as the outer SetDefault.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				}
			}
		}

		/// <summary>
		/// Java inner class of OcrDateInput with one object field, MonthInEnglish.
		/// </summary>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Month", DoNotGenerateAcw=true)]
		public class Month : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Month", typeof (Month));

			static Delegate cb_setDefault;

			/// <summary>
			/// Object field typed as Ocr$MonthInEnglish from codeParams; the getter returns a
			/// wrapper around the Java value and the setter stores the given wrapper's Java object.
			/// </summary>
			[global::Android.Runtime.Register ("monthInEnglish")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish MonthInEnglish {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish> (_members.InstanceFields.GetObjectValue ("monthInEnglish.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("monthInEnglish.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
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
			/// Wraps an existing Java Month reference.
			/// </summary>
			protected Month (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register (".ctor", "(Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput;)V", "")]
			public unsafe Month (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Resolves to "(L" + the OcrDateInput JNI name + ";)V", because Month is declared
				// directly in OcrDateInput.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null outer object is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				// Stops the outer OcrDateInput from being finalized before the Java constructor
				// has used its handle.
				global::System.GC.KeepAlive (__self);
			}

			/// <summary>
			/// Month's own lazy setDefault delegate.
			/// </summary>
			static Delegate GetSetDefaultHandler ()
			{
				if (cb_setDefault == null)
					cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
				return cb_setDefault;
			}

			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer as a Month before the virtual call.
				var __this = global::Java.Lang.Object.GetObject<Month> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetDefault ();
			}

			[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
			public virtual unsafe void SetDefault ()
			{
				const string __id = "setDefault.()V";
				// Calls Java's setDefault for Month; the same-named field in the outer class is
				// not involved.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Java inner class of OcrDateInput made up only of boolean fields.
		/// </summary>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Separator", DoNotGenerateAcw=true)]
		public class Separator : global::Java.Lang.Object {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Separator", typeof (Separator));

			static Delegate cb_setDefault;

			/// <summary>
			/// Each flag in Separator is an independent Java boolean field; this wrapper neither
			/// reads one to set another nor keeps them mutually exclusive.
			/// </summary>
			[global::Android.Runtime.Register ("hyphen")]
			public bool Hyphen {
				get {
					const string __id = "hyphen.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "hyphen.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Boolean field read and written like Hyphen.
			/// </summary>
			[global::Android.Runtime.Register ("nen_getsu")]
			public bool NenGetsu {
				get {
					const string __id = "nen_getsu.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "nen_getsu.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Boolean field read and written like the other flags; setting it does not change the
			/// others here.
			/// </summary>
			[global::Android.Runtime.Register ("no_separator")]
			public bool NoSeparator {
				get {
					const string __id = "no_separator.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "no_separator.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Boolean field read and written like Hyphen.
			/// </summary>
			[global::Android.Runtime.Register ("period")]
			public bool Period {
				get {
					const string __id = "period.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "period.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Boolean field read and written like Hyphen.
			/// </summary>
			[global::Android.Runtime.Register ("slash")]
			public bool Slash {
				get {
					const string __id = "slash.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "slash.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			/// <summary>
			/// Last of the six boolean flags, read and written like the rest.
			/// </summary>
			[global::Android.Runtime.Register ("space")]
			public bool Space {
				get {
					const string __id = "space.Z";
					bool __ret = _members.InstanceFields.GetBooleanValue (__id, this);
					return __ret;
				}
				set {
					const string __id = "space.Z";
					_members.InstanceFields.SetValue (__id, this, value);
				}
			}

			internal static IntPtr class_ref {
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
			/// Wraps an existing Java Separator reference.
			/// </summary>
			protected Separator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register (".ctor", "(Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput;)V", "")]
			public unsafe Separator (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same runtime-built signature as Month's, since both are declared directly in
				// OcrDateInput.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference, as in the other inner-class constructors.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				// Keeps the outer object reachable until the Java constructor returns.
				global::System.GC.KeepAlive (__self);
			}

			static Delegate GetSetDefaultHandler ()
			{
				// Separator's own cached delegate for Java-to-managed setDefault calls.
				if (cb_setDefault == null)
					cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
				return cb_setDefault;
			}

			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				// Uses the Separator type so that an override of SetDefault in a Separator
				// subclass is the one called.
				var __this = global::Java.Lang.Object.GetObject<Separator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetDefault ();
			}

			[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
			public virtual unsafe void SetDefault ()
			{
				const string __id = "setDefault.()V";
				// Calls Java's setDefault for Separator.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Java inner class of OcrDateInput with one format field, two JPNCalendar fields and the
		/// TreatYYasJPNCalendar field.
		/// </summary>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year", DoNotGenerateAcw=true)]
		public class Year : global::Java.Lang.Object {

			/// <summary>
			/// Resolves against OcrDateInput$Year, so its "format" field has a different type from
			/// Date's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year", typeof (Year));

			static Delegate cb_setDefault;

			/// <summary>
			/// Object field typed as Ocr$YearFormat; same wrapper-based get and set as the other
			/// object fields.
			/// </summary>
			[global::Android.Runtime.Register ("format")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat Format {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat> (_members.InstanceFields.GetObjectValue ("format.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("format.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Descriptor names the nested OcrDateInput$Year$JPNCalendar class; JpnCalendar1 and
			/// JpnCalendar2 are separate Java fields of that one type.
			/// </summary>
			[global::Android.Runtime.Register ("jpnCalendar1")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Year.JPNCalendar JpnCalendar1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Year.JPNCalendar> (_members.InstanceFields.GetObjectValue ("jpnCalendar1.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The JPNCalendar wrapper's Java object is stored in the field, and the
					// temporary reference is dropped in finally.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("jpnCalendar1.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Second field of the same JPNCalendar type, accessed the same way as JpnCalendar1.
			/// </summary>
			[global::Android.Runtime.Register ("jpnCalendar2")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Year.JPNCalendar JpnCalendar2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Year.JPNCalendar> (_members.InstanceFields.GetObjectValue ("jpnCalendar2.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("jpnCalendar2.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Object field typed as Ocr$YearJPN_Calendar from codeParams, separate from the two
			/// JPNCalendar fields.
			/// </summary>
			[global::Android.Runtime.Register ("treatYYasJPNCalendar")]
			public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar TreatYYasJPNCalendar {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar> (_members.InstanceFields.GetObjectValue ("treatYYasJPNCalendar.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("treatYYasJPNCalendar.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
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
			/// Year shows only this wrapping constructor, so managed code gets a Year only from an
			/// existing Java reference.
			/// </summary>
			protected Year (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate GetSetDefaultHandler ()
			{
				// Year's own lazy setDefault delegate.
				if (cb_setDefault == null)
					cb_setDefault = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetDefault));
				return cb_setDefault;
			}

			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				// Resolves the peer as a Year and calls its virtual SetDefault.
				var __this = global::Java.Lang.Object.GetObject<Year> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetDefault ();
			}

			[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
			public virtual unsafe void SetDefault ()
			{
				const string __id = "setDefault.()V";
				// Calls Java's setDefault for Year.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Inner class of Year holding three int fields; unlike the other classes here, it
			/// binds no setDefault and so has no callback delegate.
			/// </summary>
			[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar", DoNotGenerateAcw=true)]
			public class JPNCalendar : global::Java.Lang.Object {

				static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year$JPNCalendar", typeof (JPNCalendar));

				/// <summary>
				/// Int field read and written as it is; nothing here requires RangeFrom to be at
				/// most RangeTo.
				/// </summary>
				[global::Android.Runtime.Register ("rangeFrom")]
				public int RangeFrom {
					get {
						const string __id = "rangeFrom.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "rangeFrom.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				/// <summary>
				/// Int field paired with RangeFrom; no ordering between them is enforced by this
				/// wrapper.
				/// </summary>
				[global::Android.Runtime.Register ("rangeTo")]
				public int RangeTo {
					get {
						const string __id = "rangeTo.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "rangeTo.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				/// <summary>
				/// Int field read and written like RangeFrom, with no checks added here.
				/// </summary>
				[global::Android.Runtime.Register ("startYear")]
				public int StartYear {
					get {
						const string __id = "startYear.I";
						int __ret = _members.InstanceFields.GetInt32Value (__id, this);
						return __ret;
					}
					set {
						const string __id = "startYear.I";
						_members.InstanceFields.SetValue (__id, this, value);
					}
				}

				internal static IntPtr class_ref {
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
				/// Wraps an existing Java JPNCalendar reference.
				/// </summary>
				protected JPNCalendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[global::Android.Runtime.Register (".ctor", "(Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput$Year;)V", "")]
				public unsafe JPNCalendar (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput.Year __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Built from Year as the declaring type, giving "(L" + the OcrDateInput$Year
					// name + ";)V", which matches the Register signature above.
					string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					if (Handle != IntPtr.Zero)
						return;

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Year is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : __self.Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
					// Keeps the Year wrapper alive until the Java constructor has finished with
					// its handle.
					global::System.GC.KeepAlive (__self);
				}
			}
		}
	}
}
