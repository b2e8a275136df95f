/*
 * Declares the managed side of the Java Binder stub class device/common/IScannerService$Stub, so
 * that a C# subclass can serve the scanner-service methods that Java code calls on it. Each
 * abstract method carries a Register attribute that ties it to one Java method by name and JNI
 * signature, and names a connector that Xamarin.Android uses to route a Java call to the managed
 * override. The Delegate fields are static, so a single slot per name is shared by every subclass
 * and instance. Because DoNotGenerateAcw is set, no Android Callable Wrapper is emitted for this
 * type, so the Java class named in the attribute must already exist. A concrete subclass has to
 * override every abstract member before it can be constructed.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Device.Common
{
    [Register("device/common/IScannerService$Stub", DoNotGenerateAcw = true)]
    public abstract partial class ScannerServiceStub : Binder, IScannerService
    {
        /// <summary>
        /// Each field name is the Java method name followed by a suffix that encodes its parameter
        /// types, the same suffix the matching connector string uses. The two Binder methods come
        /// first, then the scanner methods. This one has no suffix because asBinder takes no
        /// parameters.
        /// </summary>
        private static Delegate cb_asBinder;
        /// <summary>
        /// The suffix spells out the parameter list of Binder.onTransact: an int (I), two
        /// android.os.Parcel objects (Landroid_os_Parcel_ twice), and a final int (I).
        /// </summary>
        private static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
        /// <summary>
        /// Fields for methods whose JNI signature begins with () carry no type suffix. Compare this
        /// field with cb_aDecodeForceChangeScanner_I for the one-int case.
        /// </summary>
        private static Delegate cb_aDecodeAPIDeinit;
        private static Delegate cb_aDecodeAPIGetVersion;
        private static Delegate cb_aDecodeAPIInit;
        private static Delegate cb_aDecodeCloseBeepFile;
        private static Delegate cb_aDecodeEndLaserCalibration;
        /// <summary>
        /// The _I suffix stands for the single Java int parameter that appears as (I) in the JNI
        /// signature of aDecodeForceChangeScanner.
        /// </summary>
        private static Delegate cb_aDecodeForceChangeScanner_I;
        private static Delegate cb_aDecodeGet1DQuietZoneLevel;
        private static Delegate cb_aDecodeGetAPIVersion;
        private static Delegate cb_aDecodeGetAdaptiveScanningMode;
        private static Delegate cb_aDecodeGetAimOn;
        private static Delegate cb_aDecodeGetAimerEnable;
        private static Delegate cb_aDecodeGetAimerTimeOut;
        private static Delegate cb_aDecodeGetBeepEnable;
        private static Delegate cb_aDecodeGetBeepFailFile;
        private static Delegate cb_aDecodeGetBeepSuccessFile;
        private static Delegate cb_aDecodeGetBidirectionalMode;
        private static Delegate cb_aDecodeGetCameraBusy;
        private static Delegate cb_aDecodeGetCenterWindowEnable;
        private static Delegate cb_aDecodeGetCenterWindowTolerance;
        private static Delegate cb_aDecodeGetCharset;
        private static Delegate cb_aDecodeGetClockMode24Mhz;
        private static Delegate cb_aDecodeGetDecodeDelay;
        private static Delegate cb_aDecodeGetDecodeEnable;
        private static Delegate cb_aDecodeGetDecodeMode;
        private static Delegate cb_aDecodeGetDefaultEnable;
        private static Delegate cb_aDecodeGetDriverVersion;
        /// <summary>
        /// Ldevice_common_EngineConfig_ is the JNI descriptor Ldevice/common/EngineConfig; with the
        /// slashes and the closing semicolon each turned into an underscore.
        /// </summary>
        private static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
        /// <summary>
        /// The same descriptor-to-name rule applies here, now for the ExposureSettings object
        /// parameter.
        /// </summary>
        private static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
        private static Delegate cb_aDecodeGetFocusType;
        private static Delegate cb_aDecodeGetGroupSeparator;
        private static Delegate cb_aDecodeGetIllumLevel;
        private static Delegate cb_aDecodeGetIllumOn;
        private static Delegate cb_aDecodeGetImagerPower;
        private static Delegate cb_aDecodeGetIntercharacterGapSize;
        private static Delegate cb_aDecodeGetInverse1DMode;
        private static Delegate cb_aDecodeGetLaserFocusEnable;
        private static Delegate cb_aDecodeGetLastError;
        private static Delegate cb_aDecodeImageStreamGetWidth;
        private static Delegate cb_aDecodeImageStreamInit;
        /// <summary>
        /// The _arrayB suffix stands for a Java byte[] parameter, written [B in JNI.
        /// </summary>
        private static Delegate cb_aDecodeImageStreamRead_arrayB;
        private static Delegate cb_aDecodeImageStreamStart;
        private static Delegate cb_aDecodeImageStreamStop;
        /// <summary>
        /// The _Z suffix marks a single Java boolean parameter, which C# receives as bool.
        /// </summary>
        private static Delegate cb_aDecodeImageTestMode_Z;
        private static Delegate cb_aDecodeNotifyState_I;
        private static Delegate cb_aDecodeOemInit;
        /// <summary>
        /// Ljava_lang_String_ encodes a java.lang.String parameter, which C# receives as string.
        /// </summary>
        private static Delegate cb_aDecodeOpenBeepFile_Ljava_lang_String_;
        private static Delegate cb_aDecodeRestore1DSetting;
        private static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
        private static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
        private static Delegate cb_aDecodeSetAdaptiveScanningMode_I;
        private static Delegate cb_aDecodeSetAimOn_I;
        private static Delegate cb_aDecodeSetAimerEnable_I;
        private static Delegate cb_aDecodeSetAimerTimeOut_I;
        private static Delegate cb_aDecodeSetBatteryTestMode_I;
        private static Delegate cb_aDecodeSetBeepEnable_I;
        private static Delegate cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
        private static Delegate cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
        private static Delegate cb_aDecodeSetBidirectionalMode_I;
        private static Delegate cb_aDecodeSetCenterWindowEnable_I;
        private static Delegate cb_aDecodeSetCenterWindowTolerance_I;
        private static Delegate cb_aDecodeSetCharset_Ljava_lang_String_;
        private static Delegate cb_aDecodeSetClockMode24Mhz_I;
        private static Delegate cb_aDecodeSetDecodeDelay_I;
        private static Delegate cb_aDecodeSetDecodeEnable_I;
        /// <summary>
        /// The _II suffix means two int parameters in order, matching (II) in the registered
        /// signature.
        /// </summary>
        private static Delegate cb_aDecodeSetDecodeEnableEx_II;
        private static Delegate cb_aDecodeSetDecodeMode_I;
        private static Delegate cb_aDecodeSetDefaultAll;
        private static Delegate cb_aDecodeSetDefaultEnable_I;
        private static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
        private static Delegate cb_aDecodeSetGroupSeparator_I;
        private static Delegate cb_aDecodeSetIllumLevel_I;
        private static Delegate cb_aDecodeSetIllumOn_I;
        private static Delegate cb_aDecodeSetImagerPower_I;
        private static Delegate cb_aDecodeSetIntercharacterGapSize_I;
        private static Delegate cb_aDecodeSetInverse1DMode_I;
        private static Delegate cb_aDecodeSetLaserFocusEnable_I;
        private static Delegate cb_aDecodeSetLedEnable_I;
        private static Delegate cb_aDecodeSetLinearSecurityLevel_I;
        private static Delegate cb_aDecodeSetMultiScanNumber_I;
        /// <summary>
        /// The _C suffix marks a Java char parameter. Java and C# char are both 16-bit UTF-16 code
        /// units, so the value maps one to one.
        /// </summary>
        private static Delegate cb_aDecodeSetMultiScanSeparator_C;
        private static Delegate cb_aDecodeSetMultipleConfirm_I;
        /// <summary>
        /// The object parameter here is device.common.OCRProperty, encoded with the same underscore
        /// rule as the EngineConfig field.
        /// </summary>
        private static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
        private static Delegate cb_aDecodeSetParameter_II;
        /// <summary>
        /// IarrayIarrayI reads left to right as an int, an int[] and another int[]. That is the
        /// same order as (I[I[I) in aDecodeSetParameterEx's signature.
        /// </summary>
        private static Delegate cb_aDecodeSetParameterEx_IarrayIarrayI;
        private static Delegate cb_aDecodeSetPhoneDisplayMode_I;
        private static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
        private static Delegate cb_aDecodeSetPostfixEnable_I;
        private static Delegate cb_aDecodeSetPowerSaveMode_I;
        private static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
        private static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
        private static Delegate cb_aDecodeSetPrefixEnable_I;
        private static Delegate cb_aDecodeSetRedundancyLevel_I;
        private static Delegate cb_aDecodeSetResultAimIdEnable_I;
        private static Delegate cb_aDecodeSetResultSymIdEnable_I;
        private static Delegate cb_aDecodeSetResultType_I;
        private static Delegate cb_aDecodeSetSameReadDataValidation_I;
        private static Delegate cb_aDecodeSetScanAngle_I;
        private static Delegate cb_aDecodeSetScanImageMode_I;
        private static Delegate cb_aDecodeSetSecurityLevel_I;
        private static Delegate cb_aDecodeSetTerminator_I;
        private static Delegate cb_aDecodeSetTriggerEnable_I;
        private static Delegate cb_aDecodeSetTriggerInterval_I;
        private static Delegate cb_aDecodeSetTriggerMode_I;
        private static Delegate cb_aDecodeSetTriggerOn_I;
        private static Delegate cb_aDecodeSetTriggerTimeout_I;
        private static Delegate cb_aDecodeSetVibratorEnable_I;
        private static Delegate cb_aDecodeSetVibratorFailInterval_I;
        private static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
        private static Delegate cb_aDecodeStartLaserCalibration;
        private static Delegate cb_aDecodeSwitchPower_I;
        private static Delegate cb_aDecodeSymGetDefaultMax_I;
        private static Delegate cb_aDecodeSymGetDefaultMin_I;
        private static Delegate cb_aDecodeSymGetEnable_I;
        /// <summary>
        /// Two-int suffixes recur among the Sym getters. They match (II) signatures whose return
        /// types differ, int for some and String for aDecodeSymGetLocalPropName.
        /// </summary>
        private static Delegate cb_aDecodeSymGetLocalPropChain_II;
        private static Delegate cb_aDecodeSymGetLocalPropCount_I;
        private static Delegate cb_aDecodeSymGetLocalPropEnable_II;
        private static Delegate cb_aDecodeSymGetLocalPropName_II;
        private static Delegate cb_aDecodeSymGetMax_I;
        private static Delegate cb_aDecodeSymGetMin_I;
        private static Delegate cb_aDecodeSymGetMinMaxEnable_I;
        private static Delegate cb_aDecodeSymGetName_I;
        private static Delegate cb_aDecodeSymGetRangeMax_I;
        private static Delegate cb_aDecodeSymGetRangeMin_I;
        private static Delegate cb_aDecodeSymGetRedundancy_I;
        private static Delegate cb_aDecodeSymGetSymId_I;
        private static Delegate cb_aDecodeSymSetEnable_II;
        /// <summary>
        /// The _III suffix means three int parameters, the longest all-int list among these fields.
        /// </summary>
        private static Delegate cb_aDecodeSymSetLocalPropEnable_III;
        private static Delegate cb_aDecodeSymSetMax_II;
        private static Delegate cb_aDecodeSymSetMin_II;
        private static Delegate cb_aDecodeSymSetRedundancy_II;
        /// <summary>
        /// The _IC suffix means an int followed by a char, so the order of the two parameters is
        /// part of the name.
        /// </summary>
        private static Delegate cb_aDecodeSymSetSymId_IC;
        private static Delegate cb_aDecodeWriteBeepFile_arrayB;
        /// <summary>
        /// The parameter is the Java interface device.common.IDecodeStateCallback, encoded with the
        /// same descriptor rule as the class-typed parameters above.
        /// </summary>
        private static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
        /// <summary>
        /// This field's suffix is identical to the register field's above, so only the method name
        /// separates the two.
        /// </summary>
        private static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;

        /// <summary>
        /// The first argument is the Java method name looked up at run time, the second its JNI
        /// signature ()V (no parameters, void return), and the third the connector method name. The
        /// C# name may differ from the Java name, as the capital A shows, but these three strings
        /// must stay in line with the Java class and the connector.
        /// </summary>
        [Register("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
        public abstract void ADecodeAPIDeinit();

        [Register("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
        public abstract int ADecodeAPIGetVersion();

        /// <summary>
        /// Another ()V entry. Like ADecodeAPIDeinit, it takes nothing and returns nothing, so any
        /// effect of the call lies outside its signature.
        /// </summary>
        [Register("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
        public abstract void ADecodeAPIInit();

        [Register("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
        public abstract void ADecodeCloseBeepFile();

        [Register("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
        public abstract void ADecodeEndLaserCalibration();

        /// <summary>
        /// (I)Z takes one int, p0, and returns a Java boolean that C# sees as bool.
        /// </summary>
        [Register("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
        public abstract bool ADecodeForceChangeScanner(int p0);

        [Register("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
        public abstract int ADecodeGet1DQuietZoneLevel();

        /// <summary>
        /// ()Ljava/lang/String; returns a java.lang.String. A Java String result may be null, so C#
        /// callers receive a string that can be null.
        /// </summary>
        [Register("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
        public abstract string ADecodeGetAPIVersion();

        [Register("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
        public abstract int ADecodeGetAdaptiveScanningMode();

        [Register("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
        public abstract int ADecodeGetAimOn();

        [Register("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
        public abstract int ADecodeGetAimerEnable();

        [Register("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
        public abstract int ADecodeGetAimerTimeOut();

        [Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
        public abstract int ADecodeGetBeepEnable();

        /// <summary>
        /// The string-returning getters share this one JNI return descriptor. Only the Java name in
        /// the first argument tells them apart.
        /// </summary>
        [Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
        public abstract string ADecodeGetBeepFailFile();

        [Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
        public abstract string ADecodeGetBeepSuccessFile();

        [Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
        public abstract int ADecodeGetBidirectionalMode();

        /// <summary>
        /// ()Z is a no-argument boolean query. It is one of the few getters here whose result is
        /// bool rather than int.
        /// </summary>
        [Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
        public abstract bool ADecodeGetCameraBusy();

        [Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
        public abstract int ADecodeGetCenterWindowEnable();

        [Register("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
        public abstract int ADecodeGetCenterWindowTolerance();

        [Register("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
        public abstract string ADecodeGetCharset();

        [Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
        public abstract int ADecodeGetClockMode24Mhz();

        [Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
        public abstract int ADecodeGetDecodeDelay();

        [Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
        public abstract int ADecodeGetDecodeEnable();

        [Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
        public abstract int ADecodeGetDecodeMode();

        [Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
        public abstract int ADecodeGetDefaultEnable();

        [Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
        public abstract string ADecodeGetDriverVersion();

        /// <summary>
        /// (Ldevice/common/EngineConfig;)V takes an EngineConfig and returns void. Despite the Get
        /// in its name, any result can reach the caller only through the object passed as p0 or
        /// through other shared state.
        /// </summary>
        [Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
        public abstract void ADecodeGetEngineConfig(EngineConfig p0);

        /// <summary>
        /// This has the same shape as ADecodeGetEngineConfig: the caller supplies the
        /// ExposureSettings object and the method returns nothing.
        /// </summary>
        [Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public abstract void ADecodeGetExposureSettings(ExposureSettings p0);

        [Register("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
        public abstract string ADecodeGetFocusType();

        [Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
        public abstract int ADecodeGetGroupSeparator();

        [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
        public abstract int ADecodeGetIllumLevel();

        [Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
        public abstract int ADecodeGetIllumOn();

        [Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
        public abstract int ADecodeGetImagerPower();

        [Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
        public abstract int ADecodeGetIntercharacterGapSize();

        [Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
        public abstract int ADecodeGetInverse1DMode();

        [Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
        public abstract int ADecodeGetLaserFocusEnable();

        [Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
        public abstract int ADecodeGetLastError();

        [Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
        public abstract int ADecodeGetLedEnable();

        [Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
        public abstract int ADecodeGetLinearSecurityLevel();

        [Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
        public abstract string ADecodeGetModuleName();

        [Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
        public abstract int ADecodeGetModuleType();

        [Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
        public abstract string ADecodeGetModuleVersion();

        [Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
        public abstract int ADecodeGetMultiScanNumber();

        /// <summary>
        /// ()C returns a single Java char, surfaced as a C# char without any widening.
        /// </summary>
        [Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
        public abstract char ADecodeGetMultiScanSeparator();

        [Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
        public abstract int ADecodeGetMultipleConfirm();

        /// <summary>
        /// The OCRProperty object is handed in and nothing is returned, the same pattern as the
        /// other void Get methods that take an object.
        /// </summary>
        [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public abstract void ADecodeGetOCRTemplates(OCRProperty p0);

        [Register("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
        public abstract string ADecodeGetPSOCVersion();

        [Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
        public abstract int ADecodeGetParameter(int p0);

        [Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
        public abstract int ADecodeGetParameterEx(int[] p0, int[] p1);

        [Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
        public abstract int ADecodeGetPhoneDisplayMode();

        [Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
        public abstract string ADecodeGetPostfix();

        [Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
        public abstract int ADecodeGetPostfixEnable();

        [Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
        public abstract int ADecodeGetPowerSaveMode();

        [Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
        public abstract int ADecodeGetPowerSaveTimeOut();

        [Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
        public abstract string ADecodeGetPrefix();

        [Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
        public abstract int ADecodeGetPrefixEnable();

        [Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
        public abstract int ADecodeGetRedundancyLevel();

        /// <summary>
        /// (Ldevice/common/DecodeResult;)V gives the method a DecodeResult to work on and returns
        /// void. The object passed in is the only part of the signature that can carry a result
        /// back.
        /// </summary>
        [Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
        public abstract void ADecodeGetResult(DecodeResult p0);

        [Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
        public abstract int ADecodeGetResultAimIdEnable();

        [Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
        public abstract int ADecodeGetResultSymIdEnable();

        [Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
        public abstract int ADecodeGetResultType();

        [Register("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
        public abstract int ADecodeGetSameReadDataValidation();

        [Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
        public abstract int ADecodeGetScanAngle();

        [Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
        public abstract int ADecodeGetScanImageMode();

        [Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
        public abstract int ADecodeGetSecurityLevel();

        [Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
        public abstract string ADecodeGetSerialNumber();

        [Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        public abstract int ADecodeGetSupport2D();

        [Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        public abstract int ADecodeGetTerminator();

        [Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        public abstract int ADecodeGetTriggerEnable();

        [Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        public abstract int ADecodeGetTriggerInterval();

        [Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        public abstract int ADecodeGetTriggerMode();

        [Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        public abstract int ADecodeGetTriggerTimeout();

        [Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        public abstract int ADecodeGetVibratorEnable();

        [Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
        public abstract int ADecodeGetVibratorFailInterval();

        [Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
        public abstract int ADecodeGetVibratorSuccessInterval();

        [Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
        public abstract int ADecodeImageCapture(byte[] p0);

        [Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
        public abstract int ADecodeImageCaptureGetHeight();

        [Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
        public abstract int ADecodeImageCaptureGetWidth();

        [Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
        public abstract int ADecodeImageGetLightMode();

        /// <summary>
        /// (I)V is the common setter shape in this class: one int in, nothing back.
        /// </summary>
        [Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
        public abstract void ADecodeImageSetLightMode(int p0);

        [Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
        public abstract int ADecodeImageStreamGetHeight();

        [Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
        public abstract int ADecodeImageStreamGetWidth();

        /// <summary>
        /// ()Z is a no-argument call that reports a boolean. The stream Start and Stop entries
        /// below use the same signature.
        /// </summary>
        [Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
        public abstract bool ADecodeImageStreamInit();

        [Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
        public abstract int ADecodeImageStreamRead(byte[] p0);

        [Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
        public abstract bool ADecodeImageStreamStart();

        [Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
        public abstract bool ADecodeImageStreamStop();

        /// <summary>
        /// (Z)V takes a single Java boolean, the only boolean parameter among these methods.
        /// </summary>
        [Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
        public abstract void ADecodeImageTestMode(bool p0);

        /// <summary>
        /// (I)V. It matches cb_aDecodeNotifyState_I above by its _I suffix.
        /// </summary>
        [Register("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler")]
        public abstract void ADecodeNotifyState(int p0);

        [Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
        public abstract void ADecodeOemInit();

        /// <summary>
        /// (Ljava/lang/String;)V passes a string in and returns nothing. p0 arrives as a C# string
        /// that may be null when Java passes null.
        /// </summary>
        [Register("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler")]
        public abstract void ADecodeOpenBeepFile(string p0);

        [Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
        public abstract void ADecodeRestore1DSetting();

        /// <summary>
        /// ([B)Z takes a byte array and returns a boolean. It has the same parameter type as the
        /// capture and read methods but a different return type.
        /// </summary>
        [Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
        public abstract bool ADecodeSendArbitraryCommand(byte[] p0);

        [Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
        public abstract void ADecodeSet1DQuietZoneLevel(int p0);

        [Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
        public abstract void ADecodeSetAdaptiveScanningMode(int p0);

        [Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
        public abstract void ADecodeSetAimOn(int p0);

        [Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
        public abstract void ADecodeSetAimerEnable(int p0);

        [Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
        public abstract void ADecodeSetAimerTimeOut(int p0);

        [Register("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler")]
        public abstract void ADecodeSetBatteryTestMode(int p0);

        [Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
        public abstract void ADecodeSetBeepEnable(int p0);

        [Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
        public abstract void ADecodeSetBeepFailFile(string p0);

        [Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
        public abstract void ADecodeSetBeepSuccessFile(string p0);

        [Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
        public abstract void ADecodeSetBidirectionalMode(int p0);

        [Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
        public abstract void ADecodeSetCenterWindowEnable(int p0);

        [Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
        public abstract void ADecodeSetCenterWindowTolerance(int p0);

        /// <summary>
        /// The string setters, such as this one, SetPrefix and SetPostfix, all share the
        /// (Ljava/lang/String;)V signature.
        /// </summary>
        [Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
        public abstract void ADecodeSetCharset(string p0);

        [Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
        public abstract void ADecodeSetClockMode24Mhz(int p0);

        [Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
        public abstract void ADecodeSetDecodeDelay(int p0);

        [Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
        public abstract void ADecodeSetDecodeEnable(int p0);

        /// <summary>
        /// (II)V takes two ints. The Ex form differs from ADecodeSetDecodeEnable only by this extra
        /// int parameter.
        /// </summary>
        [Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
        public abstract void ADecodeSetDecodeEnableEx(int p0, int p1);

        [Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
        public abstract void ADecodeSetDecodeMode(int p0);

        /// <summary>
        /// ()V setter with no argument, unlike the (I)V form of ADecodeSetDefaultEnable just below.
        /// </summary>
        [Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
        public abstract void ADecodeSetDefaultAll();

        [Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
        public abstract void ADecodeSetDefaultEnable(int p0);

        /// <summary>
        /// ExposureSettings is the input here, and it is the same type that
        /// ADecodeGetExposureSettings receives as its parameter.
        /// </summary>
        [Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
        public abstract void ADecodeSetExposureSettings(ExposureSettings p0);

        [Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
        public abstract void ADecodeSetGroupSeparator(int p0);

        [Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
        public abstract void ADecodeSetIllumLevel(int p0);

        [Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
        public abstract void ADecodeSetIllumOn(int p0);

        [Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
        public abstract void ADecodeSetImagerPower(int p0);

        [Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
        public abstract void ADecodeSetIntercharacterGapSize(int p0);

        [Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
        public abstract void ADecodeSetInverse1DMode(int p0);

        [Register("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
        public abstract void ADecodeSetLaserFocusEnable(int p0);

        [Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
        public abstract void ADecodeSetLedEnable(int p0);

        [Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
        public abstract void ADecodeSetLinearSecurityLevel(int p0);

        [Register("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
        public abstract void ADecodeSetMultiScanNumber(int p0);

        /// <summary>
        /// (C)V takes a Java char. It pairs by type with ADecodeGetMultiScanSeparator, which
        /// returns ()C.
        /// </summary>
        [Register("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
        public abstract void ADecodeSetMultiScanSeparator(char p0);

        [Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
        public abstract void ADecodeSetMultipleConfirm(int p0);

        [Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public abstract void ADecodeSetOCRTemplates(OCRProperty p0);

        /// <summary>
        /// (II)V: p0 and p1 are both ints, in the same order as in the JNI signature.
        /// </summary>
        [Register("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
        public abstract void ADecodeSetParameter(int p0, int p1);

        /// <summary>
        /// (I[I[I)V is the input counterpart of ADecodeGetParameterEx's two-array shape, with a
        /// leading int added and no return value.
        /// </summary>
        [Register("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
        public abstract void ADecodeSetParameterEx(int p0, int[] p1, int[] p2);

        [Register("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
        public abstract void ADecodeSetPhoneDisplayMode(int p0);

        [Register("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
        public abstract void ADecodeSetPostfix(string p0);

        [Register("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
        public abstract void ADecodeSetPostfixEnable(int p0);

        [Register("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
        public abstract void ADecodeSetPowerSaveMode(int p0);

        [Register("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
        public abstract void ADecodeSetPowerSaveTimeOut(int p0);

        [Register("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
        public abstract void ADecodeSetPrefix(string p0);

        [Register("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
        public abstract void ADecodeSetPrefixEnable(int p0);

        [Register("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
        public abstract void ADecodeSetRedundancyLevel(int p0);

        [Register("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
        public abstract void ADecodeSetResultAimIdEnable(int p0);

        [Register("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
        public abstract void ADecodeSetResultSymIdEnable(int p0);

        [Register("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
        public abstract void ADecodeSetResultType(int p0);

        [Register("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler")]
        public abstract void ADecodeSetSameReadDataValidation(int p0);

        [Register("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
        public abstract void ADecodeSetScanAngle(int p0);

        /// <summary>
        /// (I)Z makes this the only Set-named method here that returns a value. Every other
        /// setter's signature ends in V.
        /// </summary>
        [Register("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
        public abstract bool ADecodeSetScanImageMode(int p0);

        [Register("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
        public abstract void ADecodeSetSecurityLevel(int p0);

        [Register("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
        public abstract void ADecodeSetTerminator(int p0);

        [Register("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
        public abstract void ADecodeSetTriggerEnable(int p0);

        [Register("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
        public abstract void ADecodeSetTriggerInterval(int p0);

        [Register("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
        public abstract void ADecodeSetTriggerMode(int p0);

        [Register("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
        public abstract void ADecodeSetTriggerOn(int p0);

        /// <summary>
        /// The trigger setters all use (I)V, so the Java name in the first argument is the only
        /// thing that routes a call to the right override.
        /// </summary>
        [Register("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
        public abstract void ADecodeSetTriggerTimeout(int p0);

        [Register("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
        public abstract void ADecodeSetVibratorEnable(int p0);

        [Register("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
        public abstract void ADecodeSetVibratorFailInterval(int p0);

        [Register("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
        public abstract void ADecodeSetVibratorSuccessInterval(int p0);

        /// <summary>
        /// ()V, taking nothing. It mirrors ADecodeEndLaserCalibration, which has the same empty
        /// signature.
        /// </summary>
        [Register("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
        public abstract void ADecodeStartLaserCalibration();

        /// <summary>
        /// (I)V. Its int parameter p0 is the whole input.
        /// </summary>
        [Register("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
        public abstract void ADecodeSwitchPower(int p0);

        /// <summary>
        /// (I)I. The Sym getters that take a single int share this signature, so each relies on its
        /// Java name and connector string to be told apart.
        /// </summary>
        [Register("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
        public abstract int ADecodeSymGetDefaultMax(int p0);

        [Register("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
        public abstract int ADecodeSymGetDefaultMin(int p0);

        [Register("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
        public abstract int ADecodeSymGetEnable(int p0);

        [Register("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
        public abstract int ADecodeSymGetLocalPropChain(int p0, int p1);

        [Register("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
        public abstract int ADecodeSymGetLocalPropCount(int p0);

        [Register("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
        public abstract int ADecodeSymGetLocalPropEnable(int p0, int p1);

        /// <summary>
        /// (II)Ljava/lang/String; takes two ints and returns a string that may be null.
        /// </summary>
        [Register("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
        public abstract string ADecodeSymGetLocalPropName(int p0, int p1);

        [Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
        public abstract int ADecodeSymGetMax(int p0);

        [Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
        public abstract int ADecodeSymGetMin(int p0);

        [Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
        public abstract int ADecodeSymGetMinMaxEnable(int p0);

        [Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
        public abstract string ADecodeSymGetName(int p0);

        [Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
        public abstract int ADecodeSymGetRangeMax(int p0);

        [Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
        public abstract int ADecodeSymGetRangeMin(int p0);

        [Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
        public abstract int ADecodeSymGetRedundancy(int p0);

        /// <summary>
        /// (I)C returns a char for an int argument. ADecodeSymSetSymId below takes the same int
        /// plus a char.
        /// </summary>
        [Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
        public abstract char ADecodeSymGetSymId(int p0);

        /// <summary>
        /// (II)V. It is the write-side shape for the (I)I ADecodeSymGetEnable above, with the extra
        /// int carrying the value.
        /// </summary>
        [Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
        public abstract void ADecodeSymSetEnable(int p0, int p1);

        /// <summary>
        /// (III)V adds a third int to the (II) key shape used by ADecodeSymGetLocalPropEnable.
        /// </summary>
        [Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
        public abstract void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2);

        [Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
        public abstract void ADecodeSymSetMax(int p0, int p1);

        [Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
        public abstract void ADecodeSymSetMin(int p0, int p1);

        [Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
        public abstract void ADecodeSymSetRedundancy(int p0, int p1);

        /// <summary>
        /// (IC)V takes an int and then a char. Swapping the order in the signature string would
        /// point the binding at a Java method that this stub does not declare.
        /// </summary>
        [Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
        public abstract void ADecodeSymSetSymId(int p0, char p1);

        /// <summary>
        /// ([B)V passes a byte array in and returns nothing.
        /// </summary>
        [Register("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler")]
        public abstract void ADecodeWriteBeepFile(byte[] p0);

        /// <summary>
        /// (Ldevice/common/IDecodeStateCallback;)Z takes a callback object and returns a boolean.
        /// </summary>
        [Register("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        public abstract bool ARegisterDecodeStateCallback(IDecodeStateCallback p0);

        /// <summary>
        /// This has exactly the same JNI signature as ARegisterDecodeStateCallback. Only the Java
        /// name differs, so swapping the first arguments of these two attributes would silently
        /// send each call to the other override.
        /// </summary>
        [Register("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
        public abstract bool AUnregisterDecodeStateCallback(IDecodeStateCallback p0);
    }
}
