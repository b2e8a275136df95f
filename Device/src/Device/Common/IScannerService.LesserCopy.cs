using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']"
	[Register("device/common/IScannerService", "", "Device.Common.IScannerServiceInvoker")]
	public interface IScannerService : global::Android.Runtime.IJavaObject, global::Android.OS.IInterface
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAPIDeinit' and count(parameter)=0]"
		[Register("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeAPIDeinit();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAPIGetVersion' and count(parameter)=0]"
		[Register("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeAPIGetVersion();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeAPIInit' and count(parameter)=0]"
		[Register("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeAPIInit();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeCloseBeepFile' and count(parameter)=0]"
		[Register("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeCloseBeepFile();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeEndLaserCalibration' and count(parameter)=0]"
		[Register("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeEndLaserCalibration();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeForceChangeScanner' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeForceChangeScanner(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGet1DQuietZoneLevel' and count(parameter)=0]"
		[Register("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGet1DQuietZoneLevel();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAPIVersion' and count(parameter)=0]"
		[Register("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetAPIVersion();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAdaptiveScanningMode' and count(parameter)=0]"
		[Register("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetAdaptiveScanningMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimOn' and count(parameter)=0]"
		[Register("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetAimOn();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerEnable' and count(parameter)=0]"
		[Register("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetAimerEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetAimerTimeOut' and count(parameter)=0]"
		[Register("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetAimerTimeOut();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepEnable' and count(parameter)=0]"
		[Register("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetBeepEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepFailFile' and count(parameter)=0]"
		[Register("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetBeepFailFile();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBeepSuccessFile' and count(parameter)=0]"
		[Register("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetBeepSuccessFile();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetBidirectionalMode' and count(parameter)=0]"
		[Register("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetBidirectionalMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCameraBusy' and count(parameter)=0]"
		[Register("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeGetCameraBusy();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowEnable' and count(parameter)=0]"
		[Register("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetCenterWindowEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCenterWindowTolerance' and count(parameter)=0]"
		[Register("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetCenterWindowTolerance();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetCharset' and count(parameter)=0]"
		[Register("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetCharset();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetClockMode24Mhz' and count(parameter)=0]"
		[Register("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetClockMode24Mhz();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetDecodeDelay' and count(parameter)=0]"
		[Register("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetDecodeDelay();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetDecodeEnable' and count(parameter)=0]"
		[Register("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetDecodeEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetDecodeMode' and count(parameter)=0]"
		[Register("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetDecodeMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetDefaultEnable' and count(parameter)=0]"
		[Register("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetDefaultEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetDriverVersion' and count(parameter)=0]"
		[Register("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetDriverVersion();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetEngineConfig' and count(parameter)=1 and parameter[1][@type='device.common.EngineConfig']]"
		[Register("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeGetEngineConfig(global::Device.Common.EngineConfig p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetExposureSettings' and count(parameter)=1 and parameter[1][@type='device.common.ExposureSettings']]"
		[Register("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeGetExposureSettings(global::Device.Common.ExposureSettings p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetFocusType' and count(parameter)=0]"
		[Register("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetFocusType();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetGroupSeparator' and count(parameter)=0]"
		[Register("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetGroupSeparator();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetIllumLevel' and count(parameter)=0]"
		[Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetIllumLevel();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetIllumOn' and count(parameter)=0]"
		[Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetIllumOn();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetImagerPower' and count(parameter)=0]"
		[Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetImagerPower();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetIntercharacterGapSize' and count(parameter)=0]"
		[Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetIntercharacterGapSize();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetInverse1DMode' and count(parameter)=0]"
		[Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetInverse1DMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetLaserFocusEnable' and count(parameter)=0]"
		[Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetLaserFocusEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetLastError' and count(parameter)=0]"
		[Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetLastError();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetLedEnable' and count(parameter)=0]"
		[Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetLedEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetLinearSecurityLevel' and count(parameter)=0]"
		[Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetLinearSecurityLevel();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetModuleName' and count(parameter)=0]"
		[Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetModuleName();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetModuleType' and count(parameter)=0]"
		[Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetModuleType();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetModuleVersion' and count(parameter)=0]"
		[Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetModuleVersion();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetMultiScanNumber' and count(parameter)=0]"
		[Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetMultiScanNumber();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetMultiScanSeparator' and count(parameter)=0]"
		[Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		char ADecodeGetMultiScanSeparator();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetMultipleConfirm' and count(parameter)=0]"
		[Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetMultipleConfirm();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetOCRTemplates' and count(parameter)=1 and parameter[1][@type='device.common.OCRProperty']]"
		[Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeGetOCRTemplates(global::Device.Common.OCRProperty p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPSOCVersion' and count(parameter)=0]"
		[Register("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetPSOCVersion();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetParameter' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetParameter(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetParameterEx' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='int[]']]"
		[Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetParameterEx(int[] p0, int[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPhoneDisplayMode' and count(parameter)=0]"
		[Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetPhoneDisplayMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPostfix' and count(parameter)=0]"
		[Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetPostfix();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPostfixEnable' and count(parameter)=0]"
		[Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetPostfixEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPowerSaveMode' and count(parameter)=0]"
		[Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetPowerSaveMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPowerSaveTimeOut' and count(parameter)=0]"
		[Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetPowerSaveTimeOut();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPrefix' and count(parameter)=0]"
		[Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetPrefix();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetPrefixEnable' and count(parameter)=0]"
		[Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetPrefixEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetRedundancyLevel' and count(parameter)=0]"
		[Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetRedundancyLevel();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetResult' and count(parameter)=1 and parameter[1][@type='device.common.DecodeResult']]"
		[Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeGetResult(global::Device.Common.DecodeResult p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetResultAimIdEnable' and count(parameter)=0]"
		[Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetResultAimIdEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetResultSymIdEnable' and count(parameter)=0]"
		[Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetResultSymIdEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetResultType' and count(parameter)=0]"
		[Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetResultType();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetSameReadDataValidation' and count(parameter)=0]"
		[Register("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetSameReadDataValidation();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetScanAngle' and count(parameter)=0]"
		[Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetScanAngle();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetScanImageMode' and count(parameter)=0]"
		[Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetScanImageMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetSecurityLevel' and count(parameter)=0]"
		[Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetSecurityLevel();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetSerialNumber' and count(parameter)=0]"
		[Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeGetSerialNumber();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetSupport2D' and count(parameter)=0]"
		[Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetSupport2D();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetTerminator' and count(parameter)=0]"
		[Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetTerminator();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetTriggerEnable' and count(parameter)=0]"
		[Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetTriggerEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetTriggerInterval' and count(parameter)=0]"
		[Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetTriggerInterval();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetTriggerMode' and count(parameter)=0]"
		[Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetTriggerMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetTriggerTimeout' and count(parameter)=0]"
		[Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetTriggerTimeout();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetVibratorEnable' and count(parameter)=0]"
		[Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetVibratorEnable();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetVibratorFailInterval' and count(parameter)=0]"
		[Register("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetVibratorFailInterval();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeGetVibratorSuccessInterval' and count(parameter)=0]"
		[Register("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeGetVibratorSuccessInterval();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageCapture' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageCapture(byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageCaptureGetHeight' and count(parameter)=0]"
		[Register("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageCaptureGetHeight();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageCaptureGetWidth' and count(parameter)=0]"
		[Register("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageCaptureGetWidth();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageGetLightMode' and count(parameter)=0]"
		[Register("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageGetLightMode();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageSetLightMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeImageSetLightMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamGetHeight' and count(parameter)=0]"
		[Register("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageStreamGetHeight();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamGetWidth' and count(parameter)=0]"
		[Register("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageStreamGetWidth();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamInit' and count(parameter)=0]"
		[Register("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeImageStreamInit();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamRead' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeImageStreamRead(byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamStart' and count(parameter)=0]"
		[Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeImageStreamStart();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageStreamStop' and count(parameter)=0]"
		[Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeImageStreamStop();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeImageTestMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeImageTestMode(bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeNotifyState' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeNotifyState(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeOemInit' and count(parameter)=0]"
		[Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeOemInit();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeOpenBeepFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeOpenBeepFile(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeRestore1DSetting' and count(parameter)=0]"
		[Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeRestore1DSetting();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSendArbitraryCommand' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeSendArbitraryCommand(byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSet1DQuietZoneLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSet1DQuietZoneLevel(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetAdaptiveScanningMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetAdaptiveScanningMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetAimOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetAimOn(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetAimerEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetAimerEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetAimerTimeOut' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetAimerTimeOut(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetBatteryTestMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetBatteryTestMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetBeepEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetBeepEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetBeepFailFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetBeepFailFile(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetBeepSuccessFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetBeepSuccessFile(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetBidirectionalMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetBidirectionalMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetCenterWindowEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetCenterWindowEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetCenterWindowTolerance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetCenterWindowTolerance(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetCharset' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetCharset(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetClockMode24Mhz' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetClockMode24Mhz(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDecodeDelay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDecodeDelay(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDecodeEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDecodeEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDecodeEnableEx' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDecodeEnableEx(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDecodeMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDecodeMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDefaultAll' and count(parameter)=0]"
		[Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDefaultAll();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetDefaultEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetDefaultEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetExposureSettings' and count(parameter)=1 and parameter[1][@type='device.common.ExposureSettings']]"
		[Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetExposureSettings(global::Device.Common.ExposureSettings p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetGroupSeparator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetGroupSeparator(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetIllumLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetIllumLevel(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetIllumOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetIllumOn(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetImagerPower' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetImagerPower(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetIntercharacterGapSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetIntercharacterGapSize(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetInverse1DMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetInverse1DMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetLaserFocusEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetLaserFocusEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetLedEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetLedEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetLinearSecurityLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetLinearSecurityLevel(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetMultiScanNumber' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetMultiScanNumber(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetMultiScanSeparator' and count(parameter)=1 and parameter[1][@type='char']]"
		[Register("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetMultiScanSeparator(char p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetMultipleConfirm' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetMultipleConfirm(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetOCRTemplates' and count(parameter)=1 and parameter[1][@type='device.common.OCRProperty']]"
		[Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetOCRTemplates(global::Device.Common.OCRProperty p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetParameter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetParameter(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetParameterEx' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int[]'] and parameter[3][@type='int[]']]"
		[Register("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetParameterEx(int p0, int[] p1, int[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPhoneDisplayMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPhoneDisplayMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPostfix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPostfix(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPostfixEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPostfixEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPowerSaveMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPowerSaveMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPowerSaveTimeOut' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPowerSaveTimeOut(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPrefix' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPrefix(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetPrefixEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetPrefixEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetRedundancyLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetRedundancyLevel(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetResultAimIdEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetResultAimIdEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetResultSymIdEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetResultSymIdEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetResultType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetResultType(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetSameReadDataValidation' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetSameReadDataValidation", "(I)V", "GetADecodeSetSameReadDataValidation_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetSameReadDataValidation(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetScanAngle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetScanAngle(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetScanImageMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ADecodeSetScanImageMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetSecurityLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetSecurityLevel(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTerminator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTerminator(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTriggerEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTriggerEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTriggerInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTriggerInterval(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTriggerMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTriggerMode(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTriggerOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTriggerOn(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetTriggerTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetTriggerTimeout(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetVibratorEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetVibratorEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetVibratorFailInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetVibratorFailInterval(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSetVibratorSuccessInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSetVibratorSuccessInterval(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeStartLaserCalibration' and count(parameter)=0]"
		[Register("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeStartLaserCalibration();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSwitchPower' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSwitchPower(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetDefaultMax' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetDefaultMax(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetDefaultMin' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetDefaultMin(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetLocalPropChain' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetLocalPropChain(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetLocalPropCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetLocalPropCount(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetLocalPropEnable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetLocalPropEnable(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetLocalPropName' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeSymGetLocalPropName(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetMax' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetMax(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetMin' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetMin(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetMinMaxEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetMinMaxEnable(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		string ADecodeSymGetName(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetRangeMax' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetRangeMax(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetRangeMin' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetRangeMin(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetRedundancy' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		int ADecodeSymGetRedundancy(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymGetSymId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		char ADecodeSymGetSymId(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetEnable' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetEnable(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetLocalPropEnable' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetLocalPropEnable(int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetMax' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetMax(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetMin' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetMin(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetRedundancy' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetRedundancy(int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeSymSetSymId' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='char']]"
		[Register("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeSymSetSymId(int p0, char p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aDecodeWriteBeepFile' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		void ADecodeWriteBeepFile(byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aRegisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.IDecodeStateCallback']]"
		[Register("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool ARegisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService']/method[@name='aUnregisterDecodeStateCallback' and count(parameter)=1 and parameter[1][@type='device.common.IDecodeStateCallback']]"
		[Register("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler:Device.Common.IScannerServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool AUnregisterDecodeStateCallback(global::Device.Common.IDecodeStateCallback p0);
	}
}
