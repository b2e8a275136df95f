// Stands in for Mono.Android's Java.Lang.Object, the base of every Java peer (bindings and Android types).
// There is no Java VM: a peer gets a handle from the stand-in's handle table (Android.Runtime.JniHandles),
// and calls into "Java" answer with defaults (see Java.Interop.JniPeerMembers).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public Object ()
		{
			SetHandle (JniHandles.NewPeerHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			// Generated constructors pass IntPtr.Zero first and then create the Java side
			// through StartCreateInstance, which hands its handle to SetHandle.
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		public JniObjectReference PeerReference {
			get { return new JniObjectReference (handle, JniObjectReferenceType.Global); }
		}

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		public Class Class {
			get { return Class.ForType (GetType ()); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JniHandles.Bind (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			return JniHandles.GetValue (handle, type, transfer);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JniHandles.Unbind (handle);
			handle = IntPtr.Zero;
		}

		public virtual bool Equals (Object obj)
		{
			// Equals here compares references only, while Mono.Android's Java.Lang.Object.Equals
			// asks the Java object's equals().
			return ReferenceEquals (this, obj);
		}

		public virtual int JavaHashCode ()
		{
			// JavaHashCode hashes the handle value in this stub instead of calling the Java
			// object's hashCode().
			return handle.GetHashCode ();
		}

		public override string ToString ()
		{
			return GetType ().FullName + "@" + handle.ToString ("x");
		}

		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}

		public static implicit operator Object (bool value) => new Boolean (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (long value) => new Long (value);
		public static implicit operator Object (float value) => new Float (value);
		public static implicit operator Object (double value) => new Double (value);

		public static explicit operator string (Object value)
		{
			return value?.ToString ();
		}
	}
}
