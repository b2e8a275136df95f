/*
 * Exposes a Java enum type to C# so that managed code can get its constants as wrapped Java
 * objects. Each static property reads one static field of the Java class through JNI and wraps the
 * reference it gets back in a managed Symbology peer. All of the lookups go through the single
 * shared _members object, which ties the JNI class name to this managed type. Objects of this type
 * are never constructed from managed code. They only appear when the runtime wraps Java
 * references, as the static getters do.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/data/Symbology", DoNotGenerateAcw=true)]
	public sealed class Symbology : global::Java.Lang.Enum {

		/// <summary>
		/// Shared by every member below, so all field reads and handle queries resolve against the
		/// same Java class. The string must be the class's JNI name, with slashes rather than dots.
		/// If it does not match the Java class, the class cannot be found and the static field
		/// reads below cannot succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/data/Symbology", typeof (Symbology));

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by the shared members. The new
		/// modifier hides the base class member of the same name, so code typed as this class gets
		/// this class's handle rather than the enum base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands back the same shared instance that the static getters use. Base class code running
		/// on an instance of this type therefore resolves members against this Java class and not
		/// against the Java enum base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base class which Java class and managed type
		/// mark where this binding's own members start. Because the class is sealed, no subclass
		/// can move that boundary, so both always describe this type itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type recorded in the shared members, which is typeof(Symbology) as
		/// passed in the field initializer above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java reference. The transfer
		/// argument says what the wrapper does with the incoming handle, such as taking over a
		/// local reference and releasing it. No public constructor exists, so every instance comes
		/// from wrapping a Java object such as one of the static fields below.
		/// </summary>
		internal Symbology (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='AZTEC']"
		[Register ("AZTEC")]
		public static Symbology Aztec {
			get {
				// The id has the form field name, a dot, then the JNI type signature of the field.
				// For example, "AZTEC.Lcom/evsanix/datacapture/barcode/data/Symbology;" names the
				// field AZTEC, and its type is this same class, written as L, the slash-separated
				// class name, then a semicolon.
				const string __id = "AZTEC.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				// Reads the Java static field and returns a JNI object reference that the caller
				// now owns. Nothing is cached in this class, so every read of the property crosses
				// into Java again.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Passing TransferLocalRef hands ownership of the local reference to GetObject,
				// which releases it once the managed peer is attached. Because of that, __v must
				// not be deleted or reused after this line, or the same local reference would be
				// released twice.
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODABAR']"
		[Register ("CODABAR")]
		public static Symbology Codabar {
			get {
				// Each constant below follows the same three steps as Aztec. Only the id string
				// differs, and its field name must match both the Register attribute and the Java
				// field exactly, including case.
				const string __id = "CODABAR.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE11']"
		[Register ("CODE11")]
		public static Symbology Code11 {
			get {
				const string __id = "CODE11.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE25']"
		[Register ("CODE25")]
		public static Symbology Code25 {
			get {
				const string __id = "CODE25.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE32']"
		[Register ("CODE32")]
		public static Symbology Code32 {
			get {
				const string __id = "CODE32.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE39']"
		[Register ("CODE39")]
		public static Symbology Code39 {
			get {
				const string __id = "CODE39.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE93']"
		[Register ("CODE93")]
		public static Symbology Code93 {
			get {
				const string __id = "CODE93.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='CODE128']"
		[Register ("CODE128")]
		public static Symbology Code128 {
			get {
				const string __id = "CODE128.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='DATA_MATRIX']"
		[Register ("DATA_MATRIX")]
		public static Symbology DataMatrix {
			get {
				const string __id = "DATA_MATRIX.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='DOT_CODE']"
		[Register ("DOT_CODE")]
		public static Symbology DotCode {
			get {
				const string __id = "DOT_CODE.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='EAN8']"
		[Register ("EAN8")]
		public static Symbology Ean8 {
			get {
				const string __id = "EAN8.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='EAN13_UPCA']"
		[Register ("EAN13_UPCA")]
		public static Symbology Ean13Upca {
			get {
				// The JNI lookup uses the Java spelling EAN13_UPCA with its underscore, while the
				// C# property is Ean13Upca. Renaming the property therefore leaves the lookup
				// unaffected. Editing the id string changes which Java field is read.
				const string __id = "EAN13_UPCA.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='GS1_DATABAR']"
		[Register ("GS1_DATABAR")]
		public static Symbology Gs1Databar {
			get {
				const string __id = "GS1_DATABAR.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='GS1_DATABAR_EXPANDED']"
		[Register ("GS1_DATABAR_EXPANDED")]
		public static Symbology Gs1DatabarExpanded {
			get {
				// Java fields with longer names keep every underscore in the id, for example
				// GS1_DATABAR_EXPANDED. A mismatch between the id and the Java field shows up only
				// at run time, when this getter is first read, not when the code is built.
				const string __id = "GS1_DATABAR_EXPANDED.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='GS1_DATABAR_LIMITED']"
		[Register ("GS1_DATABAR_LIMITED")]
		public static Symbology Gs1DatabarLimited {
			get {
				const string __id = "GS1_DATABAR_LIMITED.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='INTERLEAVED_TWO_OF_FIVE']"
		[Register ("INTERLEAVED_TWO_OF_FIVE")]
		public static Symbology InterleavedTwoOfFive {
			get {
				// Same pattern. The Java field name INTERLEAVED_TWO_OF_FIVE is spelled out in full
				// in both the Register attribute and the id, while the C# name is its Pascal-cased
				// form.
				const string __id = "INTERLEAVED_TWO_OF_FIVE.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='KIX']"
		[Register ("KIX")]
		public static Symbology Kix {
			get {
				const string __id = "KIX.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='LAPA4SC']"
		[Register ("LAPA4SC")]
		public static Symbology Lapa4sc {
			get {
				// Names that mix letters and digits are copied exactly as Java spells them, so
				// LAPA4SC here and Lapa4sc on the property differ only in case.
				const string __id = "LAPA4SC.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='MAXI_CODE']"
		[Register ("MAXI_CODE")]
		public static Symbology MaxiCode {
			get {
				const string __id = "MAXI_CODE.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='MICRO_PDF417']"
		[Register ("MICRO_PDF417")]
		public static Symbology MicroPdf417 {
			get {
				// The id keeps the underscore between MICRO and PDF417, even though the C#
				// property joins them as MicroPdf417.
				const string __id = "MICRO_PDF417.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='MICRO_QR']"
		[Register ("MICRO_QR")]
		public static Symbology MicroQr {
			get {
				const string __id = "MICRO_QR.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='MSI_PLESSEY']"
		[Register ("MSI_PLESSEY")]
		public static Symbology MsiPlessey {
			get {
				const string __id = "MSI_PLESSEY.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='PDF417']"
		[Register ("PDF417")]
		public static Symbology Pdf417 {
			get {
				const string __id = "PDF417.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='QR']"
		[Register ("QR")]
		public static Symbology Qr {
			get {
				const string __id = "QR.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='RM4SCC']"
		[Register ("RM4SCC")]
		public static Symbology Rm4scc {
			get {
				const string __id = "RM4SCC.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.data']/class[@name='Symbology']/field[@name='UPCE']"
		[Register ("UPCE")]
		public static Symbology Upce {
			get {
				// The last constant uses the same pattern. A new constant is added by copying a
				// getter and setting the Register name and the id's field name to the Java field.
				// The type signature part of the id stays the same for every constant, because
				// each field holds a Symbology.
				const string __id = "UPCE.Lcom/evsanix/datacapture/barcode/data/Symbology;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Symbology> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
