/*
 * Declares C# views of two Java interfaces of a scanner service. IScanManagerService covers
 * reading, trigger control and typed parameter access, and IScanManagerServiceDataListener
 * receives decode results. Each member's Register attribute carries the Java method name and its
 * JNI signature, which is what ties a C# call to the right Java method. A listener implemented in
 * C# is handed to AddDataListener and later passed to RemoveDataListener.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan
{
    /// <summary>
    /// Extends Android's IInterface, so an implementation also exposes its binder through AsBinder.
    /// </summary>
    [Register("com/keyence/autoid/sdk/scan/IScanManagerService", "", "Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker")]
    public interface IScanManagerService : IInterface, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Maps to the Java getter isReading. Its signature ()Z means no arguments and a boolean
        /// result.
        /// </summary>
        bool IsReading
        {
            [Register("isReading", "()Z", "GetIsReadingHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
            get;
        }

        [Register("addDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int AddDataListener(IScanManagerServiceDataListener p0);

        [Register("beginEdit", "()Z", "GetBeginEditHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool BeginEdit();

        [Register("cancelRead", "()V", "GetCancelReadHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        void CancelRead();

        /// <summary>
        /// The Check methods pair a string key with a typed candidate value and return a boolean.
        /// They come in float, int and string variants only, with no boolean variant.
        /// </summary>
        [Register("checkFloatParam", "(Ljava/lang/String;F)Z", "GetCheckFloatParam_Ljava_lang_String_FHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool CheckFloatParam(string p0, float p1);

        [Register("checkIntParam", "(Ljava/lang/String;I)Z", "GetCheckIntParam_Ljava_lang_String_IHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool CheckIntParam(string p0, int p1);

        [Register("checkStringParam", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool CheckStringParam(string p0, string p1);

        [Register("endEdit", "()Z", "GetEndEditHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool EndEdit();

        /// <summary>
        /// The signature ends in V, so the call takes an int and a string and returns nothing to
        /// the caller.
        /// </summary>
        [Register("executeActionAsync", "(ILjava/lang/String;)V", "GetExecuteActionAsync_ILjava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        void ExecuteActionAsync(int p0, string p1);

        [Register("getBooleanParam", "(Ljava/lang/String;)Z", "GetGetBooleanParam_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        bool GetBooleanParam(string p0);

        [Register("getFloatParam", "(Ljava/lang/String;)F", "GetGetFloatParam_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        float GetFloatParam(string p0);

        [Register("getIntParam", "(Ljava/lang/String;)I", "GetGetIntParam_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int GetIntParam(string p0);

        [Register("getStringParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStringParam_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        string GetStringParam(string p0);

        [Register("lockTrigger", "()I", "GetLockTriggerHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int LockTrigger();

        [Register("read", "()I", "GetReadHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int Read();

        [Register("removeDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int RemoveDataListener(IScanManagerServiceDataListener p0);

        /// <summary>
        /// Each setter takes a key and a value and returns an int, unlike the Check methods, which
        /// return a boolean. For example, setIntParam has the signature (Ljava/lang/String;I)I.
        /// </summary>
        [Register("setBooleanParam", "(Ljava/lang/String;Z)I", "GetSetBooleanParam_Ljava_lang_String_ZHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int SetBooleanParam(string p0, bool p1);

        [Register("setFloatParam", "(Ljava/lang/String;F)I", "GetSetFloatParam_Ljava_lang_String_FHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int SetFloatParam(string p0, float p1);

        [Register("setIntParam", "(Ljava/lang/String;I)I", "GetSetIntParam_Ljava_lang_String_IHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int SetIntParam(string p0, int p1);

        [Register("setStringParam", "(Ljava/lang/String;Ljava/lang/String;)I", "GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int SetStringParam(string p0, string p1);

        [Register("unlockTrigger", "()I", "GetUnlockTriggerHandler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceInvoker, Keyence.BarcodeScannerBinding")]
        int UnlockTrigger();
    }

    /// <summary>
    /// Implemented in C# to receive results from the Java side. It is registered through
    /// IScanManagerService.AddDataListener.
    /// </summary>
    [Register("com/keyence/autoid/sdk/scan/IScanManagerServiceDataListener", "", "Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListenerInvoker")]
    public interface IScanManagerServiceDataListener : IInterface, IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Called with a DecodeResult and returns nothing, per the signature ending in V.
        /// </summary>
        [Register("onDataReceived", "(Lcom/keyence/autoid/sdk/scan/DecodeResult;)V", "GetOnDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_Handler:Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListenerInvoker, Keyence.BarcodeScannerBinding")]
        void OnDataReceived(DecodeResult p0);
    }
}
