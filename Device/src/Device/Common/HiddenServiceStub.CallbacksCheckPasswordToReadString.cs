/*
 * Routes calls arriving from Java on this Binder-based service stub into the managed abstract
 * methods that a subclass of HiddenServiceStub implements. Each exposed Java method has a pair of
 * members. A Get…Handler builds a marshalling delegate the first time it is asked and caches it in
 * a static cb_ field. An n_ method is what that delegate invokes. The n_ method finds the managed
 * instance behind the Java object and turns JNI handles (strings, byte arrays, ComponentName) into
 * managed values. It then calls the instance method and turns the result back into a primitive or
 * a new JNI reference. The cached delegates in the static cb_ fields are the only state the pairs
 * share, and a handler must hand out its delegate before any Java call can reach the n_ method it
 * wraps.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Java.IO;
using Java.Lang;
using System.Text;
using Java.Util;
namespace Device.Common
{
	public abstract partial class HiddenServiceStub : Android.OS.Binder, IHiddenService
	{
		/// <summary>
		/// Supplies the delegate for checkPassword, built once and then reused from
		/// cb_checkPassword_arrayBILjava_lang_String_. The suffix spells the Java parameter list: a
		/// byte array, an int and a String.
		/// </summary>
		private static System.Delegate GetCheckPassword_arrayBILjava_lang_String_Handler()
		{
			// A null field means no delegate exists yet. The marshal type name reads as two
			// leading pointers (JNI environment and Java this), then L, I, L arguments, then a Z
			// (boolean) result. That matches the five parameters of
			// n_CheckPassword_arrayBILjava_lang_String_: IntPtr, IntPtr, IntPtr, int, IntPtr
			// returning bool.
			if (cb_checkPassword_arrayBILjava_lang_String_ == null)
				cb_checkPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_Z(n_CheckPassword_arrayBILjava_lang_String_));
			return cb_checkPassword_arrayBILjava_lang_String_;
		}
		
		/// <summary>
		/// Reached from Java through the delegate above. Reference arguments arrive as raw IntPtr
		/// handles and primitives arrive as plain values, so each one needs converting before the
		/// managed call.
		/// </summary>
		private static bool n_CheckPassword_arrayBILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			// DoNotTransfer borrows the handle: the Java side keeps ownership of the reference,
			// and this lookup only resolves the managed object that backs it.
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray gives a managed byte[] holding the Java array's contents, so writes to hash
			// do not reach the Java array by themselves.
			byte[] hash = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
			string password = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
			// The int argument needs no conversion and is passed straight through between the two
			// strings' positions, keeping Java's argument order.
			bool result = __this.CheckPassword(hash, p1, password);
			// Copies the managed bytes back into the caller's Java array after the call, so
			// anything CheckPassword wrote into hash becomes visible to Java. The copy is skipped
			// when GetArray produced no array, since there is nothing to write back.
			if (hash != null)
				JNIEnv.CopyArray(hash, native_p0);
			return result;
		}
		
		/// <summary>
		/// ClearFieldMDB takes one int and returns one int, hence _JniMarshal_PPI_I. The delegate
		/// is created on first request and kept in cb_clearFieldMDB_I.
		/// </summary>
		private static System.Delegate GetClearFieldMDB_IHandler()
		{
			if (cb_clearFieldMDB_I == null)
				cb_clearFieldMDB_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ClearFieldMDB_I));
			return cb_clearFieldMDB_I;
		}
		
		private static int n_ClearFieldMDB_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Only primitives cross the boundary here, so the peer lookup and the call happen in
			// one expression with no conversions.
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClearFieldMDB(p0);
		}
		
		/// <summary>
		/// Two ints in and an int out, hence PPII_I. The delegate is reused after the first call.
		/// </summary>
		private static System.Delegate GetClearRegionMDB_IIHandler()
		{
			if (cb_clearRegionMDB_II == null)
				cb_clearRegionMDB_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_I(n_ClearRegionMDB_II));
			return cb_clearRegionMDB_II;
		}
		
		private static int n_ClearRegionMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Both ints are forwarded in Java order, p0 then p1, and the int result is returned
			// unchanged.
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClearRegionMDB(p0, p1);
		}
		
		/// <summary>
		/// PP_V marks a method with no arguments beyond the environment and this pointers, and a
		/// void result.
		/// </summary>
		private static System.Delegate GetDeleteCustomBootScreenLogoBmpHandler()
		{
			if (cb_deleteCustomBootScreenLogoBmp == null)
				cb_deleteCustomBootScreenLogoBmp = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_DeleteCustomBootScreenLogoBmp));
			return cb_deleteCustomBootScreenLogoBmp;
		}
		
		private static void n_DeleteCustomBootScreenLogoBmp(IntPtr jnienv, IntPtr native__this)
		{
			// No value goes back to Java. The only work is resolving the managed instance and
			// invoking the method.
			Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeleteCustomBootScreenLogoBmp();
		}
		
		/// <summary>
		/// The signature suffix is String, boolean, int, String, returning boolean, which the
		/// marshal type encodes as LZIL_Z.
		/// </summary>
		private static System.Delegate GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler()
		{
			if (cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
				cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZIL_Z(n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_));
			return cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
		}
		
		/// <summary>
		/// Two of the four Java arguments are references and need converting. The boolean p1 and
		/// int p2 arrive as ready-to-use values.
		/// </summary>
		private static bool n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_p0 is the first Java argument and native_p3 the fourth. They are passed on in
			// that order, around p1 and p2, as filename, p1, p2, name.
			string filename = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.GetBoolean(filename, p1, p2, name);
		}
		
		/// <summary>
		/// PP_L: no arguments, and the result is a reference, returned to Java as an IntPtr handle.
		/// </summary>
		private static System.Delegate GetGetCpuScalingAvailableFreqsHandler()
		{
			if (cb_getCpuScalingAvailableFreqs == null)
				cb_getCpuScalingAvailableFreqs = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCpuScalingAvailableFreqs));
			return cb_getCpuScalingAvailableFreqs;
		}
		
		private static IntPtr n_GetCpuScalingAvailableFreqs(IntPtr jnienv, IntPtr native__this)
		{
			// NewArray builds a new Java array from the managed array that
			// GetCpuScalingAvailableFreqs returns and hands back its local reference. The Java
			// element type follows the managed array's element type.
			return JNIEnv.NewArray(Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetCpuScalingAvailableFreqs());
		}
		
		/// <summary>
		/// Int in and int out, matching the PPI_I delegate shape already used by ClearFieldMDB.
		/// </summary>
		private static System.Delegate GetGetCpuScalingCurFreq_IHandler()
		{
			if (cb_getCpuScalingCurFreq_I == null)
				cb_getCpuScalingCurFreq_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_GetCpuScalingCurFreq_I));
			return cb_getCpuScalingCurFreq_I;
		}
		
		private static int n_GetCpuScalingCurFreq_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetCpuScalingCurFreq(p0);
		}
		
		/// <summary>
		/// An int and a String in and a reference out, hence PPIL_L. The handler caches the
		/// delegate after building it once.
		/// </summary>
		private static System.Delegate GetGetHashPassword_ILjava_lang_String_Handler()
		{
			if (cb_getHashPassword_ILjava_lang_String_ == null)
				cb_getHashPassword_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_L(n_GetHashPassword_ILjava_lang_String_));
			return cb_getHashPassword_ILjava_lang_String_;
		}
		
		private static IntPtr n_GetHashPassword_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// Unlike CheckPassword, which writes back into the caller's array, this returns a
			// freshly created Java array built from the managed result of GetHashPassword.
			return JNIEnv.NewArray(__this.GetHashPassword(p0, name));
		}
		
		/// <summary>
		/// J marks a long. The Java signature is String, long, int, String returning long, encoded
		/// as PPLJIL_J.
		/// </summary>
		private static System.Delegate GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler()
		{
			if (cb_getLong_Ljava_lang_String_JILjava_lang_String_ == null)
				cb_getLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJIL_J(n_GetLong_Ljava_lang_String_JILjava_lang_String_));
			return cb_getLong_Ljava_lang_String_JILjava_lang_String_;
		}
		
		private static long n_GetLong_Ljava_lang_String_JILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
		{
			// The long p1 and int p2 pass through untouched. Only the two String handles are
			// converted, and the long result goes back without conversion.
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string filename = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.GetLong(filename, p1, p2, name);
		}
		
		/// <summary>
		/// One int in and a String out, so the delegate returns a reference handle (PPI_L).
		/// </summary>
		private static System.Delegate GetGetModuleName_IHandler()
		{
			if (cb_getModuleName_I == null)
				cb_getModuleName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetModuleName_I));
			return cb_getModuleName_I;
		}
		
		private static IntPtr n_GetModuleName_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// NewString creates a Java String from the managed result of GetModuleName and returns
			// its local reference to the caller.
			return JNIEnv.NewString(Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetModuleName(p0));
		}
		
		/// <summary>
		/// PPI_J: int in, long out. The long result needs no conversion on the way back.
		/// </summary>
		private static System.Delegate GetGetModuleType_IHandler()
		{
			if (cb_getModuleType_I == null)
				cb_getModuleType_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_J(n_GetModuleType_I));
			return cb_getModuleType_I;
		}
		
		private static long n_GetModuleType_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetModuleType(p0);
		}
		
		/// <summary>
		/// Eight handlers from here through GetPasswordMinimumUpperCase share the shape
		/// _JniMarshal_PPLI_I: an android.content.ComponentName reference plus an int in, and an
		/// int out. Each caches its own delegate in its own cb_ field.
		/// </summary>
		private static System.Delegate GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordHistoryLength_Landroid_content_ComponentName_I == null)
				cb_getPasswordHistoryLength_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordHistoryLength_Landroid_content_ComponentName_I));
			return cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordHistoryLength_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ComponentName handle is resolved without the JNI environment argument.
			// DoNotTransfer leaves the Java reference with the caller, as with the this handle
			// above.
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			// The int p1 follows the ComponentName, matching the Java parameter order.
			return __this.GetPasswordHistoryLength(admin, p1);
		}
		
		/// <summary>
		/// Same ComponentName-plus-int shape as the history-length handler, wrapping
		/// n_GetPasswordMinimumLength_Landroid_content_ComponentName_I.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumLength_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumLength_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumLength_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumLength_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumLength_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			// The int result is returned as a primitive, so nothing is allocated on the Java side.
			return __this.GetPasswordMinimumLength(admin, p1);
		}
		
		/// <summary>
		/// Delegate for getPasswordMinimumLetters, built on first request and then reused.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumLetters_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumLetters_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumLetters(admin, p1);
		}
		
		/// <summary>
		/// Delegate for getPasswordMinimumLowerCase, of the same PPLI_I shape.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumLowerCase_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumLowerCase_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumLowerCase(admin, p1);
		}
		
		/// <summary>
		/// Delegate for getPasswordMinimumNonLetter. Only the Java method it forwards to differs
		/// from its neighbours.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumNonLetter_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumNonLetter_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumNonLetter(admin, p1);
		}
		
		/// <summary>
		/// Delegate for getPasswordMinimumNumeric, cached in its own static field.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumNumeric_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumNumeric_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumNumeric(admin, p1);
		}
		
		/// <summary>
		/// Delegate for getPasswordMinimumSymbols, cached in its own static field.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumSymbols_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumSymbols_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumSymbols(admin, p1);
		}
		
		/// <summary>
		/// Last of the eight ComponentName-plus-int handlers, wrapping the upper-case minimum.
		/// </summary>
		private static System.Delegate GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler()
		{
			if (cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I == null)
				cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_I(n_GetPasswordMinimumUpperCase_Landroid_content_ComponentName_I));
			return cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
		}
		
		private static int n_GetPasswordMinimumUpperCase_Landroid_content_ComponentName_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.ComponentName admin = Java.Lang.Object.GetObject<Android.Content.ComponentName>(native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPasswordMinimumUpperCase(admin, p1);
		}
		
		/// <summary>
		/// One int in and a reference out. Here the reference is a Java list rather than a String
		/// or array.
		/// </summary>
		private static System.Delegate GetGetProfiles_IHandler()
		{
			if (cb_getProfiles_I == null)
				cb_getProfiles_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetProfiles_I));
			return cb_getProfiles_I;
		}
		
		private static IntPtr n_GetProfiles_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// JavaList.ToLocalJniHandle turns the managed collection returned by GetProfiles into
			// a Java list and gives back a local reference for the caller.
			return JavaList.ToLocalJniHandle(Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetProfiles(p0));
		}
		
		/// <summary>
		/// A single String in and a String out, hence PPL_L.
		/// </summary>
		private static System.Delegate GetGetSecureSettings_Ljava_lang_String_Handler()
		{
			if (cb_getSecureSettings_Ljava_lang_String_ == null)
				cb_getSecureSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetSecureSettings_Ljava_lang_String_));
			return cb_getSecureSettings_Ljava_lang_String_;
		}
		
		private static IntPtr n_GetSecureSettings_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			// The name is converted first, then the managed result is wrapped with NewString, so
			// Java receives a new String reference.
			return JNIEnv.NewString(__this.GetSecureSettings(name));
		}
		
		/// <summary>
		/// Three Strings and an int, returning a String: the Java signature is String, String, int,
		/// String, encoded as PPLLIL_L.
		/// </summary>
		private static System.Delegate GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler()
		{
			if (cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIL_L(n_GetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_));
			return cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		}
		
		private static IntPtr n_GetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string filename = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// def comes from the fourth Java argument, after the int. The managed call takes
			// filename, name, p2, def in that same order.
			string def = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.GetString(filename, name, p2, def));
		}
		
		/// <summary>
		/// Two Strings in and a String out (PPLL_L).
		/// </summary>
		private static System.Delegate GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_));
			return cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}
		
		private static IntPtr n_GetSystemProperty_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string def = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// name and def are converted in Java argument order before GetSystemProperty runs, and
			// its result becomes a new Java String.
			return JNIEnv.NewString(__this.GetSystemProperty(name, def));
		}
		
		/// <summary>
		/// An int and a String in, a boolean out (PPIL_Z).
		/// </summary>
		private static System.Delegate GetHavePassword_ILjava_lang_String_Handler()
		{
			if (cb_havePassword_ILjava_lang_String_ == null)
				cb_havePassword_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_Z(n_HavePassword_ILjava_lang_String_));
			return cb_havePassword_ILjava_lang_String_;
		}
		
		private static bool n_HavePassword_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// The boolean result goes back as a primitive. Only the String argument needs
			// conversion.
			return __this.HavePassword(p0, name);
		}
		
		/// <summary>
		/// Int in and boolean out (PPI_Z). The delegate is cached after its first use.
		/// </summary>
		private static System.Delegate GetIsEnabledWakeupSource_IHandler()
		{
			if (cb_isEnabledWakeupSource_I == null)
				cb_isEnabledWakeupSource_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_IsEnabledWakeupSource_I));
			return cb_isEnabledWakeupSource_I;
		}
		
		private static bool n_IsEnabledWakeupSource_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEnabledWakeupSource(p0);
		}
		
		/// <summary>
		/// One String in and a reference out. The reference is a Java map built from a managed
		/// dictionary.
		/// </summary>
		private static System.Delegate GetLoadKeyValues_Ljava_lang_String_Handler()
		{
			if (cb_loadKeyValues_Ljava_lang_String_ == null)
				cb_loadKeyValues_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_LoadKeyValues_Ljava_lang_String_));
			return cb_loadKeyValues_Ljava_lang_String_;
		}
		
		private static IntPtr n_LoadKeyValues_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.ToLocalJniHandle turns the dictionary from LoadKeyValues into a Java
			// map and returns its local reference.
			return JavaDictionary.ToLocalJniHandle(__this.LoadKeyValues(name));
		}
		
		/// <summary>
		/// PPZ_V: a single boolean in and no result.
		/// </summary>
		private static System.Delegate GetLockNow_ZHandler()
		{
			if (cb_lockNow_Z == null)
				cb_lockNow_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_LockNow_Z));
			return cb_lockNow_Z;
		}
		
		private static void n_LockNow_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// The boolean p0 is forwarded as is, and nothing is returned.
			Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LockNow(p0);
		}
		
		/// <summary>
		/// Three ints in and no result (PPIII_V).
		/// </summary>
		private static System.Delegate GetPulseExtendLED_IIIHandler()
		{
			if (cb_pulseExtendLED_III == null)
				cb_pulseExtendLED_III = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIII_V(n_PulseExtendLED_III));
			return cb_pulseExtendLED_III;
		}
		
		private static void n_PulseExtendLED_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			// The three ints are passed in Java order p0, p1, p2.
			Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PulseExtendLED(p0, p1, p2);
		}
		
		/// <summary>
		/// One int in and no result (PPI_V), the single-argument counterpart of the extended pulse
		/// handler above.
		/// </summary>
		private static System.Delegate GetPulseLED_IHandler()
		{
			if (cb_pulseLED_I == null)
				cb_pulseLED_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_PulseLED_I));
			return cb_pulseLED_I;
		}
		
		private static void n_PulseLED_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PulseLED(p0);
		}
		
		/// <summary>
		/// Two Strings in and void out (PPLL_V).
		/// </summary>
		private static System.Delegate GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_));
			return cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
		}
		
		private static void n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			// Both Strings are converted before the call. Since the method returns void, nothing
			// is marshalled back.
			__this.PutSecureSettings(name, value);
		}
		
		/// <summary>
		/// Two ints in and an array reference out (PPII_L).
		/// </summary>
		private static System.Delegate GetReadBytesMDB_IIHandler()
		{
			if (cb_readBytesMDB_II == null)
				cb_readBytesMDB_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_L(n_ReadBytesMDB_II));
			return cb_readBytesMDB_II;
		}
		
		private static IntPtr n_ReadBytesMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// The managed array from ReadBytesMDB is copied into a new Java array whose local
			// reference is returned.
			return JNIEnv.NewArray(Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadBytesMDB(p0, p1));
		}
		
		/// <summary>
		/// Int in and String out, the same delegate shape as the module-name handler.
		/// </summary>
		private static System.Delegate GetReadFieldMDB_IHandler()
		{
			if (cb_readFieldMDB_I == null)
				cb_readFieldMDB_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_ReadFieldMDB_I));
			return cb_readFieldMDB_I;
		}
		
		private static IntPtr n_ReadFieldMDB_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The managed String from ReadFieldMDB becomes a new Java String reference.
			return JNIEnv.NewString(Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadFieldMDB(p0));
		}
		
		/// <summary>
		/// Int in and int out. No conversion is needed in either direction.
		/// </summary>
		private static System.Delegate GetReadIntegerMDB_IHandler()
		{
			if (cb_readIntegerMDB_I == null)
				cb_readIntegerMDB_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_I(n_ReadIntegerMDB_I));
			return cb_readIntegerMDB_I;
		}
		
		private static int n_ReadIntegerMDB_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			return Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadIntegerMDB(p0);
		}
		
		/// <summary>
		/// One String in and a String out (PPL_L). The argument is a command string.
		/// </summary>
		private static System.Delegate GetReadLineSystem_Ljava_lang_String_Handler()
		{
			if (cb_readLineSystem_Ljava_lang_String_ == null)
				cb_readLineSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_ReadLineSystem_Ljava_lang_String_));
			return cb_readLineSystem_Ljava_lang_String_;
		}
		
		private static IntPtr n_ReadLineSystem_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HiddenServiceStub __this = Java.Lang.Object.GetObject<HiddenServiceStub>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string command = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			// command is converted, passed to ReadLineSystem, and the managed result is wrapped
			// with NewString for Java.
			return JNIEnv.NewString(__this.ReadLineSystem(command));
		}
		
		/// <summary>
		/// Two ints in and a String reference out. The delegate wraps n_ReadStringMDB_II and is
		/// built once, then reused from cb_readStringMDB_II.
		/// </summary>
		private static System.Delegate GetReadStringMDB_IIHandler()
		{
			if (cb_readStringMDB_II == null)
				cb_readStringMDB_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_L(n_ReadStringMDB_II));
			return cb_readStringMDB_II;
		}
		
	}
	
}
