// Stands in for Java.Interop (JniPeerMembers, JniObjectReference, JniArgumentValue, IJavaPeerable …),
// the member tables through which the generated bindings reach Java. With no JVM, a method answers with the
// default of its return type unless a stand-in of that Java member is plugged in with Implement; fields
// keep the values set on them, per object (instance fields) or per class (static fields).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>
	/// Two members here; the Java.Interop interface also has the identity hash code, the managed
	/// peer state and the disposed, finalized and set-reference callbacks.
	/// </summary>
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		public static implicit operator JniObjectReference (IntPtr handle) => new JniObjectReference (handle, JniObjectReferenceType.Local);

		public static void Dispose (ref JniObjectReference reference)
		{
			// Deletes through the local-handle table whatever the reference's Type; Java.Interop
			// releases local, global and weak global references each with its own JNI call.
			JniHandles.DeleteLocal (reference.Handle);
			reference = default;
		}
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (sbyte value) : this () { b = value; }
		public JniArgumentValue (char value) : this () { c = value; }
		public JniArgumentValue (short value) : this () { s = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }

		/// <summary>The argument as a managed value, read by its JNI type code.</summary>
		internal object ToObject (char jniType)
		{
			switch (jniType) {
			case 'Z': return z;
			case 'B': return b;
			case 'C': return c;
			case 'S': return s;
			case 'I': return i;
			case 'J': return j;
			case 'F': return f;
			case 'D': return d;
			default: return JniHandles.Resolve (l);
			}
		}
	}

	/// <summary>
	/// The arguments of a call as the bindings pass them: a stackalloc'ed JniArgumentValue*, or null
	/// (which also compiles outside an unsafe context).
	/// </summary>
	public sealed unsafe class JniArgumentValues
	{
		internal readonly JniArgumentValue* Pointer;

		JniArgumentValues (JniArgumentValue* pointer)
		{
			Pointer = pointer;
		}

		public static implicit operator JniArgumentValues (JniArgumentValue* pointer) => pointer == null ? null : new JniArgumentValues (pointer);
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}

	public class JniType
	{
		public JniType (string name)
		{
			Name = name;
			// No class lookup: any name gives a handle to this object, marked Global; Java.Interop
			// finds the class through JNI and throws when it can't be found.
			PeerReference = new JniObjectReference (JniHandles.NewLocal (this), JniObjectReferenceType.Global);
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	/// <summary>A stand-in of one Java member: gets the object (null when static) and the arguments.</summary>
	public delegate object JavaMember (IJavaPeerable self, object [] args);

	public partial class JniPeerMembers
	{
		static readonly ConcurrentDictionary<string, JavaMember> implementations = new ConcurrentDictionary<string, JavaMember> ();

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: this (jniPeerTypeName, managedPeerType, false)
		{
		}

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		/// <summary>
		/// Plugs in a stand-in of a Java member, named by its class ("device/sdk/ScanManager") and its
		/// encoded member ("getInstance.()Ldevice/sdk/ScanManager;"), for the host or a device stand-in.
		/// </summary>
		public static void Implement (string jniPeerTypeName, string encodedMember, JavaMember member)
		{
			implementations [jniPeerTypeName + "." + encodedMember] = member;
		}

		internal unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValues parameters, out bool answered)
		{
			// Only a member plugged in with Implement answers; for any other, nothing runs and
			// null comes back (As gives it as zero or false), where Java.Interop calls the Java
			// member through JNI.
			answered = implementations.TryGetValue (JniPeerTypeName + "." + encodedMember, out var member);
			if (!answered)
				return null;
			var types = ParameterTypes (encodedMember);
			var args = new object [types.Count];
			for (int n = 0; n < args.Length && parameters != null; n++)
				args [n] = parameters.Pointer [n].ToObject (types [n]);
			return member (self, args);
		}

		static List<char> ParameterTypes (string encodedMember)
		{
			var r = new List<char> ();
			int p = encodedMember.IndexOf ('(');
			if (p < 0)
				return r;
			for (int n = p + 1; n < encodedMember.Length && encodedMember [n] != ')'; n++) {
				char c = encodedMember [n];
				if (c == '[') {
					while (encodedMember [n] == '[')
						n++;
					if (encodedMember [n] == 'L')
						n = encodedMember.IndexOf (';', n);
					r.Add ('L');
				} else if (c == 'L') {
					n = encodedMember.IndexOf (';', n);
					r.Add ('L');
				} else
					r.Add (c);
			}
			return r;
		}

		internal static T As<T> (object value)
		{
			if (value == null)
				return default;
			return (T) Convert.ChangeType (value, typeof (T));
		}

		internal static JniObjectReference AsReference (object value)
		{
			return new JniObjectReference (JniHandles.NewLocal (value), JniObjectReferenceType.Local);
		}

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValues parameters)
			{
				// Signature, type and arguments are ignored and a fresh peer handle comes back;
				// Java.Interop allocates the Java object.
				return new JniObjectReference (JniHandles.NewPeerHandle (), JniObjectReferenceType.Local);
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValues parameters)
			{
				members.Invoke ("<init>." + constructorSignature, self, parameters, out _);
			}

			object Call (string encodedMember, IJavaPeerable self, JniArgumentValues parameters)
			{
				return members.Invoke (encodedMember, self, parameters, out _);
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => Call (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<bool> (Call (encodedMember, self, parameters));
			public sbyte InvokeVirtualSByteMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<sbyte> (Call (encodedMember, self, parameters));
			public char InvokeVirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<char> (Call (encodedMember, self, parameters));
			public short InvokeVirtualInt16Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<short> (Call (encodedMember, self, parameters));
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<int> (Call (encodedMember, self, parameters));
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<long> (Call (encodedMember, self, parameters));
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<float> (Call (encodedMember, self, parameters));
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<double> (Call (encodedMember, self, parameters));
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => AsReference (Call (encodedMember, self, parameters));

			/// <summary>
			/// The SByte and Int16 forms that Java.Interop also offers for abstract and nonvirtual
			/// calls are not defined here.
			/// </summary>
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => Call (encodedMember, self, parameters);
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<bool> (Call (encodedMember, self, parameters));
			public char InvokeAbstractCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<char> (Call (encodedMember, self, parameters));
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<int> (Call (encodedMember, self, parameters));
			public long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<long> (Call (encodedMember, self, parameters));
			public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<float> (Call (encodedMember, self, parameters));
			public double InvokeAbstractDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<double> (Call (encodedMember, self, parameters));
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => AsReference (Call (encodedMember, self, parameters));

			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => Call (encodedMember, self, parameters);
			public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<bool> (Call (encodedMember, self, parameters));
			public char InvokeNonvirtualCharMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<char> (Call (encodedMember, self, parameters));
			public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<int> (Call (encodedMember, self, parameters));
			public long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<long> (Call (encodedMember, self, parameters));
			public float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<float> (Call (encodedMember, self, parameters));
			public double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => As<double> (Call (encodedMember, self, parameters));
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValues parameters) => AsReference (Call (encodedMember, self, parameters));
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			object Call (string encodedMember, JniArgumentValues parameters)
			{
				return members.Invoke (encodedMember, null, parameters, out _);
			}

			/// <summary>
			/// Only these types have static forms here; Java.Interop also has InvokeSByteMethod,
			/// InvokeCharMethod and InvokeInt16Method.
			/// </summary>
			public void InvokeVoidMethod (string encodedMember, JniArgumentValues parameters) => Call (encodedMember, parameters);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValues parameters) => As<bool> (Call (encodedMember, parameters));
			public int InvokeInt32Method (string encodedMember, JniArgumentValues parameters) => As<int> (Call (encodedMember, parameters));
			public long InvokeInt64Method (string encodedMember, JniArgumentValues parameters) => As<long> (Call (encodedMember, parameters));
			public float InvokeSingleMethod (string encodedMember, JniArgumentValues parameters) => As<float> (Call (encodedMember, parameters));
			public double InvokeDoubleMethod (string encodedMember, JniArgumentValues parameters) => As<double> (Call (encodedMember, parameters));
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValues parameters) => AsReference (Call (encodedMember, parameters));
		}

		/// <summary>Field values of one object, by encoded field ("name.sig"). Object fields hold the value itself.</summary>
		static readonly ConditionalWeakTable<object, ConcurrentDictionary<string, object>> instanceValues = new ConditionalWeakTable<object, ConcurrentDictionary<string, object>> ();

		static ConcurrentDictionary<string, object> FieldsOf (object owner)
		{
			return instanceValues.GetValue (owner, _ => new ConcurrentDictionary<string, object> ());
		}

		static T Get<T> (ConcurrentDictionary<string, object> fields, string encodedMember)
		{
			return fields.TryGetValue (encodedMember, out var v) ? (T) v : default;
		}

		static JniObjectReference GetReference (ConcurrentDictionary<string, object> fields, string encodedMember)
		{
			fields.TryGetValue (encodedMember, out var v);
			return AsReference (v);
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members)
			{
				this.members = members;
			}

			/// <summary>
			/// Reads return what SetValue stored for this object, or the type's default if it was
			/// never set; Java.Interop reads the Java object's field.
			/// </summary>
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => Get<bool> (FieldsOf (self), encodedMember);
			public sbyte GetSByteValue (string encodedMember, IJavaPeerable self) => Get<sbyte> (FieldsOf (self), encodedMember);
			public char GetCharValue (string encodedMember, IJavaPeerable self) => Get<char> (FieldsOf (self), encodedMember);
			public short GetInt16Value (string encodedMember, IJavaPeerable self) => Get<short> (FieldsOf (self), encodedMember);
			public int GetInt32Value (string encodedMember, IJavaPeerable self) => Get<int> (FieldsOf (self), encodedMember);
			public long GetInt64Value (string encodedMember, IJavaPeerable self) => Get<long> (FieldsOf (self), encodedMember);
			public float GetSingleValue (string encodedMember, IJavaPeerable self) => Get<float> (FieldsOf (self), encodedMember);
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) => Get<double> (FieldsOf (self), encodedMember);
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => GetReference (FieldsOf (self), encodedMember);

			public void SetValue (string encodedMember, IJavaPeerable self, bool value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, sbyte value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, char value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, short value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, int value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, long value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, float value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, double value) => FieldsOf (self) [encodedMember] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => FieldsOf (self) [encodedMember] = JniHandles.Resolve (value.Handle);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;
			/// <summary>
			/// Static values belong to this JniPeerMembers instance, so two instances made for one
			/// Java class keep separate statics; in Java a static field belongs to the class.
			/// </summary>
			readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object> ();

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			public bool GetBooleanValue (string encodedMember) => Get<bool> (values, encodedMember);
			public sbyte GetSByteValue (string encodedMember) => Get<sbyte> (values, encodedMember);
			public char GetCharValue (string encodedMember) => Get<char> (values, encodedMember);
			public short GetInt16Value (string encodedMember) => Get<short> (values, encodedMember);
			public int GetInt32Value (string encodedMember) => Get<int> (values, encodedMember);
			public long GetInt64Value (string encodedMember) => Get<long> (values, encodedMember);
			public float GetSingleValue (string encodedMember) => Get<float> (values, encodedMember);
			public double GetDoubleValue (string encodedMember) => Get<double> (values, encodedMember);

			/// <summary>
			/// A static field of the class's own type (an enum constant, a Companion, an INSTANCE) is
			/// one object of that class, made on first read, as Java does when it loads the class.
			/// </summary>
			public JniObjectReference GetObjectValue (string encodedMember)
			{
				if (!values.ContainsKey (encodedMember) && encodedMember.EndsWith (".L" + members.JniPeerTypeName + ";", StringComparison.Ordinal)
						&& !members.ManagedPeerType.IsAbstract && !members.ManagedPeerType.IsInterface)
					values.GetOrAdd (encodedMember, m => {
						var peer = JniHandles.GetValue (JniHandles.NewPeerHandle (), members.ManagedPeerType, JniHandleOwnership.DoNotTransfer);
						if (peer is Java.Lang.Enum e)
							e.SetConstant (m.Substring (0, m.IndexOf ('.')), values.Count);
						return peer;
					});
				return GetReference (values, encodedMember);
			}

			public void SetValue (string encodedMember, bool value) => values [encodedMember] = value;
			public void SetValue (string encodedMember, int value) => values [encodedMember] = value;
			public void SetValue (string encodedMember, long value) => values [encodedMember] = value;
			public void SetValue (string encodedMember, float value) => values [encodedMember] = value;
			public void SetValue (string encodedMember, double value) => values [encodedMember] = value;
			public void SetValue (string encodedMember, JniObjectReference value) => values [encodedMember] = JniHandles.Resolve (value.Handle);
		}
	}
}
