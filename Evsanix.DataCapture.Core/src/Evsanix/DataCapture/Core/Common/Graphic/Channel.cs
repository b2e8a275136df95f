/*
 * Exposes the constants of a Java enum as static properties, and its valueOf and values methods as
 * internal helpers. Each property getter reads the Java static field of the same name through
 * _members on every access and wraps the result, so no constant is cached on the managed side. A
 * constant added only on the Java side has no property here until one is declared alongside the
 * others.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Graphic {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/graphic/Channel", DoNotGenerateAcw=true)]
	public sealed class Channel : global::Java.Lang.Enum {

		[Register ("A")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? A {
			get {
				// The id joins the field name and its JNI type descriptor with a dot. A name or
				// type that does not match the Java field cannot be resolved at run time.
				const string __id = "A.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper own the local reference that GetObjectValue
				// returned.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("B")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? B {
			get {
				const string __id = "B.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("G")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? G {
			get {
				const string __id = "G.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("R")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? R {
			get {
				const string __id = "R.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("U")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? U {
			get {
				const string __id = "U.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("V")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? V {
			get {
				const string __id = "V.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Y")]
		public static global::Evsanix.DataCapture.Core.Common.Graphic.Channel? Y {
			get {
				const string __id = "Y.Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared by every member of this class to find the Java class and the fields and methods
		/// named by each __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/graphic/Channel", typeof (Channel));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java constant that already exists. There is no public constructor, since
		/// enum values come only from Java.
		/// </summary>
		internal Channel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/graphic/Channel;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Graphic.Channel? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/graphic/Channel;";
			// NewString creates a Java string as a local reference, which the finally block
			// deletes whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A static call on the Java enum class. As with any Java enum, a name that matches
				// no constant makes Java throw rather than return null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/evsanix/datacapture/core/common/graphic/Channel;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Graphic.Channel[]? Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/core/common/graphic/Channel;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a managed Channel array and, through
			// TransferLocalRef, releases the Java array's local reference. The cast is needed
			// because GetArray returns a general Array.
			return (global::Evsanix.DataCapture.Core.Common.Graphic.Channel[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Common.Graphic.Channel));
		}

	}
}
