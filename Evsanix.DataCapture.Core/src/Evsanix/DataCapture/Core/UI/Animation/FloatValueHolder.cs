/*
 * Wraps a Java holder for a single float, the kind SpringAnimation's single-argument constructor
 * accepts. The two public constructors create the Java object with or without an initial value.
 * Value then reads and writes that float through getValue and setValue calls on the Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='FloatValueHolder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatValueHolder", DoNotGenerateAcw=true)]
	public sealed class FloatValueHolder : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatValueHolder", typeof (FloatValueHolder));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java holder handle; no Java constructor runs.
		/// </summary>
		internal FloatValueHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='FloatValueHolder']/constructor[@name='FloatValueHolder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FloatValueHolder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the instance is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// No arguments are passed, so the ()V descriptor selects the parameterless Java
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='FloatValueHolder']/constructor[@name='FloatValueHolder' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(F)V", "")]
		public unsafe FloatValueHolder (float value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// The (F)V descriptor picks the float constructor; new FloatValueHolder(2.5f) passes
			// 2.5 as its only argument.
			__args [0] = new JniArgumentValue (value);
			var __r = _members.InstanceMethods.StartCreateInstance ("(F)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(F)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='FloatValueHolder']/method[@name='getValue' and count(parameter)=0]"
		public unsafe float Value {
			[Register ("getValue", "()F", "")] get {
				const string __id = "getValue.()F";

				// Nonvirtual call to the exact Java getValue; every read crosses JNI, because the
				// managed side keeps no copy of the value.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setValue", "(F)V", "")] set {
				const string __id = "setValue.(F)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Each assignment is written straight through to the Java object.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

	}
}
