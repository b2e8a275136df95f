/*
 * Wraps a Java object that holds a float width and height, so managed code can create one and read
 * it back. The public constructor builds the Java instance through JNI and adopts its reference.
 * Every getter, and the Equals, GetHashCode and ToString overrides, forwards to the Java object's
 * own methods. They all go through the shared _members table, which caches the class and method
 * lookups keyed by name and JNI signature.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='Size2']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/Size2", DoNotGenerateAcw=true)]
	public sealed partial class Size2 : global::Java.Lang.Object {
		/// <summary>
		/// Binds this type to its Java class by JNI name; each member below looks up its method
		/// through this table on first use and reuses the lookup afterwards.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Size2", typeof (Size2));

		/// <summary>
		/// Raw JNI class handle, resolved through _members the first time it is needed.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and which
		/// managed type this peer belongs to.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as one a Java method returned; the
		/// ownership value says whether this wrapper takes over that reference or keeps its own.
		/// </summary>
		internal Size2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(FF)V", "")]
		public unsafe Size2 (float width, float height)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the base constructor already bound this peer to a Java
			// object, and creating a second one would orphan the first.
			if (Handle != IntPtr.Zero) 
				return;

			const string __id = "(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			// The signature (FF)V takes two floats and returns nothing. StartCreateInstance makes
			// the Java object, SetHandle takes over its local reference, and FinishCreateInstance
			// completes construction, so the three calls must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		public unsafe float Height {
			[Register ("getHeight", "()F", "")]
			get {
				const string __id = "getHeight.()F";
				// Each read crosses into Java; no value is cached on the managed side.
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
			}
		}

		public unsafe float Width {
			[Register ("getWidth", "()F", "")]
			get {
				const string __id = "getWidth.()F";
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is passed as a Java null, so the Java equals method alone decides
			// the result.
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			// Keeps obj reachable until the Java call returns, so its Java reference cannot be
			// released while equals is still reading it.
			GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("hashCode", "()I", "")]
		public sealed override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// The Java string is copied into a managed string, and its local reference is then
			// released.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
