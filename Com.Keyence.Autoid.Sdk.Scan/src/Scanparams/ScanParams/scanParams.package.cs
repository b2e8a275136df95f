using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	/// <summary>
	/// The Java package com.keyence.autoid.sdk.scan.scanparams.scanParams has the name of the class
	/// ScanParams beside it, so its classes (Aimer, ContinuousMode, Decoder, SuccessCodesCounter,
	/// Trigger) are nested here, in the base of ScanParams: ScanParams.Trigger names the class and
	/// scanParams.Trigger on an instance names the field.
	/// </summary>
	public abstract partial class scanParams : global::Java.Lang.Object {

		protected scanParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
