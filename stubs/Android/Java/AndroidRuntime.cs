// Stands in for Mono.Android's Android.Runtime (JNIEnv, RegisterAttribute, JniHandleOwnership, JValue,
// JNINativeWrapper, XAPeerMembers, TypeManager, JavaList/JavaDictionary/JavaArray …). JNI calls go to the
// stand-in's handle table (JniHandles): strings and arrays handed to "Java" come back as they went in;
// Java methods answer with defaults.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>
	/// AllowMultiple: each piece of a partial binding class carries the class's Register.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: base (jniPeerTypeName, managedPeerType)
		{
		}

		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
			: base (jniPeerTypeName, managedPeerType, isInterface)
		{
		}
	}

	public struct JValue
	{
		readonly JniArgumentValue value;

		public JValue (bool value) { this.value = new JniArgumentValue (value); }
		public JValue (sbyte value) { this.value = new JniArgumentValue (value); }
		public JValue (char value) { this.value = new JniArgumentValue (value); }
		public JValue (short value) { this.value = new JniArgumentValue (value); }
		public JValue (int value) { this.value = new JniArgumentValue (value); }
		public JValue (long value) { this.value = new JniArgumentValue (value); }
		public JValue (float value) { this.value = new JniArgumentValue (value); }
		public JValue (double value) { this.value = new JniArgumentValue (value); }
		public JValue (IntPtr value) { this.value = new JniArgumentValue (value); }
		public JValue (IJavaObject value) { this.value = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle); }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate as given; Mono.Android wraps it so that a managed exception is
			// caught and reported before control goes back to Java.
			return dlg;
		}
	}

	public static class TypeManager
	{
		static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ConcurrentDictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>The managed name of a Java class in a sorted "java/name:Managed.Name" table, or null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var m in mappings) {
				int c = m.IndexOf (':');
				if (c > 0 && string.CompareOrdinal (m, 0, javaType, 0, Math.Max (c, javaType.Length)) == 0 && c == javaType.Length)
					return m.Substring (c + 1).Replace ('/', '+');
			}
			return null;
		}
	}

	public static partial class JNIEnv
	{
		/// <summary>
		/// Always zero here; in Mono.Android this is the current thread's JNIEnv pointer.
		/// </summary>
		public static IntPtr Handle => IntPtr.Zero;

		public static void DeleteLocalRef (IntPtr handle) => JniHandles.DeleteLocal (handle);
		/// <summary>
		/// Goes to the local-handle table, unlike Mono.Android, which releases a JNI global
		/// reference.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle) => JniHandles.DeleteLocal (handle);
		/// <summary>
		/// Returns the same handle; Mono.Android creates a new global reference that must be
		/// deleted on its own.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;

		public static IntPtr NewString (string text) => JniHandles.NewLocal (text);

		public static IntPtr NewString (Java.Lang.ICharSequence text) => JniHandles.NewLocal (text?.ToString ());

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var v = JniHandles.Resolve (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal (value);
			return v?.ToString ();
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr ToJniHandle (IJavaObject value) => ToLocalJniHandle (value);

		public static IntPtr NewArray<T> (T [] array)
		{
			return array == null ? IntPtr.Zero : JniHandles.NewLocal (array.Clone ());
		}

		public static IntPtr NewArray (IJavaObject [] array)
		{
			return array == null ? IntPtr.Zero : JniHandles.NewLocal (array.Clone ());
		}

		public static T [] GetArray<T> (IntPtr array_ptr)
		{
			return (T []) GetArray (array_ptr, JniHandleOwnership.DoNotTransfer, typeof (T));
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var v = JniHandles.Resolve (array_ptr) as Array;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal (array_ptr);
			if (v == null)
				return null;
			return (Array) JniHandles.ConvertArray (v, element_type).Clone ();
		}

		/// <summary>Java array to managed array (after a call that may have filled it).</summary>
		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (dest == null || !(JniHandles.Resolve (src) is Array a))
				return;
			var c = JniHandles.ConvertArray (a, typeof (T));
			Array.Copy (c, dest, Math.Min (c.Length, dest.Length));
		}

		/// <summary>Managed array to Java array (after a Java callback filled the managed copy).</summary>
		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (src == null || !(JniHandles.Resolve (dest) is Array a))
				return;
			var c = JniHandles.ConvertArray (src, a.GetType ().GetElementType ());
			Array.Copy (c, a, Math.Min (c.Length, a.Length));
		}

		static long ids = 1;
		static readonly ConcurrentDictionary<string, IntPtr> methodIds = new ConcurrentDictionary<string, IntPtr> ();

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			// Ignores the class, so one name and signature give one id in every class and any
			// method is found; JNI resolves per class and throws NoSuchMethodError for an absent
			// method.
			return methodIds.GetOrAdd (name + signature, _ => new IntPtr (Interlocked.Increment (ref ids)));
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return JniHandles.NewLocal (JniHandles.Resolve (jobject)?.GetType ());
		}

		/// <summary>
		/// Always true here, whatever the object and class; JNI checks the object's Java class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => true;

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			// Gives the full managed type name of the stored value, not the Java class name that
			// Mono.Android returns.
			return JniHandles.Resolve (jobject)?.GetType ().FullName;
		}

		public static string GetJniName (Type type)
		{
			var reg = type?.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().FirstOrDefault ();
			return reg?.Name ?? type?.FullName?.Replace ('.', '/');
		}

		/// <summary>
		/// Arguments are ignored and a fresh handle comes back; Mono.Android allocates a Java
		/// object of that class.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] args) => JniHandles.NewPeerHandle ();
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue [] args) => JniHandles.NewPeerHandle ();
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, params JValue [] args) => JniHandles.NewPeerHandle ();
		/// <summary>
		/// Empty here; in Mono.Android these run the Java constructor on the allocated instance.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue [] args) { }

		/// <summary>
		/// These return fixed defaults (nothing, false, zero, a null handle) and ignore their
		/// arguments; Mono.Android invokes the Java method through JNI.
		/// </summary>
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => false;
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => 0;
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
	}

	/// <summary>A Java list (java.util.ArrayList) as a managed list.</summary>
	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaList : Java.Lang.Object, IList
	{
		/// <summary>
		/// Elements live in this managed list; Mono.Android's JavaList forwards each operation to
		/// the Java ArrayList through JNI.
		/// </summary>
		protected readonly List<object> items = new List<object> ();

		public JavaList () { }
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public JavaList (IEnumerable items) { foreach (var i in items) this.items.Add (i); }

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var v = JniHandles.GetValue (handle, typeof (IList), transfer);
			return v as IList;
		}

		public static IntPtr ToLocalJniHandle (IList value)
		{
			return value == null ? IntPtr.Zero : JniHandles.NewLocal (value);
		}

		public object this [int index] { get => items [index]; set => items [index] = value; }
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public int Count => items.Count;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public int Add (object value) { items.Add (value); return items.Count - 1; }
		public void Clear () => items.Clear ();
		public bool Contains (object value) => items.Contains (value);
		public int IndexOf (object value) => items.IndexOf (value);
		public void Insert (int index, object value) => items.Insert (index, value);
		public void Remove (object value) => items.Remove (value);
		public void RemoveAt (int index) => items.RemoveAt (index);
		public void CopyTo (Array array, int index) => ((ICollection) items).CopyTo (array, index);
		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw=true)]
	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList () { }
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public JavaList (IEnumerable<T> items) : base (items) { }

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var v = JniHandles.Resolve (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal (handle);
			if (v is IList<T> typed)
				return typed;
			if (v is IEnumerable e)
				return new JavaList<T> (e.Cast<object> ().Select (i => (T) JniHandles.ConvertElement (i, typeof (T))));
			return null;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.NewLocal (value);
		}

		public new T this [int index] { get => (T) items [index]; set => items [index] = value; }
		public void Add (T item) => items.Add (item);
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) { for (int i = 0; i < items.Count; i++) array [arrayIndex + i] = (T) items [i]; }
		public int IndexOf (T item) => items.IndexOf (item);
		public void Insert (int index, T item) => items.Insert (index, item);
		public bool Remove (T item) => items.Remove (item);
		public new IEnumerator<T> GetEnumerator () => items.Cast<T> ().GetEnumerator ();
	}

	/// <summary>A Java map (java.util.HashMap) as a managed dictionary.</summary>
	[Register ("java/util/HashMap", DoNotGenerateAcw=true)]
	public class JavaDictionary : Java.Lang.Object
	{
		public JavaDictionary () { }
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JniHandles.GetValue (handle, typeof (IDictionary), transfer) as IDictionary;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JniHandles.NewLocal (dictionary);
		}
	}

	/// <summary>A Java array as a managed list.</summary>
	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var v = JNIEnv.GetArray (handle, transfer, typeof (T));
			return (T []) v;
		}

		public static IntPtr ToLocalJniHandle (IList<T> value)
		{
			return value == null ? IntPtr.Zero : JniHandles.NewLocal (value.ToArray ());
		}
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance)
			where TResult : class, IJavaObject
		{
			if (instance == null)
				return null;
			return instance as TResult ?? (TResult) JniHandles.GetValue (instance.Handle, typeof (TResult), JniHandleOwnership.DoNotTransfer);
		}
	}
}
