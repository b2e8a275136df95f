/*
 * Exposes a Java scanner-service interface to .NET and forwards each managed call on it to the
 * Java object behind a JNI handle. The interface ties every member to a Java method name and JNI
 * signature. The invoker implements those members the same way each time: it packs the arguments
 * into a stack block, calls the Java method by name and signature through one shared static member
 * table, and converts the result back. Strings and arrays become JNI local references that are
 * released once the call returns. Non-null arrays are copied back so that Java-side writes reach
 * the caller, and object arguments are kept alive for the length of each call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Device.Common
{
    /// <summary>
    /// Marks the type obsolete, so each C# reference to this interface draws a compiler warning.
    /// The attribute is compile-time only and has no effect on how calls reach Java.
    /// </summary>
    [Obsolete]
    [Register("device/common/IScannerService", DoNotGenerateAcw = true)]
    public interface IScannerService : IJavaObject
    {
        /// <summary>
        /// Register binds the member to the Java method name and its JNI signature; "()V" means no
        /// arguments and a void result. The third string names the connector that the binding
        /// runtime looks up when Java calls into a managed implementation. All three strings must
        /// agree with the Java declaration, or the method cannot be resolved.
        /// </summary>
        [Register("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
        void ADecodeAPIDeinit();

        /// <summary>
        /// "()I" declares a Java int result, which maps one-to-one onto a 32-bit C# int. The value
        /// crosses unchanged, with no range check on the .NET side.
        /// </summary>
        [Register("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
        int ADecodeAPIGetVersion();

        /// <summary>
        /// Declared with the same "()V" shape as the deinit member above. The binding itself places
        /// no ordering between the two; any required sequence is decided by the Java
        /// implementation.
        /// </summary>
        [Register("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
        void ADecodeAPIInit();


        [Register("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
        void ADecodeCloseBeepFile();


        [Register("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
        void ADecodeEndLaserCalibration();

        /// <summary>
        /// "(I)Z" takes one Java int and yields a Java boolean, which arrives in C# as bool. p0 is
        /// forwarded exactly as given.
        /// </summary>
        [Register("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
        bool ADecodeForceChangeScanner(int p0);

        /// <summary>
        /// Getter half of a pair whose setter, ADecodeSet1DQuietZoneLevel, takes "(I)V". The two
        /// are linked only by name, so the binding does not guarantee that a value written there
        /// reads back the same here.
        /// </summary>
        [Register("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
        int ADecodeGet1DQuietZoneLevel();

        /// <summary>
        /// The "Ljava/lang/String;" result is a Java object rather than a primitive, so an
        /// implementation must turn a JNI reference into a .NET string instead of passing a number
        /// through.
        /// </summary>
        [Register("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
        string ADecodeGetAPIVersion();

        [Register("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
        int ADecodeGetAdaptiveScanningMode();

        [Register("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
        int ADecodeGetAimOn();

        [Register("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
        int ADecodeGetAimerEnable();

        [Register("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
        int ADecodeGetAimerTimeOut();

        [Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
        int ADecodeGetBeepEnable();

        /// <summary>
        /// Returns text, and ADecodeSetBeepFailFile accepts a string of the same kind. Both
        /// directions are marshalled as whole strings, with no path or format checking in the
        /// binding.
        /// </summary>
        [Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
        string ADecodeGetBeepFailFile();

        [Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
        string ADecodeGetBeepSuccessFile();

        [Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
        int ADecodeGetBidirectionalMode();


        /// <summary>
        /// "()Z" returns a Java boolean with no arguments. Most status getters in this interface
        /// report through int instead, for example the Enable-style getters.
        /// </summary>
        [Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
        bool ADecodeGetCameraBusy();

        /// <summary>
        /// Enable-style getters and setters exchange int rather than bool, so any value from Java
        /// passes through. The binding does not restrict them to two states.
        /// </summary>
        [Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
        int ADecodeGetCenterWindowEnable();

        [Register("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
        int ADecodeGetCenterWindowTolerance();

        /// <summary>
        /// Charset is handled as plain text in both directions: here it is read as a Java string,
        /// and ADecodeSetCharset sends one. No encoding lookup happens on the .NET side.
        /// </summary>
        [Register("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
        string ADecodeGetCharset();

        [Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
        int ADecodeGetClockMode24Mhz();

        [Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
        int ADecodeGetDecodeDelay();

        [Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
        int ADecodeGetDecodeEnable();

        [Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
        int ADecodeGetDecodeMode();

        [Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
        int ADecodeGetDefaultEnable();

        /// <summary>
        /// Like the other version and name getters, this returns a Java string as is; the binding
        /// does no parsing or comparison of its contents.
        /// </summary>
        [Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
        string ADecodeGetDriverVersion();

        /// <summary>
        /// The EngineConfig argument is a Java object that is shared by reference, not copied.
        /// Whatever the Java method writes into it is therefore visible through the caller's same
        /// peer afterward.
        /// </summary>
        [Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
        void ADecodeGetEngineConfig(EngineConfig p0);

        /// <summary>
        /// Same by-reference object shape as the engine-config getter. ADecodeSetExposureSettings
        /// takes the same type the other way, so one ExposureSettings peer can be read, changed and
        /// sent back.
        /// </summary>
        [Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        void ADecodeGetExposureSettings(ExposureSettings p0);

        [Register("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
        string ADecodeGetFocusType();

        [Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
        int ADecodeGetGroupSeparator();

        [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
        int ADecodeGetIllumLevel();

        [Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
        int ADecodeGetIllumOn();

        [Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
        int ADecodeGetImagerPower();

        [Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
        int ADecodeGetIntercharacterGapSize();

        [Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
        int ADecodeGetInverse1DMode();

        [Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
        int ADecodeGetLaserFocusEnable();

        /// <summary>
        /// Returns a plain int that the binding never turns into an exception. A Java exception, by
        /// contrast, is raised separately from this value.
        /// </summary>
        [Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
        int ADecodeGetLastError();

        [Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
        int ADecodeGetLedEnable();

        [Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
        int ADecodeGetLinearSecurityLevel();

        [Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
        string ADecodeGetModuleName();

        [Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
        int ADecodeGetModuleType();

        [Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
        string ADecodeGetModuleVersion();

        [Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
        int ADecodeGetMultiScanNumber();

        /// <summary>
        /// "()C" returns a Java char, a 16-bit UTF-16 code unit that maps directly onto C# char.
        /// </summary>
        [Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
        char ADecodeGetMultiScanSeparator();

        [Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
        int ADecodeGetMultipleConfirm();

        /// <summary>
        /// The OCRProperty argument uses the same "(Ldevice/common/OCRProperty;)V" signature as the
        /// matching set member. Only the name tells the two directions apart; the marshalling is
        /// identical.
        /// </summary>
        [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        void ADecodeGetOCRTemplates(OCRProperty p0);

        [Register("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
        string ADecodeGetPSOCVersion();

        /// <summary>
        /// A single int key goes in and a single int value comes out. The binding attaches no
        /// meaning to either number.
        /// </summary>
        [Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
        int ADecodeGetParameter(int p0);

        /// <summary>
        /// "([I[I)I" passes two Java int arrays and returns an int. Java arrays are separate
        /// objects from .NET arrays, so an implementation must copy them across and back for
        /// element changes to reach the caller's arrays.
        /// </summary>
        [Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
        int ADecodeGetParameterEx(int[] p0, int[] p1);

        [Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
        int ADecodeGetPhoneDisplayMode();

        [Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
        string ADecodeGetPostfix();

        [Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
        int ADecodeGetPostfixEnable();

        [Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
        int ADecodeGetPowerSaveMode();

        [Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
        int ADecodeGetPowerSaveTimeOut();

        [Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
        string ADecodeGetPrefix();

        [Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
        int ADecodeGetPrefixEnable();

        [Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
        int ADecodeGetRedundancyLevel();

        /// <summary>
        /// Nothing is returned. The DecodeResult peer that the caller supplies is the only
        /// value-carrying path in this signature.
        /// </summary>
        [Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
        void ADecodeGetResult(DecodeResult p0);

        [Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
        int ADecodeGetResultAimIdEnable();

        [Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
        int ADecodeGetResultSymIdEnable();

        /// <summary>
        /// Another int-typed getter; its values are passed through unchanged and are not mapped
        /// onto any .NET enum.
        /// </summary>
        [Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
        int ADecodeGetResultType();

        [Register("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
        int ADecodeGetSameReadDataValidation();

        [Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
        int ADecodeGetScanAngle();

        [Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
        int ADecodeGetScanImageMode();

        [Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
        int ADecodeGetSecurityLevel();

        [Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
        string ADecodeGetSerialNumber();

        [Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        int ADecodeGetSupport2D();

        [Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        int ADecodeGetTerminator();

        [Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        int ADecodeGetTriggerEnable();

        [Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        int ADecodeGetTriggerInterval();

        [Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        int ADecodeGetTriggerMode();

        [Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        int ADecodeGetTriggerTimeout();

        [Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        int ADecodeGetVibratorEnable();

        [Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
        int ADecodeGetVibratorFailInterval();

        [Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
        int ADecodeGetVibratorSuccessInterval();

        /// <summary>
        /// "([B)I" takes a Java byte array. Java bytes are signed, so a .NET byte such as 200
        /// travels as the jbyte -56 and returns as 200, because the bit pattern is kept.
        /// </summary>
        [Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
        int ADecodeImageCapture(byte[] p0);

        /// <summary>
        /// Height and width come from two separate calls, each returning its own int. The binding
        /// does not check them against the length of any capture buffer.
        /// </summary>
        [Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
        int ADecodeImageCaptureGetHeight();

        [Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
        int ADecodeImageCaptureGetWidth();

        [Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
        int ADecodeImageGetLightMode();

        /// <summary>
        /// "(I)V" setter paired by name with the "()I" light-mode getter above; the int is
        /// forwarded without validation.
        /// </summary>
        [Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
        void ADecodeImageSetLightMode(int p0);

        [Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
        int ADecodeImageStreamGetHeight();

        [Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
        int ADecodeImageStreamGetWidth();

        /// <summary>
        /// Returns a Java boolean. The invoker hands it back unchanged, without throwing on false.
        /// </summary>
        [Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
        bool ADecodeImageStreamInit();

        /// <summary>
        /// The caller supplies the byte buffer, and its length is fixed by the caller; the binding
        /// does not size it from the stream's width or height getters.
        /// </summary>
        [Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
        int ADecodeImageStreamRead(byte[] p0);

        [Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
        bool ADecodeImageStreamStart();

        [Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
        bool ADecodeImageStreamStop();

        /// <summary>
        /// "(Z)V" takes a Java boolean, carried as a one-byte jboolean.
        /// </summary>
        [Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
        void ADecodeImageTestMode(bool p0);

        [Register("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler")]
        void ADecodeNotifyState(int p0);

        [Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
        void ADecodeOemInit();

        /// <summary>
        /// A string argument. An implementation must create a Java string from it and free that
        /// reference after the call.
        /// </summary>
        [Register("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler")]
        void ADecodeOpenBeepFile(string p0);

        [Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
        void ADecodeRestore1DSetting();

        /// <summary>
        /// Byte array in, boolean out. The bytes are passed as an opaque block; the binding does
        /// not inspect them.
        /// </summary>
        [Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
        bool ADecodeSendArbitraryCommand(byte[] p0);

        /// <summary>
        /// Setter half of the quiet-zone pair. Its int is not clamped or checked against the value
        /// read back by the getter.
        /// </summary>
        [Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
        void ADecodeSet1DQuietZoneLevel(int p0);

        [Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
        void ADecodeSetAdaptiveScanningMode(int p0);

        [Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
        void ADecodeSetAimOn(int p0);

        [Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
        void ADecodeSetAimerEnable(int p0);

        [Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
        void ADecodeSetAimerTimeOut(int p0);

        [Register("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler")]
        void ADecodeSetBatteryTestMode(int p0);

        [Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
        void ADecodeSetBeepEnable(int p0);

        /// <summary>
        /// String setter counterpart of ADecodeGetBeepFailFile. A null string is marshalled as a
        /// null Java reference rather than rejected.
        /// </summary>
        [Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
        void ADecodeSetBeepFailFile(string p0);

        [Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
        void ADecodeSetBeepSuccessFile(string p0);

        [Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
        void ADecodeSetBidirectionalMode(int p0);

        [Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
        void ADecodeSetCenterWindowEnable(int p0);

        [Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
        void ADecodeSetCenterWindowTolerance(int p0);

        /// <summary>
        /// Sends the charset as a Java string. Any name that is valid C# text is accepted by the
        /// binding, whatever the Java side makes of it.
        /// </summary>
        [Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
        void ADecodeSetCharset(string p0);

        [Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
        void ADecodeSetClockMode24Mhz(int p0);

        [Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
        void ADecodeSetDecodeDelay(int p0);

        [Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
        void ADecodeSetDecodeEnable(int p0);

        /// <summary>
        /// "(II)V" takes two ints in order, p0 then p1. Both have the same type, so the compiler
        /// cannot catch swapped arguments; each simply lands in the other Java parameter.
        /// </summary>
        [Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
        void ADecodeSetDecodeEnableEx(int p0, int p1);

        [Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
        void ADecodeSetDecodeMode(int p0);

        /// <summary>
        /// Takes no arguments and returns nothing. Any effect it has on the settings read by the
        /// getters lives on the Java side.
        /// </summary>
        [Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
        void ADecodeSetDefaultAll();

        [Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
        void ADecodeSetDefaultEnable(int p0);

        /// <summary>
        /// Setter counterpart of ADecodeGetExposureSettings. The same peer type flows in both
        /// directions, by reference.
        /// </summary>
        [Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        void ADecodeSetExposureSettings(ExposureSettings p0);

        [Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
        void ADecodeSetGroupSeparator(int p0);

        [Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
        void ADecodeSetIllumLevel(int p0);

        [Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
        void ADecodeSetIllumOn(int p0);

        [Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
        void ADecodeSetImagerPower(int p0);

        [Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
        void ADecodeSetIntercharacterGapSize(int p0);

        [Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
        void ADecodeSetInverse1DMode(int p0);

        [Register("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
        void ADecodeSetLaserFocusEnable(int p0);

        [Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
        void ADecodeSetLedEnable(int p0);

        [Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
        void ADecodeSetLinearSecurityLevel(int p0);

        [Register("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
        void ADecodeSetMultiScanNumber(int p0);

        /// <summary>
        /// "(C)V" takes one char, passed as a 16-bit jchar.
        /// </summary>
        [Register("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
        void ADecodeSetMultiScanSeparator(char p0);

        [Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
        void ADecodeSetMultipleConfirm(int p0);

        /// <summary>
        /// Sends an OCRProperty peer by reference, with the same signature shape as the matching
        /// get member.
        /// </summary>
        [Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        void ADecodeSetOCRTemplates(OCRProperty p0);

        /// <summary>
        /// Two ints: p0 names what is set and p1 carries the value, in the same order as the JNI
        /// signature. The getter ADecodeGetParameter mirrors only p0.
        /// </summary>
        [Register("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
        void ADecodeSetParameter(int p0, int p1);

        /// <summary>
        /// "(I[I[I)V" is an int followed by two int arrays. The int goes by value, while each array
        /// needs a Java copy.
        /// </summary>
        [Register("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
        void ADecodeSetParameterEx(int p0, int[] p1, int[] p2);

        [Register("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
        void ADecodeSetPhoneDisplayMode(int p0);

        /// <summary>
        /// String setter. Like the prefix setter below it, the text is sent whole, and a null
        /// becomes a null Java reference.
        /// </summary>
        [Register("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
        void ADecodeSetPostfix(string p0);

        [Register("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
        void ADecodeSetPostfixEnable(int p0);

        [Register("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
        void ADecodeSetPowerSaveMode(int p0);

        [Register("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
        void ADecodeSetPowerSaveTimeOut(int p0);

        [Register("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
        void ADecodeSetPrefix(string p0);

        [Register("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
        void ADecodeSetPrefixEnable(int p0);

        [Register("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
        void ADecodeSetRedundancyLevel(int p0);

        [Register("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
        void ADecodeSetResultAimIdEnable(int p0);

        [Register("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
        void ADecodeSetResultSymIdEnable(int p0);

        [Register("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
        void ADecodeSetResultType(int p0);

        [Register("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
        void ADecodeSetSameReadDataValidation(int p0);

        [Register("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
        void ADecodeSetScanAngle(int p0);

        /// <summary>
        /// "(I)Z" makes this the only ADecodeSet member whose signature returns a value. Every
        /// other setter here is declared void.
        /// </summary>
        [Register("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
        bool ADecodeSetScanImageMode(int p0);

        [Register("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
        void ADecodeSetSecurityLevel(int p0);

        [Register("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
        void ADecodeSetTerminator(int p0);

        [Register("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
        void ADecodeSetTriggerEnable(int p0);

        [Register("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
        void ADecodeSetTriggerInterval(int p0);

        [Register("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
        void ADecodeSetTriggerMode(int p0);

        [Register("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
        void ADecodeSetTriggerOn(int p0);

        [Register("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
        void ADecodeSetTriggerTimeout(int p0);

        [Register("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
        void ADecodeSetVibratorEnable(int p0);

        [Register("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
        void ADecodeSetVibratorFailInterval(int p0);

        [Register("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
        void ADecodeSetVibratorSuccessInterval(int p0);


        [Register("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
        void ADecodeStartLaserCalibration();

        [Register("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
        void ADecodeSwitchPower(int p0);

        /// <summary>
        /// Each Sym member takes an int as its first argument and leaves its interpretation to the
        /// Java side; the binding only forwards it.
        /// </summary>
        [Register("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
        int ADecodeSymGetDefaultMax(int p0);

        [Register("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
        int ADecodeSymGetDefaultMin(int p0);

        [Register("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
        int ADecodeSymGetEnable(int p0);

        /// <summary>
        /// Two ints in and an int out. The order of p0 and p1 follows the "(II)I" signature.
        /// </summary>
        [Register("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
        int ADecodeSymGetLocalPropChain(int p0, int p1);

        [Register("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
        int ADecodeSymGetLocalPropCount(int p0);

        [Register("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
        int ADecodeSymGetLocalPropEnable(int p0, int p1);

        /// <summary>
        /// "(II)Ljava/lang/String;" takes two ints and returns a Java string, so this getter needs
        /// both argument packing and string conversion.
        /// </summary>
        [Register("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
        string ADecodeSymGetLocalPropName(int p0, int p1);

        [Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
        int ADecodeSymGetMax(int p0);

        [Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
        int ADecodeSymGetMin(int p0);

        [Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
        int ADecodeSymGetMinMaxEnable(int p0);

        /// <summary>
        /// One int in, a Java string out. A null Java result is returned to the caller as null.
        /// </summary>
        [Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
        string ADecodeSymGetName(int p0);

        [Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
        int ADecodeSymGetRangeMax(int p0);

        [Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
        int ADecodeSymGetRangeMin(int p0);

        [Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
        int ADecodeSymGetRedundancy(int p0);

        /// <summary>
        /// "(I)C" returns a single UTF-16 code unit for the given int.
        /// </summary>
        [Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
        char ADecodeSymGetSymId(int p0);

        /// <summary>
        /// Two-int setter. It pairs by name with ADecodeSymGetEnable, which takes only the first
        /// int.
        /// </summary>
        [Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
        void ADecodeSymSetEnable(int p0, int p1);

        /// <summary>
        /// "(III)V" takes three ints, forwarded strictly in the order p0, p1, p2.
        /// </summary>
        [Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
        void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2);

        [Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
        void ADecodeSymSetMax(int p0, int p1);

        [Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
        void ADecodeSymSetMin(int p0, int p1);

        [Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
        void ADecodeSymSetRedundancy(int p0, int p1);

        /// <summary>
        /// "(IC)V" takes an int followed by a char. The mixed types fix which marshalling each
        /// argument uses.
        /// </summary>
        [Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
        void ADecodeSymSetSymId(int p0, char p1);

        /// <summary>
        /// "([B)V" takes a byte array and returns nothing.
        /// </summary>
        [Register("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler")]
        void ADecodeWriteBeepFile(byte[] p0);


        /// <summary>
        /// "(Ldevice/common/IDecodeStateCallback;)Z" takes a callback object and returns a boolean.
        /// What Java receives is the callback's Java peer, so Java can reach a managed callback
        /// only through that peer.
        /// </summary>
        [Register("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        bool ARegisterDecodeStateCallback(IDecodeStateCallback p0);

        /// <summary>
        /// Takes the same callback type as registration and returns a boolean. The argument is
        /// again a Java reference, so its identity on the Java side is that of the Java peer.
        /// </summary>
        [Register("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        bool AUnregisterDecodeStateCallback(IDecodeStateCallback p0);
    }

    /// <summary>
    /// Registers the invoker under the nested Java type IScannerService$Stub. DoNotGenerateAcw
    /// stops the build from emitting a Java callable wrapper for it, so it can only wrap Java
    /// instances that already exist.
    /// </summary>
    [global::Android.Runtime.Register("device/common/IScannerService$Stub", DoNotGenerateAcw = true)]
    internal unsafe class ScannerServiceStubInvoker : global::Device.Common.ScannerServiceStub
    {
        /// <summary>
        /// One static table serves all instances. It holds the Java class name used to resolve
        /// method ids and caches each id after its first lookup, so only the first call of a given
        /// method pays for that lookup. A class name that does not match the Java type would fail
        /// when the first method is resolved.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("device/common/IScannerService$Stub", typeof(ScannerServiceStubInvoker));

        /// <summary>
        /// Wraps an existing Java reference. transfer decides whether the wrapper takes over the
        /// given reference, freeing a local one, or makes its own, so a caller must not delete a
        /// reference it has transferred.
        /// </summary>
        public ScannerServiceStubInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Hands the shared static table to the base machinery, so every instance resolves calls
        /// through the same cached class and method ids.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reports this invoker type as the threshold, which the runtime compares against the
        /// object's actual type when deciding how calls are dispatched. Sealing it keeps derived
        /// types from changing that answer.
        /// </summary>
        protected sealed override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Each override repeats the interface's Register data, so the override keeps the same Java
        /// name, signature and connector as the member it implements.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
        public override void ADecodeAPIDeinit()
        {
            // The id string is the method name, a dot, then the JNI signature. It must match the
            // Java declaration exactly, or resolving the method fails with a missing-method error
            // on first use.
            const string __id = "aDecodeAPIDeinit.()V";
            // A null argument pointer is how a Java method with no parameters is called. The
            // Abstract form always dispatches virtually, so the Java object's own override is the
            // code that runs.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
        public override int ADecodeAPIGetVersion()
        {
            const string __id = "aDecodeAPIGetVersion.()I";
            // The jint comes back as the C# int with no conversion. If the Java callee throws, the
            // exception surfaces here as a managed exception, and no value is returned.
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
        public override void ADecodeAPIInit()
        {
            const string __id = "aDecodeAPIInit.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
        public override void ADecodeCloseBeepFile()
        {
            const string __id = "aDecodeCloseBeepFile.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
        public override void ADecodeEndLaserCalibration()
        {
            const string __id = "aDecodeEndLaserCalibration.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        /// <summary>
        /// First override that passes an argument. From here on, the size of the argument block
        /// matches the number of parameters in each signature.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
        public override bool ADecodeForceChangeScanner(int p0)
        {
            // The id ends in "(I)Z", so the block below holds exactly one slot, for the single int
            // parameter.
            const string __id = "aDecodeForceChangeScanner.(I)Z";

            // stackalloc keeps the argument block on the stack, which needs the class's unsafe
            // modifier. The pointer is valid only until this method returns, and the call below
            // completes before then.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // JniArgumentValue(int) stores p0 as a jint, with no boxing.
            __args[0] = new JniArgumentValue(p0);
            // The Java boolean result is handed back as a C# bool without further checks.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
        public override int ADecodeGet1DQuietZoneLevel()
        {
            const string __id = "aDecodeGet1DQuietZoneLevel.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        /// <summary>
        /// String getters differ from int getters only in the invoke flavor and the conversion step
        /// that follows.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
        public override string ADecodeGetAPIVersion()
        {
            // The "()Ljava/lang/String;" tail is what makes the Java method resolvable; a getter
            // of the same name that returned another type would not match.
            const string __id = "aDecodeGetAPIVersion.()Ljava/lang/String;";
            // InvokeAbstractObjectMethod returns a local JNI reference. GetString copies its
            // characters into a new .NET string and, because of TransferLocalRef, deletes that
            // reference, so repeated calls in a loop do not use up the local reference table. A
            // null Java result has a zero handle, and GetString then returns null rather than
            // throwing.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
        public override int ADecodeGetAdaptiveScanningMode()
        {
            const string __id = "aDecodeGetAdaptiveScanningMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
        public override int ADecodeGetAimOn()
        {
            const string __id = "aDecodeGetAimOn.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
        public override int ADecodeGetAimerEnable()
        {
            const string __id = "aDecodeGetAimerEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
        public override int ADecodeGetAimerTimeOut()
        {
            const string __id = "aDecodeGetAimerTimeOut.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
        public override int ADecodeGetBeepEnable()
        {
            const string __id = "aDecodeGetBeepEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
        public override string ADecodeGetBeepFailFile()
        {
            const string __id = "aDecodeGetBeepFailFile.()Ljava/lang/String;";
            // The result is a fresh .NET string copied from the Java one, so it stays valid after
            // the Java string is gone.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
        public override string ADecodeGetBeepSuccessFile()
        {
            const string __id = "aDecodeGetBeepSuccessFile.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
        public override int ADecodeGetBidirectionalMode()
        {
            const string __id = "aDecodeGetBidirectionalMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
        public override bool ADecodeGetCameraBusy()
        {
            const string __id = "aDecodeGetCameraBusy.()Z";
            // A no-argument boolean call: the null pointer stands for the empty argument block,
            // and the bool passes straight back.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
        public override int ADecodeGetCenterWindowEnable()
        {
            const string __id = "aDecodeGetCenterWindowEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
        public override int ADecodeGetCenterWindowTolerance()
        {
            const string __id = "aDecodeGetCenterWindowTolerance.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
        public override string ADecodeGetCharset()
        {
            const string __id = "aDecodeGetCharset.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
        public override int ADecodeGetClockMode24Mhz()
        {
            const string __id = "aDecodeGetClockMode24Mhz.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
        public override int ADecodeGetDecodeDelay()
        {
            const string __id = "aDecodeGetDecodeDelay.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
        public override int ADecodeGetDecodeEnable()
        {
            const string __id = "aDecodeGetDecodeEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
        public override int ADecodeGetDecodeMode()
        {
            const string __id = "aDecodeGetDecodeMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
        public override int ADecodeGetDefaultEnable()
        {
            const string __id = "aDecodeGetDefaultEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
        public override string ADecodeGetDriverVersion()
        {
            const string __id = "aDecodeGetDriverVersion.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// First override that takes a peer object as its argument. The same pattern repeats for
        /// ExposureSettings, OCRProperty and DecodeResult.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
        public override void ADecodeGetEngineConfig(global::Device.Common.EngineConfig p0)
        {
            // The id spells the full class path "Ldevice/common/EngineConfig;", with slashes and a
            // trailing semicolon, as JNI type descriptors require.
            const string __id = "aDecodeGetEngineConfig.(Ldevice/common/EngineConfig;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null EngineConfig becomes a null Java reference, IntPtr.Zero, so the Java method
            // receives null and nothing fails on the .NET side. A non-null peer passes its
            // existing handle, with no copy.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // Void call, so no result needs to be held; the only work left afterward is keeping
            // the peer alive.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            // After Handle is read, p0 is no longer used, so without this the GC could collect and
            // finalize the peer and release its Java reference while the Java method is still
            // running. KeepAlive holds the peer until the call has returned.
            GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public override void ADecodeGetExposureSettings(global::Device.Common.ExposureSettings p0)
        {
            const string __id = "aDecodeGetExposureSettings.(Ldevice/common/ExposureSettings;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
        public override string ADecodeGetFocusType()
        {
            const string __id = "aDecodeGetFocusType.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
        public override int ADecodeGetGroupSeparator()
        {
            const string __id = "aDecodeGetGroupSeparator.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
        public override int ADecodeGetIllumLevel()
        {
            const string __id = "aDecodeGetIllumLevel.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
        public override int ADecodeGetIllumOn()
        {
            const string __id = "aDecodeGetIllumOn.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
        public override int ADecodeGetImagerPower()
        {
            const string __id = "aDecodeGetImagerPower.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
        public override int ADecodeGetIntercharacterGapSize()
        {
            const string __id = "aDecodeGetIntercharacterGapSize.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
        public override int ADecodeGetInverse1DMode()
        {
            const string __id = "aDecodeGetInverse1DMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
        public override int ADecodeGetLaserFocusEnable()
        {
            const string __id = "aDecodeGetLaserFocusEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
        public override int ADecodeGetLastError()
        {
            const string __id = "aDecodeGetLastError.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
        public override int ADecodeGetLedEnable()
        {
            const string __id = "aDecodeGetLedEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
        public override int ADecodeGetLinearSecurityLevel()
        {
            const string __id = "aDecodeGetLinearSecurityLevel.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
        public override string ADecodeGetModuleName()
        {
            const string __id = "aDecodeGetModuleName.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
        public override int ADecodeGetModuleType()
        {
            const string __id = "aDecodeGetModuleType.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
        public override string ADecodeGetModuleVersion()
        {
            const string __id = "aDecodeGetModuleVersion.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
        public override int ADecodeGetMultiScanNumber()
        {
            const string __id = "aDecodeGetMultiScanNumber.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
        public override char ADecodeGetMultiScanSeparator()
        {
            const string __id = "aDecodeGetMultiScanSeparator.()C";
            // InvokeAbstractCharMethod returns the Java char as one C# char. A character outside
            // the Basic Multilingual Plane cannot fit in this single-unit result.
            return _members.InstanceMethods.InvokeAbstractCharMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
        public override int ADecodeGetMultipleConfirm()
        {
            const string __id = "aDecodeGetMultipleConfirm.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public override void ADecodeGetOCRTemplates(global::Device.Common.OCRProperty p0)
        {
            const string __id = "aDecodeGetOCRTemplates.(Ldevice/common/OCRProperty;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
        public override string ADecodeGetPSOCVersion()
        {
            const string __id = "aDecodeGetPSOCVersion.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
        public override int ADecodeGetParameter(int p0)
        {
            const string __id = "aDecodeGetParameter.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // p0 travels as a jint. The returned jint is passed back as is, so any value,
            // including a negative one, reaches the caller unchanged.
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        /// <summary>
        /// This and ADecodeSetParameterEx are the only overrides here that marshal int arrays.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
        public override int ADecodeGetParameterEx(int[] p0, int[] p1)
        {
            // The signature writes each int[] as "[I", the JNI descriptor for a Java int array.
            const string __id = "aDecodeGetParameterEx.([I[I)I";

            // NewArray creates a new Java int array and copies p0 into it; a null p0 yields
            // IntPtr.Zero, so Java receives null. For example, p0 = {5, 7} becomes a two-element
            // Java array holding 5 and 7.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // Each NewArray call makes its own Java array. Even if p0 and p1 are the same managed
            // array, Java sees two distinct arrays, and the copy-back below writes into that array
            // twice.
            IntPtr native_p1 = JNIEnv.NewArray(p1);
            // Two slots, one per Java array. The handles go in the order the signature lists the
            // arrays.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(native_p0);
            __args[1] = new JniArgumentValue(native_p1);
            // The result is held in __rm because the arrays must be copied back and freed before
            // the method can return.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
            // Copy-back runs only for a non-null input, so a null Java array is never copied or
            // deleted.
            if (p0 != null)
            {
                // CopyArray writes the Java array's current elements back over p0, so values
                // stored by the Java method become visible to the caller. If Java set element 1 to
                // 9, p0 changes from {5, 7} to {5, 9}; the length stays that of p0.
                JNIEnv.CopyArray(native_p0, p0);
                // Deleting the local reference right away frees its slot; otherwise local
                // references pile up until control returns to Java.
                JNIEnv.DeleteLocalRef(native_p0);
            }

            if (p1 != null)
            {
                JNIEnv.CopyArray(native_p1, p1);
                JNIEnv.DeleteLocalRef(native_p1);
            }

            // The arrays are reachable through the copy-back above anyway; these calls extend that
            // to the end of the method, whatever path the null checks took.
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
            return __rm;
        }

        [global::Android.Runtime.Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
        public override int ADecodeGetPhoneDisplayMode()
        {
            const string __id = "aDecodeGetPhoneDisplayMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
        public override string ADecodeGetPostfix()
        {
            const string __id = "aDecodeGetPostfix.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
        public override int ADecodeGetPostfixEnable()
        {
            const string __id = "aDecodeGetPostfixEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
        public override int ADecodeGetPowerSaveMode()
        {
            const string __id = "aDecodeGetPowerSaveMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
        public override int ADecodeGetPowerSaveTimeOut()
        {
            const string __id = "aDecodeGetPowerSaveTimeOut.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
        public override string ADecodeGetPrefix()
        {
            const string __id = "aDecodeGetPrefix.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
        public override int ADecodeGetPrefixEnable()
        {
            const string __id = "aDecodeGetPrefixEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
        public override int ADecodeGetRedundancyLevel()
        {
            const string __id = "aDecodeGetRedundancyLevel.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
        public override void ADecodeGetResult(global::Device.Common.DecodeResult p0)
        {
            const string __id = "aDecodeGetResult.(Ldevice/common/DecodeResult;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null DecodeResult is sent as null. A non-null one passes its handle, so any fields
            // the Java method sets land in the caller's own peer.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
        public override int ADecodeGetResultAimIdEnable()
        {
            const string __id = "aDecodeGetResultAimIdEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
        public override int ADecodeGetResultSymIdEnable()
        {
            const string __id = "aDecodeGetResultSymIdEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
        public override int ADecodeGetResultType()
        {
            const string __id = "aDecodeGetResultType.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
        public override int ADecodeGetSameReadDataValidation()
        {
            const string __id = "aDecodeGetSameReadDataValidation.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
        public override int ADecodeGetScanAngle()
        {
            const string __id = "aDecodeGetScanAngle.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
        public override int ADecodeGetScanImageMode()
        {
            const string __id = "aDecodeGetScanImageMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
        public override int ADecodeGetSecurityLevel()
        {
            const string __id = "aDecodeGetSecurityLevel.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
        public override string ADecodeGetSerialNumber()
        {
            const string __id = "aDecodeGetSerialNumber.()Ljava/lang/String;";
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        public override int ADecodeGetSupport2D()
        {
            const string __id = "aDecodeGetSupport2D.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        public override int ADecodeGetTerminator()
        {
            const string __id = "aDecodeGetTerminator.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        public override int ADecodeGetTriggerEnable()
        {
            const string __id = "aDecodeGetTriggerEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        public override int ADecodeGetTriggerInterval()
        {
            const string __id = "aDecodeGetTriggerInterval.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        public override int ADecodeGetTriggerMode()
        {
            const string __id = "aDecodeGetTriggerMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        public override int ADecodeGetTriggerTimeout()
        {
            const string __id = "aDecodeGetTriggerTimeout.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        public override int ADecodeGetVibratorEnable()
        {
            const string __id = "aDecodeGetVibratorEnable.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
        public override int ADecodeGetVibratorFailInterval()
        {
            const string __id = "aDecodeGetVibratorFailInterval.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
        public override int ADecodeGetVibratorSuccessInterval()
        {
            const string __id = "aDecodeGetVibratorSuccessInterval.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        /// <summary>
        /// First byte-array override. The same create, call, copy-back and delete pattern follows
        /// for the stream read and the command send.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
        public override int ADecodeImageCapture(byte[] p0)
        {
            const string __id = "aDecodeImageCapture.([B)I";

            // The Java byte array gets p0's length and contents, so the buffer size the caller
            // allocates is the size the Java method sees; a buffer that is too small is not grown
            // here. A 4096-byte p0 gives Java a 4096-element array.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_p0);
            // The int result is returned unchanged. The binding does not relate it to how many
            // bytes were written into the buffer.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
            // When p0 is null, NewArray produced IntPtr.Zero, so there is nothing to copy back or
            // delete.
            if (p0 != null)
            {
                // Every element of the Java array is copied back into p0, not only the changed
                // ones. Elements the Java method left alone come back identical, because they were
                // copied in from p0.
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            GC.KeepAlive(p0);
            return __rm;
        }

        [global::Android.Runtime.Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
        public override int ADecodeImageCaptureGetHeight()
        {
            const string __id = "aDecodeImageCaptureGetHeight.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
        public override int ADecodeImageCaptureGetWidth()
        {
            const string __id = "aDecodeImageCaptureGetWidth.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
        public override int ADecodeImageGetLightMode()
        {
            const string __id = "aDecodeImageGetLightMode.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
        public override void ADecodeImageSetLightMode(int p0)
        {
            const string __id = "aDecodeImageSetLightMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // One int argument for a void setter: the value goes out and nothing is read back.
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
        public override int ADecodeImageStreamGetHeight()
        {
            const string __id = "aDecodeImageStreamGetHeight.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
        public override int ADecodeImageStreamGetWidth()
        {
            const string __id = "aDecodeImageStreamGetWidth.()I";
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
        public override bool ADecodeImageStreamInit()
        {
            const string __id = "aDecodeImageStreamInit.()Z";
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        /// <summary>
        /// Stream reads use the same buffer handling as image capture, one fresh Java array per
        /// call.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
        public override int ADecodeImageStreamRead(byte[] p0)
        {
            const string __id = "aDecodeImageStreamRead.([B)I";

            // Each read allocates a fresh Java array of p0's length and copies it both ways, so
            // the cost of every call grows with the buffer size, however much of it the Java side
            // fills.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_p0);
            // The result is captured before the copy-back, so any exception from the Java method
            // escapes before p0 is touched.
            var __rm = _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
            if (p0 != null)
            {
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            GC.KeepAlive(p0);
            return __rm;
        }

        [global::Android.Runtime.Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
        public override bool ADecodeImageStreamStart()
        {
            const string __id = "aDecodeImageStreamStart.()Z";
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
        public override bool ADecodeImageStreamStop()
        {
            const string __id = "aDecodeImageStreamStop.()Z";
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        /// <summary>
        /// The only override whose argument is a boolean.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
        public override void ADecodeImageTestMode(bool p0)
        {
            const string __id = "aDecodeImageTestMode.(Z)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // JniArgumentValue(bool) encodes p0 as a jboolean, which matches the "Z" in the
            // signature.
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler")]
        public override void ADecodeNotifyState(int p0)
        {
            const string __id = "aDecodeNotifyState.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
        public override void ADecodeOemInit()
        {
            const string __id = "aDecodeOemInit.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        /// <summary>
        /// First string-argument override. The same try/finally pattern is repeated for the beep
        /// files, charset, prefix and postfix.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler")]
        public override void ADecodeOpenBeepFile(string p0)
        {
            const string __id = "aDecodeOpenBeepFile.(Ljava/lang/String;)V";
            // NewString makes a Java string from p0 and returns a local reference; a null p0 is
            // passed on as a null Java reference.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // The try/finally makes sure the local reference to the Java string is deleted even if
            // the Java method throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // With a zero handle, which comes from a null p0, deleting the local reference
                // does nothing.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
        public override void ADecodeRestore1DSetting()
        {
            const string __id = "aDecodeRestore1DSetting.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        /// <summary>
        /// The only method here that sends raw bytes and gets a boolean back; its buffer handling
        /// matches the capture method above.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
        public override bool ADecodeSendArbitraryCommand(byte[] p0)
        {
            const string __id = "aDecodeSendArbitraryCommand.([B)Z";

            // The command bytes are copied into a new Java array before the call, so Java never
            // touches the managed array itself.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_p0);
            // The bool is held in __rm so that the buffer can be copied back before returning.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
            if (p0 != null)
            {
                // The bytes come back into p0 after the call, so a caller that reuses the command
                // buffer sees whatever the Java side left in the array.
                JNIEnv.CopyArray(native_p0, p0);
                JNIEnv.DeleteLocalRef(native_p0);
            }

            GC.KeepAlive(p0);
            return __rm;
        }

        [global::Android.Runtime.Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
        public override void ADecodeSet1DQuietZoneLevel(int p0)
        {
            const string __id = "aDecodeSet1DQuietZoneLevel.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
        public override void ADecodeSetAdaptiveScanningMode(int p0)
        {
            const string __id = "aDecodeSetAdaptiveScanningMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
        public override void ADecodeSetAimOn(int p0)
        {
            const string __id = "aDecodeSetAimOn.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
        public override void ADecodeSetAimerEnable(int p0)
        {
            const string __id = "aDecodeSetAimerEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
        public override void ADecodeSetAimerTimeOut(int p0)
        {
            const string __id = "aDecodeSetAimerTimeOut.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler")]
        public override void ADecodeSetBatteryTestMode(int p0)
        {
            const string __id = "aDecodeSetBatteryTestMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
        public override void ADecodeSetBeepEnable(int p0)
        {
            const string __id = "aDecodeSetBeepEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
        public override void ADecodeSetBeepFailFile(string p0)
        {
            const string __id = "aDecodeSetBeepFailFile.(Ljava/lang/String;)V";
            // Each call creates a new Java string; nothing is cached, so sending the same text
            // twice makes two separate Java strings.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
        public override void ADecodeSetBeepSuccessFile(string p0)
        {
            const string __id = "aDecodeSetBeepSuccessFile.(Ljava/lang/String;)V";
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
        public override void ADecodeSetBidirectionalMode(int p0)
        {
            const string __id = "aDecodeSetBidirectionalMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
        public override void ADecodeSetCenterWindowEnable(int p0)
        {
            const string __id = "aDecodeSetCenterWindowEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
        public override void ADecodeSetCenterWindowTolerance(int p0)
        {
            const string __id = "aDecodeSetCenterWindowTolerance.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
        public override void ADecodeSetCharset(string p0)
        {
            const string __id = "aDecodeSetCharset.(Ljava/lang/String;)V";
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
        public override void ADecodeSetClockMode24Mhz(int p0)
        {
            const string __id = "aDecodeSetClockMode24Mhz.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
        public override void ADecodeSetDecodeDelay(int p0)
        {
            const string __id = "aDecodeSetDecodeDelay.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
        public override void ADecodeSetDecodeEnable(int p0)
        {
            const string __id = "aDecodeSetDecodeEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// First override with two int parameters; the block grows to match.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
        public override void ADecodeSetDecodeEnableEx(int p0, int p1)
        {
            const string __id = "aDecodeSetDecodeEnableEx.(II)V";

            // Two slots for the two ints in declaration order. Slot 0 goes to the first Java
            // parameter and slot 1 to the second.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
        public override void ADecodeSetDecodeMode(int p0)
        {
            const string __id = "aDecodeSetDecodeMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
        public override void ADecodeSetDefaultAll()
        {
            const string __id = "aDecodeSetDefaultAll.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
        public override void ADecodeSetDefaultEnable(int p0)
        {
            const string __id = "aDecodeSetDefaultEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// The setter counterpart of the exposure getter, with identical peer marshalling.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public override void ADecodeSetExposureSettings(global::Device.Common.ExposureSettings p0)
        {
            const string __id = "aDecodeSetExposureSettings.(Ldevice/common/ExposureSettings;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null ExposureSettings reaches Java as null, because the binding adds no argument
            // check; otherwise the peer's existing Java object is sent.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            GC.KeepAlive(p0);
        }

        [global::Android.Runtime.Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
        public override void ADecodeSetGroupSeparator(int p0)
        {
            const string __id = "aDecodeSetGroupSeparator.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
        public override void ADecodeSetIllumLevel(int p0)
        {
            const string __id = "aDecodeSetIllumLevel.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
        public override void ADecodeSetIllumOn(int p0)
        {
            const string __id = "aDecodeSetIllumOn.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
        public override void ADecodeSetImagerPower(int p0)
        {
            const string __id = "aDecodeSetImagerPower.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
        public override void ADecodeSetIntercharacterGapSize(int p0)
        {
            const string __id = "aDecodeSetIntercharacterGapSize.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
        public override void ADecodeSetInverse1DMode(int p0)
        {
            const string __id = "aDecodeSetInverse1DMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
        public override void ADecodeSetLaserFocusEnable(int p0)
        {
            const string __id = "aDecodeSetLaserFocusEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
        public override void ADecodeSetLedEnable(int p0)
        {
            const string __id = "aDecodeSetLedEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
        public override void ADecodeSetLinearSecurityLevel(int p0)
        {
            const string __id = "aDecodeSetLinearSecurityLevel.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
        public override void ADecodeSetMultiScanNumber(int p0)
        {
            const string __id = "aDecodeSetMultiScanNumber.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// The only setter that takes a char.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
        public override void ADecodeSetMultiScanSeparator(char p0)
        {
            const string __id = "aDecodeSetMultiScanSeparator.(C)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // JniArgumentValue(char) passes p0 as a 16-bit jchar, matching the "C" in the
            // signature.
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
        public override void ADecodeSetMultipleConfirm(int p0)
        {
            const string __id = "aDecodeSetMultipleConfirm.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// OCR templates are set with the same peer pattern used to read them, so the same
        /// OCRProperty instance can be used both ways.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public override void ADecodeSetOCRTemplates(global::Device.Common.OCRProperty p0)
        {
            const string __id = "aDecodeSetOCRTemplates.(Ldevice/common/OCRProperty;)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The handle of the OCRProperty peer is passed directly; no copy of its Java state is
            // made on the .NET side.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// Two ints, with the same slot layout as the other two-int setters.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
        public override void ADecodeSetParameter(int p0, int p1)
        {
            const string __id = "aDecodeSetParameter.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // No result and no references to release: both arguments are primitives that live only
            // in the stack block.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// The only override that mixes a primitive with two arrays, and the only array method here
        /// whose copy-back sits in a finally block.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
        public override void ADecodeSetParameterEx(int p0, int[] p1, int[] p2)
        {
            const string __id = "aDecodeSetParameterEx.(I[I[I)V";

            // Both Java arrays are created before the try block, so the finally block always has
            // them available to copy back and free.
            IntPtr native_p1 = JNIEnv.NewArray(p1);
            // A null p2 gives IntPtr.Zero, so Java receives null for the third argument.
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            // Everything from building the arguments through the call is inside the try, so the
            // cleanup below runs whether the Java method returns or throws.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // p0 goes by value as a jint, unlike the two array arguments, which need Java
                // copies.
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                if (p1 != null)
                {
                    // Values the Java method wrote into the first array are copied back into p1
                    // even though this is a setter, so the caller's array may change after the
                    // call.
                    JNIEnv.CopyArray(native_p1, p1);
                    JNIEnv.DeleteLocalRef(native_p1);
                }

                if (p2 != null)
                {
                    // The same copy-back for p2, followed by deletion of its local reference.
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                    GC.KeepAlive(p1);
                    GC.KeepAlive(p2);
                }
            }
        }

        [global::Android.Runtime.Register("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
        public override void ADecodeSetPhoneDisplayMode(int p0)
        {
            const string __id = "aDecodeSetPhoneDisplayMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
        public override void ADecodeSetPostfix(string p0)
        {
            const string __id = "aDecodeSetPostfix.(Ljava/lang/String;)V";
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
        public override void ADecodeSetPostfixEnable(int p0)
        {
            const string __id = "aDecodeSetPostfixEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
        public override void ADecodeSetPowerSaveMode(int p0)
        {
            const string __id = "aDecodeSetPowerSaveMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
        public override void ADecodeSetPowerSaveTimeOut(int p0)
        {
            const string __id = "aDecodeSetPowerSaveTimeOut.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
        public override void ADecodeSetPrefix(string p0)
        {
            const string __id = "aDecodeSetPrefix.(Ljava/lang/String;)V";
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
        public override void ADecodeSetPrefixEnable(int p0)
        {
            const string __id = "aDecodeSetPrefixEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
        public override void ADecodeSetRedundancyLevel(int p0)
        {
            const string __id = "aDecodeSetRedundancyLevel.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
        public override void ADecodeSetResultAimIdEnable(int p0)
        {
            const string __id = "aDecodeSetResultAimIdEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
        public override void ADecodeSetResultSymIdEnable(int p0)
        {
            const string __id = "aDecodeSetResultSymIdEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
        public override void ADecodeSetResultType(int p0)
        {
            const string __id = "aDecodeSetResultType.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
        public override void ADecodeSetSameReadDataValidation(int p0)
        {
            const string __id = "aDecodeSetSameReadDataValidation.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
        public override void ADecodeSetScanAngle(int p0)
        {
            const string __id = "aDecodeSetScanAngle.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Setter with a boolean result; its argument packing is the same as the void int setters.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
        public override bool ADecodeSetScanImageMode(int p0)
        {
            const string __id = "aDecodeSetScanImageMode.(I)Z";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The bool result is returned to the caller, which makes this the only setter whose
            // outcome comes back through the return value.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
        public override void ADecodeSetSecurityLevel(int p0)
        {
            const string __id = "aDecodeSetSecurityLevel.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
        public override void ADecodeSetTerminator(int p0)
        {
            const string __id = "aDecodeSetTerminator.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
        public override void ADecodeSetTriggerEnable(int p0)
        {
            const string __id = "aDecodeSetTriggerEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
        public override void ADecodeSetTriggerInterval(int p0)
        {
            const string __id = "aDecodeSetTriggerInterval.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
        public override void ADecodeSetTriggerMode(int p0)
        {
            const string __id = "aDecodeSetTriggerMode.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
        public override void ADecodeSetTriggerOn(int p0)
        {
            const string __id = "aDecodeSetTriggerOn.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
        public override void ADecodeSetTriggerTimeout(int p0)
        {
            const string __id = "aDecodeSetTriggerTimeout.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
        public override void ADecodeSetVibratorEnable(int p0)
        {
            const string __id = "aDecodeSetVibratorEnable.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
        public override void ADecodeSetVibratorFailInterval(int p0)
        {
            const string __id = "aDecodeSetVibratorFailInterval.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
        public override void ADecodeSetVibratorSuccessInterval(int p0)
        {
            const string __id = "aDecodeSetVibratorSuccessInterval.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
        public override void ADecodeStartLaserCalibration()
        {
            const string __id = "aDecodeStartLaserCalibration.()V";
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        [global::Android.Runtime.Register("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
        public override void ADecodeSwitchPower(int p0)
        {
            const string __id = "aDecodeSwitchPower.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// First of the Sym getters. Each takes a single int and returns a primitive, with no
        /// string or array work.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
        public override int ADecodeSymGetDefaultMax(int p0)
        {
            const string __id = "aDecodeSymGetDefaultMax.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // p0 is not checked against any range; an out-of-range value is left for the Java side
            // to handle.
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
        public override int ADecodeSymGetDefaultMin(int p0)
        {
            const string __id = "aDecodeSymGetDefaultMin.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
        public override int ADecodeSymGetEnable(int p0)
        {
            const string __id = "aDecodeSymGetEnable.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Two ints in, one int out. The slots are filled in the order of "(II)I".
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
        public override int ADecodeSymGetLocalPropChain(int p0, int p1)
        {
            const string __id = "aDecodeSymGetLocalPropChain.(II)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The int result is returned as is, after both arguments have been sent in one block.
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
        public override int ADecodeSymGetLocalPropCount(int p0)
        {
            const string __id = "aDecodeSymGetLocalPropCount.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
        public override int ADecodeSymGetLocalPropEnable(int p0, int p1)
        {
            const string __id = "aDecodeSymGetLocalPropEnable.(II)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        /// <summary>
        /// The only override that combines a multi-slot argument block with a string result.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
        public override string ADecodeSymGetLocalPropName(int p0, int p1)
        {
            const string __id = "aDecodeSymGetLocalPropName.(II)Ljava/lang/String;";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            // The two packed ints feed the object-returning call. The string that comes back is
            // converted and its local reference freed in one step, as in the other string getters.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
        public override int ADecodeSymGetMax(int p0)
        {
            const string __id = "aDecodeSymGetMax.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
        public override int ADecodeSymGetMin(int p0)
        {
            const string __id = "aDecodeSymGetMin.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
        public override int ADecodeSymGetMinMaxEnable(int p0)
        {
            const string __id = "aDecodeSymGetMinMaxEnable.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Single-int string getter: one argument slot, then the usual GetString conversion.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
        public override string ADecodeSymGetName(int p0)
        {
            const string __id = "aDecodeSymGetName.(I)Ljava/lang/String;";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // If the Java method returns null for this p0, the caller receives null rather than an
            // empty string.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [global::Android.Runtime.Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
        public override int ADecodeSymGetRangeMax(int p0)
        {
            const string __id = "aDecodeSymGetRangeMax.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
        public override int ADecodeSymGetRangeMin(int p0)
        {
            const string __id = "aDecodeSymGetRangeMin.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
        public override int ADecodeSymGetRedundancy(int p0)
        {
            const string __id = "aDecodeSymGetRedundancy.(I)I";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeAbstractInt32Method(__id, this, __args);
        }

        /// <summary>
        /// Returns one char for the given int; the Java char's bits carry over unchanged into C#.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
        public override char ADecodeSymGetSymId(int p0)
        {
            const string __id = "aDecodeSymGetSymId.(I)C";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // InvokeAbstractCharMethod is used here with an argument block, unlike the no-argument
            // char getter above.
            return _members.InstanceMethods.InvokeAbstractCharMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
        public override void ADecodeSymSetEnable(int p0, int p1)
        {
            const string __id = "aDecodeSymSetEnable.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// The only override with three int parameters.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
        public override void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2)
        {
            const string __id = "aDecodeSymSetLocalPropEnable.(III)V";

            // Three slots, filled in the order p0, p1, p2 to match "(III)V".
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
        public override void ADecodeSymSetMax(int p0, int p1)
        {
            const string __id = "aDecodeSymSetMax.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
        public override void ADecodeSymSetMin(int p0, int p1)
        {
            const string __id = "aDecodeSymSetMin.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        [global::Android.Runtime.Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
        public override void ADecodeSymSetRedundancy(int p0, int p1)
        {
            const string __id = "aDecodeSymSetRedundancy.(II)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Mixed-type arguments: the overload of JniArgumentValue chosen for each slot follows the
        /// C# type of the argument.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
        public override void ADecodeSymSetSymId(int p0, char p1)
        {
            const string __id = "aDecodeSymSetSymId.(IC)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            // Slot 1 holds a char as a jchar, while slot 0 holds an int; these must line up with
            // "(IC)V" or the Java method would read the wrong types.
            __args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Byte-array setter with its cleanup in a finally block, so the copy-back and deletion
        /// below also run when the Java method throws.
        /// </summary>
        [global::Android.Runtime.Register("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler")]
        public override void ADecodeWriteBeepFile(byte[] p0)
        {
            const string __id = "aDecodeWriteBeepFile.([B)V";

            // The data is copied into a new Java array; a 1,000-byte p0 gives Java a 1,000-element
            // byte array.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            // The try covers packing and the call, so a Java exception still reaches the cleanup.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                if (p0 != null)
                {
                    // After the call the Java array's contents overwrite p0, so a caller that
                    // reuses the buffer sees any changes the Java side made.
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                    GC.KeepAlive(p0);
                }
            }
        }

        /// <summary>
        /// Callback registration: the only argument type here that is an interface rather than a
        /// concrete peer class.
        /// </summary>
        [global::Android.Runtime.Register("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        public override bool ARegisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
        {
            const string __id = "aRegisterDecodeStateCallback.(Ldevice/common/IDecodeStateCallback;)Z";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback is cast to Java.Lang.Object to reach its handle, so an implementation
            // that is not a Java.Lang.Object makes this cast throw InvalidCastException before any
            // Java call. A null callback is sent as a null Java reference.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // The boolean is held so that the callback can be kept alive until the Java call has
            // returned.
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
            // KeepAlive covers only the span of this call; it does nothing to keep the callback
            // alive afterward.
            GC.KeepAlive(p0);
            return __rm;
        }

        /// <summary>
        /// Unregistration mirrors registration step for step, differing only in the method id.
        /// </summary>
        [global::Android.Runtime.Register("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        public override bool AUnregisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0)
        {
            const string __id = "aUnregisterDecodeStateCallback.(Ldevice/common/IDecodeStateCallback;)Z";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The callback is marshalled exactly as in registration, through the Java handle
            // obtained by the same cast, so the same InvalidCastException and null rules apply.
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, __args);
            GC.KeepAlive(p0);
            return __rm;
        }

    }
}
