// Stands in for Mono.Android's java.lang types the bindings name: Class, String/ICharSequence, Enum, the boxed
// types, Throwable/Exception, IRunnable/Runnable, Thread. Values are held on the managed side.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// In this stub an ICharSequence has only CharAt and Length, whereas Java's CharSequence also
	/// declares subSequence, so callers here cannot slice one without converting to a string first.
	/// </summary>
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public interface ICharSequence : IJavaObject, IJavaPeerable
	{
		char CharAt (int index);
		int Length ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw=true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			value = JniHandles.Resolve (handle) as string ?? "";
		}

		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}

	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed class Class : Object
	{
		static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, Class> classes = new System.Collections.Concurrent.ConcurrentDictionary<Type, Class> ();

		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		Class (Type type)
		{
			Type = type;
		}

		public Type Type { get; private set; }

		public string Name => JNIEnv.GetJniName (Type)?.Replace ('/', '.');

		public static Class ForType (Type type) => classes.GetOrAdd (type, t => new Class (t));

		public static Class FromType (Type type) => ForType (type);

		public override string ToString () => "class " + Name;
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"E extends java.lang.Enum<E>"})]
	public abstract class Enum : Object
	{
		string name;
		int ordinal;

		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		/// <summary>Set when the constant is first read from its class's static field.</summary>
		internal void SetConstant (string name, int ordinal)
		{
			this.name = name;
			this.ordinal = ordinal;
		}

		public string Name () => name;
		public int Ordinal () => ordinal;
		public override string ToString () => name ?? base.ToString ();
	}

	[Register ("java/lang/Number", DoNotGenerateAcw=true)]
	public abstract class Number : Object
	{
		protected Number () { }
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract double DoubleValue ();
		public int IntValue () => (int) DoubleValue ();
		/// <summary>
		/// LongValue goes through DoubleValue here, so a Long beyond 2^53 comes back rounded;
		/// Java's Long.longValue returns the exact value.
		/// </summary>
		public long LongValue () => (long) DoubleValue ();
		public float FloatValue () => (float) DoubleValue ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		/// <summary>
		/// Made from a handle, a Boolean always reads false in this stub, and the other boxed types
		/// below read zero, while Mono.Android reads the value from the Java object.
		/// </summary>
		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public bool BooleanValue () => value;
		public override string ToString () => value ? "true" : "false";
		public static explicit operator bool (Boolean value) => value.value;
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed class Integer : Number
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override double DoubleValue () => value;
		public override string ToString () => value.ToString ();
		public static explicit operator int (Integer value) => value.value;
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed class Long : Number
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override double DoubleValue () => value;
		public override string ToString () => value.ToString ();
		public static explicit operator long (Long value) => value.value;
	}

	[Register ("java/lang/Float", DoNotGenerateAcw=true)]
	public sealed class Float : Number
	{
		readonly float value;
		public Float (float value) { this.value = value; }
		public Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override double DoubleValue () => value;
		/// <summary>
		/// The invariant .NET format writes 1f as "1", unlike Java's Float.toString, which gives
		/// "1.0"; Double.ToString below differs from Java in the same way.
		/// </summary>
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public static explicit operator float (Float value) => value.value;
	}

	[Register ("java/lang/Double", DoNotGenerateAcw=true)]
	public sealed class Double : Number
	{
		readonly double value;
		public Double (double value) { this.value = value; }
		public Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override double DoubleValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
		public static explicit operator double (Double value) => value.value;
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () { handle = JniHandles.NewLocal (this); }
		public Throwable (string message) : base (message) { handle = JniHandles.NewLocal (this); }
		public Throwable (string message, Throwable cause) : base (message, cause) { handle = JniHandles.NewLocal (this); }
		public Throwable (IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; }

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);
		public virtual JniPeerMembers JniPeerMembers => _members;
		/// <summary>
		/// Dispose does nothing in this stub and keeps the handle, unlike Mono.Android, where
		/// disposing a Throwable releases its Java peer.
		/// </summary>
		public void Dispose () { }
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw=true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject, IJavaPeerable
	{
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw=true)]
	internal sealed class IRunnableInvoker : Object, IRunnable
	{
		public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// Run on this invoker does nothing in this stub, unlike Mono.Android, whose invoker calls
		/// the Java object's run().
		/// </summary>
		public void Run () { }
	}

	[Register ("java/lang/CharSequence", DoNotGenerateAcw=true)]
	internal sealed class ICharSequenceInvoker : Object, ICharSequence
	{
		public ICharSequenceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public char CharAt (int index) => ToString () [index];
		public int Length () => ToString ().Length;
		public override string ToString () => JniHandles.Resolve (Handle) as string ?? "";
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw=true)]
	public sealed class Runnable : Object, IRunnable
	{
		readonly Action handler;
		public Runnable (Action handler) { this.handler = handler; }
		public void Run () => handler?.Invoke ();
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw=true)]
	public class Thread : Object, IRunnable
	{
		readonly IRunnable runnable;
		public Thread (IRunnable runnable) { this.runnable = runnable; }
		public Thread (Action action) : this (new Runnable (action)) { }
		public Thread (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual void Run () => runnable?.Run ();
		/// <summary>
		/// The thread runs as a .NET background thread, so the process can exit while it still
		/// runs, unlike a Java thread started from the main thread, which is not a daemon and keeps
		/// the VM alive.
		/// </summary>
		public void Start () => new System.Threading.Thread (Run) { IsBackground = true }.Start ();
		public static void Sleep (long millis) => System.Threading.Thread.Sleep ((int) millis);
	}
}
