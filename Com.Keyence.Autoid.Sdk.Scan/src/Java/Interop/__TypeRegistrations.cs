/*
 * Tells the Android type manager how to map Java class names in six Java packages to managed type
 * names. RegisterPackages hands over an array of package names and a matching array of lookup
 * functions, paired by index. When the runtime needs a managed type for a Java class in one of
 * those packages, it calls that package's lookup. The lookup fills its own mapping table on first
 * use and passes it, with the class name, to the shared Lookup helper.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		/// <summary>
		/// There is one table per package, left null until its lookup first runs. Each entry is a
		/// "Java name:managed name" pair, and on the Java side "$" separates a nested class from
		/// its outer class.
		/// </summary>
		static string[] package_com_keyence_autoid_sdk_scan_mappings;
		static string[] package_com_keyence_autoid_sdk_scan_scanparams_dataformat_mappings;
		static string[] package_com_keyence_autoid_sdk_scan_scanparams_dataoutput_mappings;
		static string[] package_com_keyence_autoid_sdk_scan_scanparams_mappings;
		static string[] package_com_keyence_autoid_sdk_scan_scanparams_scanParams_mappings;
		static string[] package_com_keyence_autoid_sdk_scan_scanparams_userfeedback_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays must keep the same order and length, because the fourth package
			// prefix is served by the fourth lookup function. Adding a package means adding to
			// both arrays at the same position.
			TypeManager.RegisterPackages (
					new string[]{
						"com/keyence/autoid/sdk/scan",
						"com/keyence/autoid/sdk/scan/scanparams/dataformat",
						"com/keyence/autoid/sdk/scan/scanparams/dataoutput",
						"com/keyence/autoid/sdk/scan/scanparams",
						"com/keyence/autoid/sdk/scan/scanparams/scanParams",
						"com/keyence/autoid/sdk/scan/scanparams/userfeedback",
					},
					new Converter<string, Type>[]{
						lookup_com_keyence_autoid_sdk_scan_package,
						lookup_com_keyence_autoid_sdk_scan_scanparams_dataformat_package,
						lookup_com_keyence_autoid_sdk_scan_scanparams_dataoutput_package,
						lookup_com_keyence_autoid_sdk_scan_scanparams_package,
						lookup_com_keyence_autoid_sdk_scan_scanparams_scanParams_package,
						lookup_com_keyence_autoid_sdk_scan_scanparams_userfeedback_package,
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// TypeManager.LookupTypeMapping searches the table for the Java name and returns the
			// managed type name, or null when the class is not listed. That null is passed
			// straight back, so the class counts as unmapped.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			// Type.GetType resolves the managed name and returns null, rather than throwing, when
			// no loaded type has that name.
			return Type.GetType (managedType);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_package (string klass)
		{
			// The first call fills the table and later calls reuse it. For example, a request for
			// IScanManagerService$Stub matches the first entry and yields the
			// ScanManagerServiceStub name.
			if (package_com_keyence_autoid_sdk_scan_mappings == null) {
				package_com_keyence_autoid_sdk_scan_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/IScanManagerService$Stub:Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub",
					"com/keyence/autoid/sdk/scan/IScanManagerService$Stub$Proxy:Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub/Proxy",
					"com/keyence/autoid/sdk/scan/IScanManagerServiceDataListener$Stub:Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceDataListenerStub",
					"com/keyence/autoid/sdk/scan/IScanManagerServiceDataListener$Stub$Proxy:Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceDataListenerStub/Proxy",
				};
			}

			return Lookup (package_com_keyence_autoid_sdk_scan_mappings, klass);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_scanparams_dataformat_package (string klass)
		{
			if (package_com_keyence_autoid_sdk_scan_scanparams_dataformat_mappings == null) {
				package_com_keyence_autoid_sdk_scan_scanparams_dataformat_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode:Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim/trimModeXamarin",
				};
			}

			return Lookup (package_com_keyence_autoid_sdk_scan_scanparams_dataformat_mappings, klass);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_scanparams_dataoutput_package (string klass)
		{
			if (package_com_keyence_autoid_sdk_scan_scanparams_dataoutput_mappings == null) {
				package_com_keyence_autoid_sdk_scan_scanparams_dataoutput_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType:Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput/deliveryTypeXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType:Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput/deliveryTypeXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator:Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput/terminatorXamarin",
				};
			}

			return Lookup (package_com_keyence_autoid_sdk_scan_scanparams_dataoutput_mappings, klass);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_scanparams_package (string klass)
		{
			if (package_com_keyence_autoid_sdk_scan_scanparams_mappings == null) {
				// This table has a single entry, so only the ScanParams class is mapped in this
				// package and any other class name returns null from Lookup.
				package_com_keyence_autoid_sdk_scan_scanparams_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/scanparams/ScanParams:Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams",
				};
			}

			return Lookup (package_com_keyence_autoid_sdk_scan_scanparams_mappings, klass);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_scanparams_scanParams_package (string klass)
		{
			if (package_com_keyence_autoid_sdk_scan_scanparams_scanParams_mappings == null) {
				// Each nested Java type, such as Trigger$TriggerMode, gets its own entry, so the
				// runtime can find a managed type for values of those nested types.
				package_com_keyence_autoid_sdk_scan_scanparams_scanParams_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/scanparams/scanParams/Aimer$CenterPointReading:Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams/Aimer/CenterPointReadingXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion:Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams/Decoder/ColorInversionXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting:Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams/Decoder/FilterSettingXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion:Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams/Decoder/MirrorInversionXamarin",
					"com/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode:Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams/Trigger/TriggerModeXamarin",
				};
			}

			return Lookup (package_com_keyence_autoid_sdk_scan_scanparams_scanParams_mappings, klass);
		}

		static Type lookup_com_keyence_autoid_sdk_scan_scanparams_userfeedback_package (string klass)
		{
			if (package_com_keyence_autoid_sdk_scan_scanparams_userfeedback_mappings == null) {
				package_com_keyence_autoid_sdk_scan_scanparams_userfeedback_mappings = new string[]{
					"com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led:Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams/ledXamarin",
				};
			}

			// Uses the same lazy fill and Lookup as the other packages, for the single nested Led
			// type.
			return Lookup (package_com_keyence_autoid_sdk_scan_scanparams_userfeedback_mappings, klass);
		}
	}
}
