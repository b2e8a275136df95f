/*
 * Wraps the Java spring parameters that SpringAnimation exposes: stiffness, damping ratio and
 * final position. Instances are created with or without a final position, and the three properties
 * read their values back from Java. The Set methods each write one value and return a SpringForce,
 * so settings can be chained. GetAcceleration and IsAtEquilibrium compute on the Java side from a
 * given position and velocity. The named presets are C# compile-time constants, copied into
 * calling code when it is compiled rather than read from Java. Damping presets rise from 0.2 for
 * high bouncy to 1 for no bouncy, and stiffness presets from 50 for very low to 10000 for high.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/SpringForce", DoNotGenerateAcw=true)]
	public sealed class SpringForce : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='DAMPING_RATIO_HIGH_BOUNCY']"
		[Register ("DAMPING_RATIO_HIGH_BOUNCY")]
		public const float DampingRatioHighBouncy = (float) 0.2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='DAMPING_RATIO_LOW_BOUNCY']"
		[Register ("DAMPING_RATIO_LOW_BOUNCY")]
		public const float DampingRatioLowBouncy = (float) 0.75;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='DAMPING_RATIO_MEDIUM_BOUNCY']"
		[Register ("DAMPING_RATIO_MEDIUM_BOUNCY")]
		public const float DampingRatioMediumBouncy = (float) 0.5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='DAMPING_RATIO_NO_BOUNCY']"
		[Register ("DAMPING_RATIO_NO_BOUNCY")]
		public const float DampingRatioNoBouncy = (float) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='STIFFNESS_HIGH']"
		[Register ("STIFFNESS_HIGH")]
		public const float StiffnessHigh = (float) 10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='STIFFNESS_LOW']"
		[Register ("STIFFNESS_LOW")]
		public const float StiffnessLow = (float) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='STIFFNESS_MEDIUM']"
		[Register ("STIFFNESS_MEDIUM")]
		public const float StiffnessMedium = (float) 1500;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/field[@name='STIFFNESS_VERY_LOW']"
		[Register ("STIFFNESS_VERY_LOW")]
		public const float StiffnessVeryLow = (float) 50;
		/// <summary>
		/// One cache per class for the Java class handle and method IDs; every member below
		/// resolves its Java method through it by a name.signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/SpringForce", typeof (SpringForce));

		/// <summary>
		/// JNI class handle held by _members; reading it does not create a new reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class and managed type of this wrapper to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java SpringForce handed back from Java, for example by SetStiffness or
		/// SpringAnimation.Spring, without running a Java constructor.
		/// </summary>
		internal SpringForce (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/constructor[@name='SpringForce' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SpringForce () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound by the Java side, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Parameterless Java constructor; no final position is passed, so whatever default the
			// Java class sets applies.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/constructor[@name='SpringForce' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(F)V", "")]
		public unsafe SpringForce (float finalPosition) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// The (F)V descriptor selects the float constructor; new SpringForce(0f) passes 0 as
			// the final position.
			__args [0] = new JniArgumentValue (finalPosition);
			var __r = _members.InstanceMethods.StartCreateInstance ("(F)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(F)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='getDampingRatio' and count(parameter)=0]"
		public unsafe float DampingRatio {
			[Register ("getDampingRatio", "()F", "")] get {
				const string __id = "getDampingRatio.()F";

				// Read from Java on every access, because the managed object keeps no copy of the
				// value.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='getFinalPosition' and count(parameter)=0]"
		public unsafe float FinalPosition {
			[Register ("getFinalPosition", "()F", "")] get {
				const string __id = "getFinalPosition.()F";

				// Same pass-through read as DampingRatio, with no managed caching.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='getStiffness' and count(parameter)=0]"
		public unsafe float Stiffness {
			[Register ("getStiffness", "()F", "")] get {
				const string __id = "getStiffness.()F";

				// The value comes from Java each time and can be compared against the stiffness
				// constants above; StiffnessMedium, for example, is 1500.
				var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='getAcceleration' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("getAcceleration", "(FF)F", "")]
		public unsafe float GetAcceleration (float lastDisplacement, float lastVelocity)
		{
			const string __id = "getAcceleration.(FF)F";
			// Both arguments are floats, so swapping lastDisplacement and lastVelocity still
			// compiles; the order must match the (FF)F descriptor, with displacement first.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (lastDisplacement);
			__args [1] = new JniArgumentValue (lastVelocity);
			// The acceleration is computed on the Java side for the given pair;
			// GetAcceleration(10f, 0f) sends 10 and then 0.
			var __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='isAtEquilibrium' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("isAtEquilibrium", "(FF)Z", "")]
		public unsafe bool IsAtEquilibrium (float value, float velocity)
		{
			const string __id = "isAtEquilibrium.(FF)Z";
			// Arguments go value first and then velocity, matching the (FF)Z descriptor; both are
			// floats, so the compiler does not catch a swap.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (velocity);
			// The Java boolean is returned directly; nothing about equilibrium is decided in
			// managed code.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='setDampingRatio' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setDampingRatio", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetDampingRatio (float dampingRatio)
		{
			const string __id = "setDampingRatio.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (dampingRatio);
			// Sends the ratio as given; SetDampingRatio(SpringForce.DampingRatioLowBouncy) passes
			// 0.75.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Wraps whatever SpringForce the Java setter returns. If that is this same Java
			// object, the existing wrapper is reused, so chained calls like
			// SetStiffness(StiffnessLow).SetDampingRatio(DampingRatioNoBouncy) act on one
			// instance.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='setFinalPosition' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setFinalPosition", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetFinalPosition (float finalPosition)
		{
			const string __id = "setFinalPosition.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (finalPosition);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Same chaining return as SetDampingRatio.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringForce']/method[@name='setStiffness' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setStiffness", "(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringForce SetStiffness (float stiffness)
		{
			const string __id = "setStiffness.(F)Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";
			var __args = stackalloc JniArgumentValue [1];
			// The stiffness float is passed as given; SetStiffness(StiffnessHigh) sends 10000.
			__args [0] = new JniArgumentValue (stiffness);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
