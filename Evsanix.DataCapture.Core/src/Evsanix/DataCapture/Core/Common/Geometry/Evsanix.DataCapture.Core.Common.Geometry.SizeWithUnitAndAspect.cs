/*
 * Exposes a read-only Java object that describes a size in three forms, together with the
 * SizingMode value. SizingMode has one constant named like each of the three size getters. There
 * is no public constructor, so each instance comes from Java and is wrapped through the internal
 * constructor. Each property calls the matching Java getter and wraps the result, and ToJson asks
 * the Java object to render itself as text.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizeWithUnitAndAspect']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect", DoNotGenerateAcw=true)]
	public sealed partial class SizeWithUnitAndAspect : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect", typeof (SizeWithUnitAndAspect));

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
		/// The only way to obtain an instance from managed code is to wrap a reference that Java
		/// returned.
		/// </summary>
		internal SizeWithUnitAndAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect HeightAndAspectRatio {
			[Register ("getHeightAndAspectRatio", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;", "")]
			get {
				const string __id = "getHeightAndAspectRatio.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;";
				// Wraps the returned reference as a SizeWithAspect, or gives null when Java
				// returns null; the value is fetched again on every read.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode SizingMode {
			[Register ("getSizingMode", "()Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
			get {
				const string __id = "getSizingMode.()Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				// Yields one of the Java enum constants that SizingMode exposes as static
				// properties, so the value can be compared against them to pick which size getter
				// to read.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect WidthAndAspectRatio {
			[Register ("getWidthAndAspectRatio", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;", "")]
			get {
				const string __id = "getWidthAndAspectRatio.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithAspect;";
				// Same shape as HeightAndAspectRatio, but it reads the width-based SizeWithAspect
				// from Java.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit WidthAndHeight {
			[Register ("getWidthAndHeight", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;", "")]
			get {
				const string __id = "getWidthAndHeight.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;";
				// Wraps the Java SizeWithUnit, whose Width and Height are each a FloatWithUnit.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("toJson", "()Ljava/lang/String;", "")]
		public unsafe string ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// Called on the instance itself, unlike the static ToJson methods of the two
			// serializers. The returned Java string is copied, and its local reference is freed.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
