// Stand-in's own handle table: it plays the JVM's part of the JNI references that Mono.Android hands out.
// A handle names a Java peer (Java.Lang.Object), or a local value the bindings pass as a Java object
// (a string, an array, a list, a map). Nothing here talks to a real JVM.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Runtime
{
	public static class JniHandles
	{
		static long next = 0x10000;
		static readonly ConcurrentDictionary<IntPtr, object> values = new ConcurrentDictionary<IntPtr, object> ();
		static readonly ConcurrentDictionary<IntPtr, bool> locals = new ConcurrentDictionary<IntPtr, bool> ();

		/// <summary>A fresh handle, not yet bound to anything.</summary>
		public static IntPtr NewPeerHandle ()
		{
			return new IntPtr (Interlocked.Add (ref next, 8));
		}

		public static void Bind (IntPtr handle, object value)
		{
			values [handle] = value;
		}

		public static void Unbind (IntPtr handle)
		{
			values.TryRemove (handle, out _);
			locals.TryRemove (handle, out _);
		}

		/// <summary>
		/// The handle of a value handed to "Java": a peer keeps its own handle, any other value gets
		/// a local handle that lasts until DeleteLocal.
		/// </summary>
		public static IntPtr NewLocal (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is IJavaObject peer && peer.Handle != IntPtr.Zero)
				return peer.Handle;
			var h = NewPeerHandle ();
			values [h] = value;
			locals [h] = true;
			return h;
		}

		public static void DeleteLocal (IntPtr handle)
		{
			if (locals.TryRemove (handle, out _))
				values.TryRemove (handle, out _);
		}

		/// <summary>The value a handle stands for, as it was handed over (a peer, a string, an array…).</summary>
		public static object Resolve (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			values.TryGetValue (handle, out var v);
			return v;
		}

		/// <summary>
		/// The handle's value as <paramref name="type"/>; a handle with no fitting value gets a new
		/// peer of that type (through its invoker for an interface or abstract class).
		/// </summary>
		public static object GetValue (IntPtr handle, Type type, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var v = Resolve (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocal (handle);
			if (v != null && type.IsInstanceOfType (v))
				return v;
			if (v is string s && type.IsAssignableFrom (typeof (Java.Lang.String)))
				return new Java.Lang.String (s);
			if (v is Java.Lang.String js && type == typeof (string))
				return js.ToString ();
			if (type.IsArray && v is Array a)
				return ConvertArray (a, type.GetElementType ());
			if (v != null && !typeof (IJavaObject).IsAssignableFrom (type))
				return v;
			return CreatePeer (handle, type);
		}

		internal static Array ConvertArray (Array a, Type elementType)
		{
			if (a.GetType ().GetElementType () == elementType)
				return a;
			var r = Array.CreateInstance (elementType, a.Length);
			for (int i = 0; i < a.Length; i++)
				r.SetValue (ConvertElement (a.GetValue (i), elementType), i);
			return r;
		}

		internal static object ConvertElement (object v, Type elementType)
		{
			if (v == null || elementType.IsInstanceOfType (v))
				return v;
			if (v is IJavaObject jo && typeof (IJavaObject).IsAssignableFrom (elementType))
				return GetValue (jo.Handle, elementType, JniHandleOwnership.DoNotTransfer);
			if (elementType == typeof (string))
				return v.ToString ();
			return Convert.ChangeType (v, elementType);
		}

		static object CreatePeer (IntPtr handle, Type type)
		{
			var t = type;
			if (t.IsInterface || t.IsAbstract)
				t = FindInvoker (type) ?? type;
			if (t.IsInterface || t.IsAbstract)
				throw new InvalidCastException ($"No peer type for {type.FullName}.");
			var ctor = t.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				throw new NotSupportedException ($"{t.FullName} has no (IntPtr, JniHandleOwnership) constructor.");
			return ctor.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
		}

		static readonly ConcurrentDictionary<Type, Type> invokers = new ConcurrentDictionary<Type, Type> ();

		static Type FindInvoker (Type type)
		{
			return invokers.GetOrAdd (type, t => {
				var reg = t.GetCustomAttributes (typeof (RegisterAttribute), false).OfType<RegisterAttribute> ().FirstOrDefault ();
				var names = new List<string> ();
				if (!string.IsNullOrEmpty (reg?.Connector))
					names.Add (reg.Connector.Replace ('/', '+'));
				names.Add (t.FullName + "Invoker");
				if (t.DeclaringType != null)
					names.Add (t.DeclaringType.FullName + "+" + t.Name + "Invoker");
				foreach (var n in names) {
					var found = t.Assembly.GetType (n);
					if (found != null)
						return found;
				}
				return null;
			});
		}
	}
}
