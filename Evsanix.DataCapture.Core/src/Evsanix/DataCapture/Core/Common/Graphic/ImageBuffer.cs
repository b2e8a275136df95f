/*
 * Managed proxy for a Java image buffer made of a width, a height and a list of ImagePlane
 * objects. The public constructor turns the managed plane list into a Java ArrayList handle for
 * the Java constructor and releases that handle afterwards. The getters call the Java object on
 * each access, and Planes returns the planes as a list that wraps the Java list. ToBitmap and the
 * internal Point method also return Java-side results, wrapped as managed objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Graphic {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/graphic/ImageBuffer", DoNotGenerateAcw=true)]
	public sealed class ImageBuffer : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/graphic/ImageBuffer", typeof (ImageBuffer));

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

		internal ImageBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(IILjava/util/ArrayList;)V", "")]
		public unsafe ImageBuffer (int width, int height, global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Graphic.ImagePlane?>? planes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here if a Java peer is already attached, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(IILjava/util/ArrayList;)V";
			// The Java constructor's signature takes an ArrayList, so the managed list is
			// converted into a new Java list held by a local reference.
			IntPtr native_planes = global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Core.Common.Graphic.ImagePlane>.ToLocalJniHandle (planes);
			try {

				// Three slots match the (IILjava/util/ArrayList;)V signature in order: width,
				// height, then the plane list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (native_planes);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if the Java constructor throws, so the temporary list reference is
				// released. KeepAlive keeps planes reachable until the Java side has finished
				// reading its elements.
				JNIEnv.DeleteLocalRef (native_planes);
				GC.KeepAlive (planes);
			}
		}

		public unsafe int Height {
			[Register ("getHeight", "()I", "")]
			get {
				const string __id = "getHeight.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Core.Common.Graphic.ImagePlane?>? Planes {
			[Register ("getPlanes", "()Ljava/util/List;", "")]
			get {
				const string __id = "getPlanes.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the returned local reference and wraps the Java list.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Core.Common.Graphic.ImagePlane>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int Width {
			[Register ("getWidth", "()I", "")]
			get {
				const string __id = "getWidth.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		[Register ("point", "()Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer;", "")]
		internal unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeImageBuffer Point ()
		{
			const string __id = "point.()Lcom/evsanix/datacapture/core/internal/sdk/common/geometry/NativeImageBuffer;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The ! only silences the nullable warning, and TransferLocalRef gives the returned
			// local reference to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Common.Geometry.NativeImageBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[Register ("toBitmap", "()Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap? ToBitmap ()
		{
			const string __id = "toBitmap.()Landroid/graphics/Bitmap;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The conversion runs entirely in Java, and a null result from toBitmap comes back as
			// null.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
