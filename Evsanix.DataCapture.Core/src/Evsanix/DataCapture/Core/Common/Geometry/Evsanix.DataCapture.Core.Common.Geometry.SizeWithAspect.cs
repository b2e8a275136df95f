/*
 * Pairs a size given as a FloatWithUnit with a float aspect ratio inside a Java object that
 * managed code can use. The constructor hands both values to the Java constructor and adopts the
 * new instance. Aspect and Size read the values back through Java getters, and equality, hashing
 * and text all come from the Java side. SizeWithUnitAndAspect returns instances of this type for
 * its width-based and height-based forms, and SizeWithAspectSerializer renders them as JSON.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithAspect']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithAspect", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithAspect : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithAspect", typeof (SizeWithAspect));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when Java hands back an existing SizeWithAspect, for example through the getters of
		/// SizeWithUnitAndAspect, so no new Java object is created.
		/// </summary>
		internal SizeWithAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", "")]
		public unsafe SizeWithAspect (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit size, float aspect)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the base constructor already bound this peer to a
			// Java object, so the constructor stops here instead of making a duplicate.
			if (Handle != IntPtr.Zero) 
				return;

			const string __id = "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null size is passed as a Java null; whether the Java constructor accepts that is
			// decided on the Java side.
			__args [0] = new JniArgumentValue (size == null ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
			__args [1] = new JniArgumentValue (aspect);
			// Create, adopt and then finish: SetHandle must take over the local reference from
			// StartCreateInstance before FinishCreateInstance runs on this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// size stays reachable until the Java constructor has finished with its reference;
			// that is why KeepAlive comes after FinishCreateInstance.
			GC.KeepAlive (size);
		}

		public unsafe float Aspect {
			[Register ("getAspect", "()F", "")]
			get {
				const string __id = "getAspect.()F";
				// Read through Java on every access; a float crosses JNI by value, so nothing
				// needs to be released.
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Size {
			[Register ("getSize", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				const string __id = "getSize.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
				// GetObject reuses a managed wrapper already bound to the returned Java object or
				// creates a new one, takes over the local reference, and gives null for a Java
				// null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// Nonvirtual call, so the equals method declared for this exact Java class is the one
			// that runs.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (obj);
			return __rm;
		}

		[Register ("hashCode", "()I", "")]
		public sealed override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			// Forwards to Java hashCode, so it pairs with Equals, which also defers to Java;
			// managed hash tables and Java ones then group objects the same way.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// Copies the Java text into a managed string and releases the local reference.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
