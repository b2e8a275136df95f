/*
 * Managed proxy for one Java image plane: a channel, horizontal and vertical subsampling, row and
 * pixel strides, and a ByteBuffer of pixel data. The constructor passes all six values to the Java
 * constructor, and the getters read each value back from Java on every access. Data works
 * differently from the other members. It fetches the ByteBuffer through the internal DataInternal
 * method and returns the address of its memory, for code that reads pixels through a raw pointer.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Graphic {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/graphic/ImagePlane", DoNotGenerateAcw=true)]
	public sealed class ImagePlane : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/graphic/ImagePlane", typeof (ImagePlane));

		public IntPtr Data {
			// The pointer refers to memory owned by the Java buffer, and the wrapper DataInternal
			// returns is not kept here, so the address is usable only while that buffer is still
			// alive. JNI reports no address, giving zero, for a buffer that is not direct.
			get { return DataInternal ().GetDirectBufferAddress (); }
		}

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

		internal ImagePlane (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/graphic/Channel;IIIILjava/nio/ByteBuffer;)V", "")]
		public unsafe ImagePlane (global::Evsanix.DataCapture.Core.Common.Graphic.Channel? channel, int subsamplingX, int subsamplingY, int rowStride, int pixelStride, global::Java.Nio.ByteBuffer? data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/evsanix/datacapture/core/common/graphic/Channel;IIIILjava/nio/ByteBuffer;)V";

			// Six slots, in the order of the signature: the channel handle, subsamplingX,
			// subsamplingY, rowStride, pixelStride, then the buffer handle. Swapping two of the
			// ints would still match the signature, and JNI would not notice.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// A null channel or buffer is passed as a null Java reference, and the Java
			// constructor decides whether to accept it.
			__args [0] = new JniArgumentValue (channel == null ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
			__args [1] = new JniArgumentValue (subsamplingX);
			__args [2] = new JniArgumentValue (subsamplingY);
			__args [3] = new JniArgumentValue (rowStride);
			__args [4] = new JniArgumentValue (pixelStride);
			__args [5] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeping channel and data reachable until this point stops their handles from being
			// released while the Java constructor may still be using them.
			GC.KeepAlive (channel);
			GC.KeepAlive (data);
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Graphic.Channel? Channel {
			[Register ("getChannel", "()Lcom/evsanix/datacapture/core/common/graphic/Channel;", "")]
			get {
				const string __id = "getChannel.()Lcom/evsanix/datacapture/core/common/graphic/Channel;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Graphic.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int PixelStride {
			[Register ("getPixelStride", "()I", "")]
			get {
				const string __id = "getPixelStride.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe int RowStride {
			[Register ("getRowStride", "()I", "")]
			get {
				const string __id = "getRowStride.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe int SubsamplingX {
			[Register ("getSubsamplingX", "()I", "")]
			get {
				const string __id = "getSubsamplingX.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe int SubsamplingY {
			[Register ("getSubsamplingY", "()I", "")]
			get {
				const string __id = "getSubsamplingY.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		[Register ("getData", "()Ljava/nio/ByteBuffer;", "")]
		internal unsafe global::Java.Nio.ByteBuffer DataInternal ()
		{
			const string __id = "getData.()Ljava/nio/ByteBuffer;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The ! only silences the nullable warning and runs no null check. TransferLocalRef
			// hands the returned local reference to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public sealed override unsafe global::System.String ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
