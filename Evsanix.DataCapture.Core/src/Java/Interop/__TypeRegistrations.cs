/*
 * Maps Java class names from this library's packages to managed types, so the Android runtime can
 * find the .NET type for a Java class. RegisterPackages gives TypeManager two parallel arrays:
 * package names, and at the same index the converter for that package. Each converter builds its
 * package's table of "javaName:managedName" strings on its first call, caches it in a static
 * field, and passes it with the requested class name to Lookup. Lookup gets the managed name
 * paired with the class and resolves it with Type.GetType, returning null when either step finds
 * nothing. Until RegisterPackages has run, TypeManager has no link to any of these converters.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Has no instance state: every member is static and is reached through RegisterPackages and
	/// the converter delegates it hands to TypeManager.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Each of these fields caches one package's mapping table. All start null, and the
		/// matching lookup method fills its own field on its first call, so a package whose classes
		/// are never asked for never allocates its table.
		/// </summary>
		static string[] package_com_evsanix_datacapture_core_area_mappings;
		static string[] package_com_evsanix_datacapture_core_capture_mappings;
		static string[] package_com_evsanix_datacapture_core_common_buffer_mappings;
		static string[] package_com_evsanix_datacapture_core_common_mappings;
		static string[] package_com_evsanix_datacapture_core_common_feedback_mappings;
		static string[] package_com_evsanix_datacapture_core_common_geometry_mappings;
		static string[] package_com_evsanix_datacapture_core_common_graphic_mappings;
		static string[] package_com_evsanix_datacapture_core_data_mappings;
		static string[] package_com_evsanix_datacapture_core_json_mappings;
		static string[] package_com_evsanix_datacapture_core_license_mappings;
		static string[] package_com_evsanix_datacapture_core_source_mappings;
		static string[] package_com_evsanix_datacapture_core_time_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_animation_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_control_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_gesture_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_style_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_viewfinder_mappings;
		/// <summary>
		/// This last field serves the one package outside core; its converter fills it the same way
		/// as the others.
		/// </summary>
		static string[] package_com_evsanix_datacapture_tools_internal_sdk_mappings;

		/// <summary>
		/// The two arrays are paired by index: 19 package names and 19 converters, in the same
		/// order. Swapping two converters would send one package's class names to the other
		/// package's table, and Lookup would then return null for all of them.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Package names use the slash-separated Java form. The table keys below use the same
			// form, so a class name in dotted form would match no entry.
			TypeManager.RegisterPackages (
					new string[]{
						"com/evsanix/datacapture/core/area",
						"com/evsanix/datacapture/core/capture",
						"com/evsanix/datacapture/core/common/buffer",
						"com/evsanix/datacapture/core/common",
						"com/evsanix/datacapture/core/common/feedback",
						"com/evsanix/datacapture/core/common/geometry",
						"com/evsanix/datacapture/core/common/graphic",
						"com/evsanix/datacapture/core/data",
						"com/evsanix/datacapture/core/json",
						"com/evsanix/datacapture/core/license",
						"com/evsanix/datacapture/core/source",
						"com/evsanix/datacapture/core/time",
						"com/evsanix/datacapture/core/ui/animation",
						"com/evsanix/datacapture/core/ui/control",
						"com/evsanix/datacapture/core/ui",
						"com/evsanix/datacapture/core/ui/gesture",
						"com/evsanix/datacapture/core/ui/style",
						"com/evsanix/datacapture/core/ui/viewfinder",
						"com/evsanix/datacapture/tools/internal/sdk",
					},
					new System.Converter<string, System.Type>[]{
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_area_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_capture_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_common_buffer_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_common_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_common_feedback_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_common_geometry_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_common_graphic_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_data_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_json_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_license_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_source_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_time_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_animation_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_control_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_gesture_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_style_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_core_ui_viewfinder_package),
						new System.Converter<string, System.Type>(lookup_com_evsanix_datacapture_tools_internal_sdk_package),
					}
			);
		}

		/// <summary>
		/// Shared by every converter. It takes one package's table and a full Java class name, and
		/// returns the managed System.Type or null.
		/// </summary>
		static System.Type Lookup (string[] mappings, string javaType)
		{
			// Each entry is split at its colon: javaType is matched against the part before it,
			// and the part after it is returned. In the data table, for example, the Java Range
			// class yields the managed name of Range in the Core.Data namespace.
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no entry gives null and skips Type.GetType. A name that is found but
			// cannot be resolved also gives null, because this overload returns null instead of
			// throwing. The name carries no assembly, so Type.GetType searches only the calling
			// assembly and the core library.
			return type == null ? null : System.Type.GetType (type);
		}

		/// <summary>
		/// Maps three core/area classes. The $Companion entry names a Java nested class, and its
		/// managed name puts a slash between the outer and the nested type.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_core_area_package (string klass)
		{
			// This null check makes each table a one-time allocation: the first call builds the
			// array and later calls reuse it. Every converter below follows the same order of
			// steps: check, build, look up.
			if (package_com_evsanix_datacapture_core_area_mappings == null) {
				package_com_evsanix_datacapture_core_area_mappings = new string[]{
					"com/evsanix/datacapture/core/area/RadiusLocationSelection:Evsanix.DataCapture.Core.Area.RadiusLocationSelection",
					"com/evsanix/datacapture/core/area/RectangularLocationSelection:Evsanix.DataCapture.Core.Area.RectangularLocationSelection",
					"com/evsanix/datacapture/core/area/RectangularLocationSelection$Companion:Evsanix.DataCapture.Core.Area.RectangularLocationSelection/Companion",
				};
			}
			// Example: a class name ending in RectangularLocationSelection$Companion matches the
			// third entry, and the text RectangularLocationSelection/Companion, with its
			// namespace, goes to Type.GetType exactly as written.
			return Lookup (package_com_evsanix_datacapture_core_area_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_capture_mappings == null) {
				// The two $DefaultImpls entries map to flat managed names such as
				// DataCaptureContextListenerDefaultImpls. The $ is dropped instead of being turned
				// into a nested type, unlike the $Companion entries, which keep a slash.
				package_com_evsanix_datacapture_core_capture_mappings = new string[]{
					"com/evsanix/datacapture/core/capture/DataCaptureContext:Evsanix.DataCapture.Core.Capture.DataCaptureContext",
					"com/evsanix/datacapture/core/capture/DataCaptureContext$Companion:Evsanix.DataCapture.Core.Capture.DataCaptureContext/Companion",
					"com/evsanix/datacapture/core/capture/DataCaptureContextBuilder:Evsanix.DataCapture.Core.Capture.DataCaptureContextBuilder",
					"com/evsanix/datacapture/core/capture/DataCaptureContextFrameListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.DataCaptureContextFrameListenerDefaultImpls",
					"com/evsanix/datacapture/core/capture/DataCaptureContextListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.DataCaptureContextListenerDefaultImpls",
					"com/evsanix/datacapture/core/capture/DataCaptureVersion:Evsanix.DataCapture.Core.Capture.DataCaptureVersion",
				};
			}
			// A core/capture class with no entry gets null. This includes
			// DataCaptureContextListener itself, which has only its $DefaultImpls entry here.
			return Lookup (package_com_evsanix_datacapture_core_capture_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_common_buffer_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_buffer_mappings == null) {
				// The only entry is EncodingRange. Its Serializer and UtilsKt classes sit in the
				// geometry table, so each name is found only through the converter for its own
				// Java package.
				package_com_evsanix_datacapture_core_common_buffer_mappings = new string[]{
					"com/evsanix/datacapture/core/common/buffer/EncodingRange:Evsanix.DataCapture.Core.Common.Buffer.EncodingRange",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_common_buffer_mappings, klass);
		}

		/// <summary>
		/// This table covers only classes directly in com/evsanix/datacapture/core/common. Classes
		/// in common/buffer, common/feedback, common/geometry and common/graphic are registered
		/// under their own package names with their own converters.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_core_common_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_mappings == null) {
				// Two groups of three: a type, its Serializer and its UtilsKt, first for
				// ContextStatus and then for Direction.
				package_com_evsanix_datacapture_core_common_mappings = new string[]{
					"com/evsanix/datacapture/core/common/ContextStatus:Evsanix.DataCapture.Core.Common.ContextStatus",
					"com/evsanix/datacapture/core/common/ContextStatusSerializer:Evsanix.DataCapture.Core.Common.ContextStatusSerializer",
					"com/evsanix/datacapture/core/common/ContextStatusUtilsKt:Evsanix.DataCapture.Core.Common.ContextStatusUtilsKt",
					"com/evsanix/datacapture/core/common/Direction:Evsanix.DataCapture.Core.Common.Direction",
					"com/evsanix/datacapture/core/common/DirectionSerializer:Evsanix.DataCapture.Core.Common.DirectionSerializer",
					"com/evsanix/datacapture/core/common/DirectionUtilsKt:Evsanix.DataCapture.Core.Common.DirectionUtilsKt",
				};
			}
			// Any core/common name not listed, including names from the sub-packages, returns null
			// here.
			return Lookup (package_com_evsanix_datacapture_core_common_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_common_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_feedback_mappings == null) {
				// Feedback, Sound and Vibration each appear with their $Companion. Each companion
				// maps to a managed nested type named Companion under its outer type.
				package_com_evsanix_datacapture_core_common_feedback_mappings = new string[]{
					"com/evsanix/datacapture/core/common/feedback/Feedback:Evsanix.DataCapture.Core.Common.Feedback.Feedback",
					"com/evsanix/datacapture/core/common/feedback/Feedback$Companion:Evsanix.DataCapture.Core.Common.Feedback.Feedback/Companion",
					"com/evsanix/datacapture/core/common/feedback/Sound:Evsanix.DataCapture.Core.Common.Feedback.Sound",
					"com/evsanix/datacapture/core/common/feedback/Sound$Companion:Evsanix.DataCapture.Core.Common.Feedback.Sound/Companion",
					"com/evsanix/datacapture/core/common/feedback/Vibration:Evsanix.DataCapture.Core.Common.Feedback.Vibration",
					"com/evsanix/datacapture/core/common/feedback/Vibration$Companion:Evsanix.DataCapture.Core.Common.Feedback.Vibration/Companion",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_common_feedback_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_common_geometry_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_geometry_mappings == null) {
				// With 32 entries this is the largest table. Here, as in every table in this
				// class, entries run in ordinal order of their Java names. "Size2" comes before
				// "SizeWithAspect" because '2' sorts before 'W', and "SizeWithUnit" before
				// "SizeWithUnitAndAspect" before "SizeWithUnitSerializer". Keep that order when
				// adding entries.
				package_com_evsanix_datacapture_core_common_geometry_mappings = new string[]{
					"com/evsanix/datacapture/core/common/geometry/Anchor:Evsanix.DataCapture.Core.Common.Geometry.Anchor",
					"com/evsanix/datacapture/core/common/geometry/AnchorSerializer:Evsanix.DataCapture.Core.Common.Geometry.AnchorSerializer",
					"com/evsanix/datacapture/core/common/geometry/AnchorUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.AnchorUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer:Evsanix.DataCapture.Core.Common.Geometry.EncodingRangeSerializer",
					"com/evsanix/datacapture/core/common/geometry/EncodingRangeUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.EncodingRangeUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/FloatWithUnit:Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit",
					"com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnitSerializer",
					"com/evsanix/datacapture/core/common/geometry/FloatWithUnitUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnitUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/MarginsWithUnit:Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit",
					"com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnitSerializer",
					"com/evsanix/datacapture/core/common/geometry/MarginsWithUnitUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnitUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/MeasureUnit:Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit",
					"com/evsanix/datacapture/core/common/geometry/Point:Evsanix.DataCapture.Core.Common.Geometry.Point",
					"com/evsanix/datacapture/core/common/geometry/PointWithUnit:Evsanix.DataCapture.Core.Common.Geometry.PointWithUnit",
					"com/evsanix/datacapture/core/common/geometry/Quadrilateral:Evsanix.DataCapture.Core.Common.Geometry.Quadrilateral",
					"com/evsanix/datacapture/core/common/geometry/QuadrilateralSerializer:Evsanix.DataCapture.Core.Common.Geometry.QuadrilateralSerializer",
					"com/evsanix/datacapture/core/common/geometry/QuadrilateralUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.QuadrilateralUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/Rect:Evsanix.DataCapture.Core.Common.Geometry.Rect",
					"com/evsanix/datacapture/core/common/geometry/RectSerializer:Evsanix.DataCapture.Core.Common.Geometry.RectSerializer",
					"com/evsanix/datacapture/core/common/geometry/RectUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.RectUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/RectWithUnit:Evsanix.DataCapture.Core.Common.Geometry.RectWithUnit",
					"com/evsanix/datacapture/core/common/geometry/RectWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.RectWithUnitSerializer",
					"com/evsanix/datacapture/core/common/geometry/RectWithUnitUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.RectWithUnitUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/Size2:Evsanix.DataCapture.Core.Common.Geometry.Size2",
					"com/evsanix/datacapture/core/common/geometry/SizeWithAspect:Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspect",
					"com/evsanix/datacapture/core/common/geometry/SizeWithAspectSerializer:Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectSerializer",
					"com/evsanix/datacapture/core/common/geometry/SizeWithAspectUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.SizeWithAspectUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnit:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnit",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitAndAspect",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnitSerializer:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitSerializer",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnitUtilsKt:Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitUtilsKt",
					"com/evsanix/datacapture/core/common/geometry/SizingMode:Evsanix.DataCapture.Core.Common.Geometry.SizingMode",
				};
			}
			// The EncodingRange serializer and utility classes resolve through this table under
			// the geometry package path. EncodingRange itself has no entry here, so asking this
			// table for it gives null.
			return Lookup (package_com_evsanix_datacapture_core_common_geometry_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_common_graphic_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_graphic_mappings == null) {
				// Channel, ImageBuffer and ImagePlane are all top-level, with no companion or
				// serializer entries.
				package_com_evsanix_datacapture_core_common_graphic_mappings = new string[]{
					"com/evsanix/datacapture/core/common/graphic/Channel:Evsanix.DataCapture.Core.Common.Graphic.Channel",
					"com/evsanix/datacapture/core/common/graphic/ImageBuffer:Evsanix.DataCapture.Core.Common.Graphic.ImageBuffer",
					"com/evsanix/datacapture/core/common/graphic/ImagePlane:Evsanix.DataCapture.Core.Common.Graphic.ImagePlane",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_common_graphic_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_data_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_data_mappings == null) {
				// A single-entry table: any other class name in core/data returns null.
				package_com_evsanix_datacapture_core_data_mappings = new string[]{
					"com/evsanix/datacapture/core/data/Range:Evsanix.DataCapture.Core.Data.Range",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_data_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_json_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_json_mappings == null) {
				// Like the data table, this table has one entry, so JsonValue is the only
				// core/json class that resolves.
				package_com_evsanix_datacapture_core_json_mappings = new string[]{
					"com/evsanix/datacapture/core/json/JsonValue:Evsanix.DataCapture.Core.Json.JsonValue",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_json_mappings, klass);
		}

		/// <summary>
		/// These Java classes map into the Com.Evsanix.DataCapture.Core.Internal.License namespace,
		/// not Evsanix.DataCapture.Core.License. A change to that namespace must be repeated here,
		/// or the lookup returns null.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_core_license_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_license_mappings == null) {
				// Expiration has three nested cases, each mapped with a slash to a managed nested
				// type: for example, Expiration$Perpetual becomes Expiration/Perpetual.
				// LicenseInfo$WhenMappings is mapped the same way.
				package_com_evsanix_datacapture_core_license_mappings = new string[]{
					"com/evsanix/datacapture/core/license/Expiration:Com.Evsanix.DataCapture.Core.Internal.License.Expiration",
					"com/evsanix/datacapture/core/license/Expiration$Available:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/Available",
					"com/evsanix/datacapture/core/license/Expiration$NotAvailable:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/NotAvailable",
					"com/evsanix/datacapture/core/license/Expiration$Perpetual:Com.Evsanix.DataCapture.Core.Internal.License.Expiration/Perpetual",
					"com/evsanix/datacapture/core/license/LicenseInfo:Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo",
					"com/evsanix/datacapture/core/license/LicenseInfo$WhenMappings:Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo/WhenMappings",
				};
			}
			// Type.GetType matches the namespace exactly, so a Java class listed here resolves
			// only if the managed type really lives in that namespace.
			return Lookup (package_com_evsanix_datacapture_core_license_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_source_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_source_mappings == null) {
				// Here BitmapFrameSource and its $Companion resolve to ImageFrameSource and
				// ImageFrameSource/Companion. Searching managed code for BitmapFrameSource
				// therefore finds nothing, and renaming ImageFrameSource means editing both
				// entries. Camera$Companion$WhenMappings is nested two levels deep, which is
				// written as Camera/Companion/WhenMappings.
				package_com_evsanix_datacapture_core_source_mappings = new string[]{
					"com/evsanix/datacapture/core/source/BitmapFrameSource:Evsanix.DataCapture.Core.Source.ImageFrameSource",
					"com/evsanix/datacapture/core/source/BitmapFrameSource$Companion:Evsanix.DataCapture.Core.Source.ImageFrameSource/Companion",
					"com/evsanix/datacapture/core/source/Camera:Evsanix.DataCapture.Core.Source.Camera",
					"com/evsanix/datacapture/core/source/Camera$Companion:Evsanix.DataCapture.Core.Source.Camera/Companion",
					"com/evsanix/datacapture/core/source/Camera$Companion$WhenMappings:Evsanix.DataCapture.Core.Source.Camera/Companion/WhenMappings",
					"com/evsanix/datacapture/core/source/CameraPosition:Evsanix.DataCapture.Core.Source.CameraPosition",
					"com/evsanix/datacapture/core/source/CameraPositionSerializer:Evsanix.DataCapture.Core.Source.CameraPositionSerializer",
					"com/evsanix/datacapture/core/source/CameraPositionUtilsKt:Evsanix.DataCapture.Core.Source.CameraPositionUtilsKt",
					"com/evsanix/datacapture/core/source/CameraSettings:Evsanix.DataCapture.Core.Source.CameraSettings",
					"com/evsanix/datacapture/core/source/FocusGestureStrategy:Evsanix.DataCapture.Core.Source.FocusGestureStrategy",
					"com/evsanix/datacapture/core/source/FrameSource$DefaultImpls:Evsanix.DataCapture.Core.Source.FrameSourceDefaultImpls",
					"com/evsanix/datacapture/core/source/FrameSourceListener$DefaultImpls:Evsanix.DataCapture.Core.Source.FrameSourceListenerDefaultImpls",
					"com/evsanix/datacapture/core/source/FrameSourceState:Evsanix.DataCapture.Core.Source.FrameSourceState",
					"com/evsanix/datacapture/core/source/FrameSourceStateSerializer:Evsanix.DataCapture.Core.Source.FrameSourceStateSerializer",
					"com/evsanix/datacapture/core/source/FrameSourceStateUtilsKt:Evsanix.DataCapture.Core.Source.FrameSourceStateUtilsKt",
					"com/evsanix/datacapture/core/source/TorchState:Evsanix.DataCapture.Core.Source.TorchState",
					"com/evsanix/datacapture/core/source/TorchStateSerializer:Evsanix.DataCapture.Core.Source.TorchStateSerializer",
					"com/evsanix/datacapture/core/source/TorchStateUtilsKt:Evsanix.DataCapture.Core.Source.TorchStateUtilsKt",
					"com/evsanix/datacapture/core/source/VideoResolution:Evsanix.DataCapture.Core.Source.VideoResolution",
					"com/evsanix/datacapture/core/source/VideoResolutionSerializer:Evsanix.DataCapture.Core.Source.VideoResolutionSerializer",
					"com/evsanix/datacapture/core/source/VideoResolutionUtilsKt:Evsanix.DataCapture.Core.Source.VideoResolutionUtilsKt",
				};
			}
			// FrameSource and FrameSourceListener themselves have no entries, so they return null
			// from this table.
			return Lookup (package_com_evsanix_datacapture_core_source_mappings, klass);
		}

		/// <summary>
		/// The namespace here is Com.Evsanix.Datacapture.Core.Internal.Sdk.Time, with a lowercase
		/// "c" in "Datacapture". Type.GetType matches case by default, so the spelling must match
		/// the declared namespace exactly.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_core_time_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_time_mappings == null) {
				// Both entries use that one namespace. TimeInterval$Companion becomes the nested
				// TimeInterval/Companion.
				package_com_evsanix_datacapture_core_time_mappings = new string[]{
					"com/evsanix/datacapture/core/time/TimeInterval:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.TimeInterval",
					"com/evsanix/datacapture/core/time/TimeInterval$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.TimeInterval/Companion",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_time_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_ui_animation_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_animation_mappings == null) {
				// DynamicAnimation$ViewProperty is the only nested type in this table; the other
				// five entries are top-level classes.
				package_com_evsanix_datacapture_core_ui_animation_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/animation/DynamicAnimation:Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation",
					"com/evsanix/datacapture/core/ui/animation/DynamicAnimation$ViewProperty:Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation/ViewProperty",
					"com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat:Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat",
					"com/evsanix/datacapture/core/ui/animation/FloatValueHolder:Evsanix.DataCapture.Core.UI.Animation.FloatValueHolder",
					"com/evsanix/datacapture/core/ui/animation/SpringAnimation:Evsanix.DataCapture.Core.UI.Animation.SpringAnimation",
					"com/evsanix/datacapture/core/ui/animation/SpringForce:Evsanix.DataCapture.Core.UI.Animation.SpringForce",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_animation_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_ui_control_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_control_mappings == null) {
				// Holds only TorchSwitchControl; any other core/ui/control class returns null.
				package_com_evsanix_datacapture_core_ui_control_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/control/TorchSwitchControl:Evsanix.DataCapture.Core.UI.Control.TorchSwitchControl",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_control_mappings, klass);
		}

		/// <summary>
		/// Covers only classes directly in core/ui. The animation, control, gesture, style and
		/// viewfinder sub-packages each have their own converter, even though RegisterPackages
		/// lists core/ui between control and gesture.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_core_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_mappings == null) {
				// DataCaptureView and its $Companion are the only entries. The companion maps to
				// DataCaptureView/Companion.
				package_com_evsanix_datacapture_core_ui_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/DataCaptureView:Evsanix.DataCapture.Core.UI.DataCaptureView",
					"com/evsanix/datacapture/core/ui/DataCaptureView$Companion:Evsanix.DataCapture.Core.UI.DataCaptureView/Companion",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_ui_gesture_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_gesture_mappings == null) {
				// SwipeToZoom and TapToFocus are both top-level, so their managed names contain no
				// slash.
				package_com_evsanix_datacapture_core_ui_gesture_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/gesture/SwipeToZoom:Evsanix.DataCapture.Core.UI.Gesture.SwipeToZoom",
					"com/evsanix/datacapture/core/ui/gesture/TapToFocus:Evsanix.DataCapture.Core.UI.Gesture.TapToFocus",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_gesture_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_ui_style_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_style_mappings == null) {
				// Brush and its companion. As elsewhere, the $ in the Java name becomes a slash in
				// the managed name.
				package_com_evsanix_datacapture_core_ui_style_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/style/Brush:Evsanix.DataCapture.Core.UI.Style.Brush",
					"com/evsanix/datacapture/core/ui/style/Brush$Companion:Evsanix.DataCapture.Core.UI.Style.Brush/Companion",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_style_mappings, klass);
		}

		static System.Type lookup_com_evsanix_datacapture_core_ui_viewfinder_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_viewfinder_mappings == null) {
				// Four top-level viewfinder classes in ordinal order; CombinedViewfinder sorts
				// first.
				package_com_evsanix_datacapture_core_ui_viewfinder_mappings = new string[]{
					"com/evsanix/datacapture/core/ui/viewfinder/CombinedViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.CombinedViewfinder",
					"com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.LaserlineViewfinder",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinder",
					"com/evsanix/datacapture/core/ui/viewfinder/SpotlightViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.SpotlightViewfinder",
				};
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_viewfinder_mappings, klass);
		}

		/// <summary>
		/// The Java package is tools/internal/sdk, while the managed namespace is
		/// Com.Evsanix.Datacapture.Tools.Internal.Sdk. The casing of each half must match what is
		/// declared on its own side.
		/// </summary>
		static System.Type lookup_com_evsanix_datacapture_tools_internal_sdk_package (string klass)
		{
			if (package_com_evsanix_datacapture_tools_internal_sdk_mappings == null) {
				// ProxyCache$DefaultImpls is flattened to ProxyCacheDefaultImpls, the same pattern
				// as the $DefaultImpls entries in the capture and source tables.
				package_com_evsanix_datacapture_tools_internal_sdk_mappings = new string[]{
					"com/evsanix/datacapture/tools/internal/sdk/ProxyCache$DefaultImpls:Com.Evsanix.Datacapture.Tools.Internal.Sdk.ProxyCacheDefaultImpls",
				};
			}
			// For any other class in this package, including ProxyCache itself, Lookup returns
			// null.
			return Lookup (package_com_evsanix_datacapture_tools_internal_sdk_mappings, klass);
		}
	}
}
