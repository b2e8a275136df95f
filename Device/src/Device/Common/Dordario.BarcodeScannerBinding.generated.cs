/*
 * Makes a Java device-information class usable from C#. It offers a long list of integer and
 * string constants, grouped by name prefix, and a nested Java enum whose constants and methods are
 * reached through JNI. The constants are C# const values, so reading them never calls into Java,
 * and their values are compiled into every assembly that uses them. Values repeat across groups
 * and within them: Deprecated, NotSupported and Unknown are all -1, and NandMicron equals
 * NandMt29f4g16. A number therefore only has meaning together with the group it came from.
 * Everything else goes through one static member table per class, which finds the Java class by
 * its JNI name and caches field and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']"
	[global::Android.Runtime.Register ("device/common/DevInfoIndex", DoNotGenerateAcw=true)]
	public class DevInfoIndex : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='BLUETOOTH_CSRBLUECORE4ROM']"
		[global::Android.Runtime.Register ("BLUETOOTH_CSRBLUECORE4ROM")]
		public const int BluetoothCsrbluecore4rom = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='BLUETOOTH_QC_WCN3660B']"
		[global::Android.Runtime.Register ("BLUETOOTH_QC_WCN3660B")]
		public const int BluetoothQcWcn3660b = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='BLUETOOTH_QC_WCN3680B']"
		[global::Android.Runtime.Register ("BLUETOOTH_QC_WCN3680B")]
		public const int BluetoothQcWcn3680b = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='BLUETOOTH_TI_1273L']"
		[global::Android.Runtime.Register ("BLUETOOTH_TI_1273L")]
		public const int BluetoothTi1273l = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_AR0833']"
		[global::Android.Runtime.Register ("CAMERA_AR0833")]
		public const int CameraAr0833 = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_GC2355']"
		[global::Android.Runtime.Register ("CAMERA_GC2355")]
		public const int CameraGc2355 = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_GC2375']"
		[global::Android.Runtime.Register ("CAMERA_GC2375")]
		public const int CameraGc2375 = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_GC5025']"
		[global::Android.Runtime.Register ("CAMERA_GC5025")]
		public const int CameraGc5025 = 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_HI1332']"
		[global::Android.Runtime.Register ("CAMERA_HI1332")]
		public const int CameraHi1332 = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_HI556']"
		[global::Android.Runtime.Register ("CAMERA_HI556")]
		public const int CameraHi556 = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_HI843B']"
		[global::Android.Runtime.Register ("CAMERA_HI843B")]
		public const int CameraHi843b = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_HI846']"
		[global::Android.Runtime.Register ("CAMERA_HI846")]
		public const int CameraHi846 = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_MT9E013']"
		[global::Android.Runtime.Register ("CAMERA_MT9E013")]
		public const int CameraMt9e013 = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_MT9T111']"
		[global::Android.Runtime.Register ("CAMERA_MT9T111")]
		public const int CameraMt9t111 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_OV3640']"
		[global::Android.Runtime.Register ("CAMERA_OV3640")]
		public const int CameraOv3640 = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_S5K3L8']"
		[global::Android.Runtime.Register ("CAMERA_S5K3L8")]
		public const int CameraS5k3l8 = 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_S5K4ECGX']"
		[global::Android.Runtime.Register ("CAMERA_S5K4ECGX")]
		public const int CameraS5k4ecgx = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CAMERA_S5KH5YA']"
		[global::Android.Runtime.Register ("CAMERA_S5KH5YA")]
		public const int CameraS5kh5ya = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CHD8_MAJOR']"
		[global::Android.Runtime.Register ("CHD8_MAJOR")]
		public const int Chd8Major = 82;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='CR4900_MAJOR']"
		[global::Android.Runtime.Register ("CR4900_MAJOR")]
		public const int Cr4900Major = 89;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEPRECATED']"
		[global::Android.Runtime.Register ("DEPRECATED")]
		public const int Deprecated = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_ACCELEROMETER']"
		[global::Android.Runtime.Register ("DEVICE_ACCELEROMETER")]
		public const int DeviceAccelerometer = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_AMBIENT_LIGHT']"
		[global::Android.Runtime.Register ("DEVICE_AMBIENT_LIGHT")]
		public const int DeviceAmbientLight = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_AMBIENT_TEMPERATURE']"
		[global::Android.Runtime.Register ("DEVICE_AMBIENT_TEMPERATURE")]
		public const int DeviceAmbientTemperature = 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_BLUETOOTH']"
		[global::Android.Runtime.Register ("DEVICE_BLUETOOTH")]
		public const int DeviceBluetooth = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_CAMERA']"
		[global::Android.Runtime.Register ("DEVICE_CAMERA")]
		public const int DeviceCamera = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_CAMERA_SECOND']"
		[global::Android.Runtime.Register ("DEVICE_CAMERA_SECOND")]
		public const int DeviceCameraSecond = 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_COUNT']"
		[global::Android.Runtime.Register ("DEVICE_COUNT")]
		public const int DeviceCount = 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_CPU_TEMPERATURE']"
		[global::Android.Runtime.Register ("DEVICE_CPU_TEMPERATURE")]
		public const int DeviceCpuTemperature = 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_DISPLAY']"
		[global::Android.Runtime.Register ("DEVICE_DISPLAY")]
		public const int DeviceDisplay = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_FLASH_LED']"
		[global::Android.Runtime.Register ("DEVICE_FLASH_LED")]
		public const int DeviceFlashLed = 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_GPS']"
		[global::Android.Runtime.Register ("DEVICE_GPS")]
		public const int DeviceGps = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_GYROSCOPE']"
		[global::Android.Runtime.Register ("DEVICE_GYROSCOPE")]
		public const int DeviceGyroscope = 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_KEYBOARD']"
		[global::Android.Runtime.Register ("DEVICE_KEYBOARD")]
		public const int DeviceKeyboard = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_MAGNETIC_FIELD']"
		[global::Android.Runtime.Register ("DEVICE_MAGNETIC_FIELD")]
		public const int DeviceMagneticField = 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_MAX_COUNT']"
		[global::Android.Runtime.Register ("DEVICE_MAX_COUNT")]
		public const int DeviceMaxCount = 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_MSR']"
		[global::Android.Runtime.Register ("DEVICE_MSR")]
		public const int DeviceMsr = 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_NAND']"
		[global::Android.Runtime.Register ("DEVICE_NAND")]
		public const int DeviceNand = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_PRESSURE']"
		[global::Android.Runtime.Register ("DEVICE_PRESSURE")]
		public const int DevicePressure = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_PROXIMITY']"
		[global::Android.Runtime.Register ("DEVICE_PROXIMITY")]
		public const int DeviceProximity = 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_RFID']"
		[global::Android.Runtime.Register ("DEVICE_RFID")]
		public const int DeviceRfid = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_SCANNER']"
		[global::Android.Runtime.Register ("DEVICE_SCANNER")]
		public const int DeviceScanner = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_TOUCH']"
		[global::Android.Runtime.Register ("DEVICE_TOUCH")]
		public const int DeviceTouch = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_WLAN']"
		[global::Android.Runtime.Register ("DEVICE_WLAN")]
		public const int DeviceWlan = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DEVICE_WWAN']"
		[global::Android.Runtime.Register ("DEVICE_WWAN")]
		public const int DeviceWwan = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISABLED']"
		[global::Android.Runtime.Register ("DISABLED")]
		public const int Disabled = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_FWVGA_TRULY']"
		[global::Android.Runtime.Register ("DISPLAY_FWVGA_TRULY")]
		public const int DisplayFwvgaTruly = 107;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_HD_TNHD5040']"
		[global::Android.Runtime.Register ("DISPLAY_HD_TNHD5040")]
		public const int DisplayHdTnhd5040 = 108;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_HX8369A']"
		[global::Android.Runtime.Register ("DISPLAY_HX8369A")]
		public const int DisplayHx8369a = 114;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_HX8369B']"
		[global::Android.Runtime.Register ("DISPLAY_HX8369B")]
		public const int DisplayHx8369b = 113;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_HX8379C']"
		[global::Android.Runtime.Register ("DISPLAY_HX8379C")]
		public const int DisplayHx8379c = 111;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_HX8394A01']"
		[global::Android.Runtime.Register ("DISPLAY_HX8394A01")]
		public const int DisplayHx8394a01 = 110;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_ILI9881D']"
		[global::Android.Runtime.Register ("DISPLAY_ILI9881D")]
		public const int DisplayIli9881d = 112;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_ST7701S']"
		[global::Android.Runtime.Register ("DISPLAY_ST7701S")]
		public const int DisplaySt7701s = 115;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_TYPE_BYD']"
		[global::Android.Runtime.Register ("DISPLAY_TYPE_BYD")]
		public const int DisplayTypeByd = 109;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_VGA_TRULY']"
		[global::Android.Runtime.Register ("DISPLAY_VGA_TRULY")]
		public const int DisplayVgaTruly = 103;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DISPLAY_WVGA_TRULY']"
		[global::Android.Runtime.Register ("DISPLAY_WVGA_TRULY")]
		public const int DisplayWvgaTruly = 105;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='DTX400_MAJOR']"
		[global::Android.Runtime.Register ("DTX400_MAJOR")]
		public const int Dtx400Major = 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='ENABLED']"
		[global::Android.Runtime.Register ("ENABLED")]
		public const int Enabled = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='FLASH_AP2061']"
		[global::Android.Runtime.Register ("FLASH_AP2061")]
		public const int FlashAp2061 = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='FLASH_LM3559']"
		[global::Android.Runtime.Register ("FLASH_LM3559")]
		public const int FlashLm3559 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_HC25']"
		[global::Android.Runtime.Register ("GPS_HC25")]
		public const int GpsHc25 = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_OEM615']"
		[global::Android.Runtime.Register ("GPS_OEM615")]
		public const int GpsOem615 = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_PH8']"
		[global::Android.Runtime.Register ("GPS_PH8")]
		public const int GpsPh8 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_QC_WCN3660B']"
		[global::Android.Runtime.Register ("GPS_QC_WCN3660B")]
		public const int GpsQcWcn3660b = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_QC_WCN3680B']"
		[global::Android.Runtime.Register ("GPS_QC_WCN3680B")]
		public const int GpsQcWcn3680b = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_UBLOX7']"
		[global::Android.Runtime.Register ("GPS_UBLOX7")]
		public const int GpsUblox7 = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='GPS_UBLOX7P']"
		[global::Android.Runtime.Register ("GPS_UBLOX7P")]
		public const int GpsUblox7p = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_ALPHANUMERIC']"
		[global::Android.Runtime.Register ("KEYBOARD_ALPHANUMERIC")]
		public const int KeyboardAlphanumeric = 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_ALPHANUMERIC_PM450']"
		[global::Android.Runtime.Register ("KEYBOARD_ALPHANUMERIC_PM450")]
		public const int KeyboardAlphanumericPm450 = 47;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_ALPHANUMERIC_PM550']"
		[global::Android.Runtime.Register ("KEYBOARD_ALPHANUMERIC_PM550")]
		public const int KeyboardAlphanumericPm550 = 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_D6100_28']"
		[global::Android.Runtime.Register ("KEYBOARD_D6100_28")]
		public const int KeyboardD610028 = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_D6500_28']"
		[global::Android.Runtime.Register ("KEYBOARD_D6500_28")]
		public const int KeyboardD650028 = 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_D6500_52']"
		[global::Android.Runtime.Register ("KEYBOARD_D6500_52")]
		public const int KeyboardD650052 = 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION")]
		public const int KeyboardNavigation = 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION_PM45']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION_PM45")]
		public const int KeyboardNavigationPm45 = 55;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION_PM70']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION_PM70")]
		public const int KeyboardNavigationPm70 = 52;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION_PM80']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION_PM80")]
		public const int KeyboardNavigationPm80 = 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION_PM85']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION_PM85")]
		public const int KeyboardNavigationPm85 = 58;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NAVIGATION_SEXTANT']"
		[global::Android.Runtime.Register ("KEYBOARD_NAVIGATION_SEXTANT")]
		public const int KeyboardNavigationSextant = 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC")]
		public const int KeyboardNumeric = 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_DTX400']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_DTX400")]
		public const int KeyboardNumericDtx400 = 57;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_MUTANT']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_MUTANT")]
		public const int KeyboardNumericMutant = 43;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_OCTANT']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_OCTANT")]
		public const int KeyboardNumericOctant = 45;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_PM40']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_PM40")]
		public const int KeyboardNumericPm40 = 39;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_PM450']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_PM450")]
		public const int KeyboardNumericPm450 = 46;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_PM550']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_PM550")]
		public const int KeyboardNumericPm550 = 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_PM60']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_PM60")]
		public const int KeyboardNumericPm60 = 41;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_PM66']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_PM66")]
		public const int KeyboardNumericPm66 = 53;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_NUMERIC_XM5']"
		[global::Android.Runtime.Register ("KEYBOARD_NUMERIC_XM5")]
		public const int KeyboardNumericXm5 = 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_PM251']"
		[global::Android.Runtime.Register ("KEYBOARD_PM251")]
		public const int KeyboardPm251 = 34;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_QWERTY']"
		[global::Android.Runtime.Register ("KEYBOARD_QWERTY")]
		public const int KeyboardQwerty = 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_QWERTY_MUTANT']"
		[global::Android.Runtime.Register ("KEYBOARD_QWERTY_MUTANT")]
		public const int KeyboardQwertyMutant = 44;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_QWERTY_PM40']"
		[global::Android.Runtime.Register ("KEYBOARD_QWERTY_PM40")]
		public const int KeyboardQwertyPm40 = 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_QWERTY_PM60']"
		[global::Android.Runtime.Register ("KEYBOARD_QWERTY_PM60")]
		public const int KeyboardQwertyPm60 = 42;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='KEYBOARD_QWERTY_XM5']"
		[global::Android.Runtime.Register ("KEYBOARD_QWERTY_XM5")]
		public const int KeyboardQwertyXm5 = 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='LCD_RESOLUTION_HD']"
		[global::Android.Runtime.Register ("LCD_RESOLUTION_HD")]
		public const int LcdResolutionHd = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='LCD_RESOLUTION_QVGA']"
		[global::Android.Runtime.Register ("LCD_RESOLUTION_QVGA")]
		public const int LcdResolutionQvga = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='LCD_RESOLUTION_VGA']"
		[global::Android.Runtime.Register ("LCD_RESOLUTION_VGA")]
		public const int LcdResolutionVga = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='LCD_RESOLUTION_WVGA']"
		[global::Android.Runtime.Register ("LCD_RESOLUTION_WVGA")]
		public const int LcdResolutionWvga = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='MSR_MMD1000']"
		[global::Android.Runtime.Register ("MSR_MMD1000")]
		public const int MsrMmd1000 = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='MSR_PM1100']"
		[global::Android.Runtime.Register ("MSR_PM1100")]
		public const int MsrPm1100 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='MUTANT_MAJOR']"
		[global::Android.Runtime.Register ("MUTANT_MAJOR")]
		public const int MutantMajor = 84;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_EMMC']"
		[global::Android.Runtime.Register ("NAND_EMMC")]
		public const int NandEmmc = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_K9F1G08']"
		[global::Android.Runtime.Register ("NAND_K9F1G08")]
		public const int NandK9f1g08 = 19257;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_K9F2G08']"
		[global::Android.Runtime.Register ("NAND_K9F2G08")]
		public const int NandK9f2g08 = 19265;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_KMFNX0012M_B214']"
		[global::Android.Runtime.Register ("NAND_KMFNX0012M_B214")]
		public const int NandKmfnx0012mB214 = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_KMQ72000SM_B316']"
		[global::Android.Runtime.Register ("NAND_KMQ72000SM_B316")]
		public const int NandKmq72000smB316 = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_KMQ7X000SA_B315']"
		[global::Android.Runtime.Register ("NAND_KMQ7X000SA_B315")]
		public const int NandKmq7x000saB315 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MICRON']"
		[global::Android.Runtime.Register ("NAND_MICRON")]
		public const int NandMicron = 19785;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MT29F4G16']"
		[global::Android.Runtime.Register ("NAND_MT29F4G16")]
		public const int NandMt29f4g16 = 19785;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MT29F8G16']"
		[global::Android.Runtime.Register ("NAND_MT29F8G16")]
		public const int NandMt29f8g16 = 19786;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MT29TZZZ5D6DKFRL_107_W9A6']"
		[global::Android.Runtime.Register ("NAND_MT29TZZZ5D6DKFRL_107_W9A6")]
		public const int NandMt29tzzz5d6dkfrl107W9a6 = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MT29TZZZ5D6EKFRL_107_W96R']"
		[global::Android.Runtime.Register ("NAND_MT29TZZZ5D6EKFRL_107_W96R")]
		public const int NandMt29tzzz5d6ekfrl107W96r = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_MT29TZZZ5D6YKFAH_125_W96N']"
		[global::Android.Runtime.Register ("NAND_MT29TZZZ5D6YKFAH_125_W96N")]
		public const int NandMt29tzzz5d6ykfah125W96n = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_NAND01GR3B2B']"
		[global::Android.Runtime.Register ("NAND_NAND01GR3B2B")]
		public const int NandNand01gr3b2b = 19987;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_NAND01GR4B2B']"
		[global::Android.Runtime.Register ("NAND_NAND01GR4B2B")]
		public const int NandNand01gr4b2b = 19988;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_NAND02GR3B2C']"
		[global::Android.Runtime.Register ("NAND_NAND02GR3B2C")]
		public const int NandNand02gr3b2c = 20003;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_NAND02GR4B2C']"
		[global::Android.Runtime.Register ("NAND_NAND02GR4B2C")]
		public const int NandNand02gr4b2c = 20004;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_NAND04GW3B2D']"
		[global::Android.Runtime.Register ("NAND_NAND04GW3B2D")]
		public const int NandNand04gw3b2d = 20035;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TC58NVG2S3EBAI5']"
		[global::Android.Runtime.Register ("NAND_TC58NVG2S3EBAI5")]
		public const int NandTc58nvg2s3ebai5 = 21555;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TC58NYG0S3EBAI4']"
		[global::Android.Runtime.Register ("NAND_TC58NYG0S3EBAI4")]
		public const int NandTc58nyg0s3ebai4 = 21523;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TC58NYG1S3EBAI5']"
		[global::Android.Runtime.Register ("NAND_TC58NYG1S3EBAI5")]
		public const int NandTc58nyg1s3ebai5 = 21539;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TC58NYG2S3EBAI5']"
		[global::Android.Runtime.Register ("NAND_TC58NYG2S3EBAI5")]
		public const int NandTc58nyg2s3ebai5 = 21571;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TOSHIBA2GX16']"
		[global::Android.Runtime.Register ("NAND_TOSHIBA2GX16")]
		public const int NandToshiba2gx16 = 21540;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_H9TQ17ABJTACUR_KUM']"
		[global::Android.Runtime.Register ("NAND_TYPE_H9TQ17ABJTACUR_KUM")]
		public const int NandTypeH9tq17abjtacurKum = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_H9TQ17ABJTBCUR_KUM']"
		[global::Android.Runtime.Register ("NAND_TYPE_H9TQ17ABJTBCUR_KUM")]
		public const int NandTypeH9tq17abjtbcurKum = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_H9TQ17ABJTCCUR_KUM']"
		[global::Android.Runtime.Register ("NAND_TYPE_H9TQ17ABJTCCUR_KUM")]
		public const int NandTypeH9tq17abjtccurKum = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_H9TQ26ADFTBCUR_KUM']"
		[global::Android.Runtime.Register ("NAND_TYPE_H9TQ26ADFTBCUR_KUM")]
		public const int NandTypeH9tq26adftbcurKum = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_KMGX6001BM_B514']"
		[global::Android.Runtime.Register ("NAND_TYPE_KMGX6001BM_B514")]
		public const int NandTypeKmgx6001bmB514 = 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_KMQ820013M_B419']"
		[global::Android.Runtime.Register ("NAND_TYPE_KMQ820013M_B419")]
		public const int NandTypeKmq820013mB419 = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_KMQE60013M_B318']"
		[global::Android.Runtime.Register ("NAND_TYPE_KMQE60013M_B318")]
		public const int NandTypeKmqe60013mB318 = 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NAND_TYPE_KMRX60014M_B614']"
		[global::Android.Runtime.Register ("NAND_TYPE_KMRX60014M_B614")]
		public const int NandTypeKmrx60014mB614 = 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NONE']"
		[global::Android.Runtime.Register ("NONE")]
		public const int None = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='NOT_SUPPORTED']"
		[global::Android.Runtime.Register ("NOT_SUPPORTED")]
		public const int NotSupported = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='OCTANT_MAJOR']"
		[global::Android.Runtime.Register ("OCTANT_MAJOR")]
		public const int OctantMajor = 88;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='OFF']"
		[global::Android.Runtime.Register ("OFF")]
		public const int Off = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='ON']"
		[global::Android.Runtime.Register ("ON")]
		public const int On = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_HC25']"
		[global::Android.Runtime.Register ("PHONE_HC25")]
		public const int PhoneHc25 = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_PH8']"
		[global::Android.Runtime.Register ("PHONE_PH8")]
		public const int PhonePh8 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_QUALCOMM']"
		[global::Android.Runtime.Register ("PHONE_QUALCOMM")]
		public const int PhoneQualcomm = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_SIEMENS']"
		[global::Android.Runtime.Register ("PHONE_SIEMENS")]
		public const int PhoneSiemens = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_WAVECOM']"
		[global::Android.Runtime.Register ("PHONE_WAVECOM")]
		public const int PhoneWavecom = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_WTR3925']"
		[global::Android.Runtime.Register ("PHONE_WTR3925")]
		public const int PhoneWtr3925 = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PHONE_WTR4905']"
		[global::Android.Runtime.Register ("PHONE_WTR4905")]
		public const int PhoneWtr4905 = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM45_MAJOR']"
		[global::Android.Runtime.Register ("PM45_MAJOR")]
		public const int Pm45Major = 45;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM550R_MAJOR']"
		[global::Android.Runtime.Register ("PM550R_MAJOR")]
		public const int Pm550rMajor = 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM550_MAJOR']"
		[global::Android.Runtime.Register ("PM550_MAJOR")]
		public const int Pm550Major = 55;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM66_MAJOR']"
		[global::Android.Runtime.Register ("PM66_MAJOR")]
		public const int Pm66Major = 76;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM70_MAJOR']"
		[global::Android.Runtime.Register ("PM70_MAJOR")]
		public const int Pm70Major = 70;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM80P_MAJOR']"
		[global::Android.Runtime.Register ("PM80P_MAJOR")]
		public const int Pm80pMajor = 81;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM80_MAJOR']"
		[global::Android.Runtime.Register ("PM80_MAJOR")]
		public const int Pm80Major = 80;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='PM85_MAJOR']"
		[global::Android.Runtime.Register ("PM85_MAJOR")]
		public const int Pm85Major = 90;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_ARCONTIA_ARC1300']"
		[global::Android.Runtime.Register ("RFID_ARCONTIA_ARC1300")]
		public const int RfidArcontiaArc1300 = 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_MINERVA']"
		[global::Android.Runtime.Register ("RFID_MINERVA")]
		public const int RfidMinerva = 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_MIPS_MTR_R900']"
		[global::Android.Runtime.Register ("RFID_MIPS_MTR_R900")]
		public const int RfidMipsMtrR900 = 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_NQ210']"
		[global::Android.Runtime.Register ("RFID_NFC_NQ210")]
		public const int RfidNfcNq210 = 55;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_NQ220']"
		[global::Android.Runtime.Register ("RFID_NFC_NQ220")]
		public const int RfidNfcNq220 = 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_NQ310']"
		[global::Android.Runtime.Register ("RFID_NFC_NQ310")]
		public const int RfidNfcNq310 = 57;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_NQ330']"
		[global::Android.Runtime.Register ("RFID_NFC_NQ330")]
		public const int RfidNfcNq330 = 58;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_PM663']"
		[global::Android.Runtime.Register ("RFID_NFC_PM663")]
		public const int RfidNfcPm663 = 52;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_PN547']"
		[global::Android.Runtime.Register ("RFID_NFC_PN547")]
		public const int RfidNfcPn547 = 53;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_PN5482D2EV']"
		[global::Android.Runtime.Register ("RFID_NFC_PN5482D2EV")]
		public const int RfidNfcPn5482d2ev = 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='RFID_NFC_PN553']"
		[global::Android.Runtime.Register ("RFID_NFC_PN553")]
		public const int RfidNfcPn553 = 59;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_CLASS_IMAGER']"
		[global::Android.Runtime.Register ("SCANNER_CLASS_IMAGER")]
		public const int ScannerClassImager = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_CLASS_LASER']"
		[global::Android.Runtime.Register ("SCANNER_CLASS_LASER")]
		public const int ScannerClassLaser = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_CR8000']"
		[global::Android.Runtime.Register ("SCANNER_CR8000")]
		public const int ScannerCr8000 = 26;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_EX25']"
		[global::Android.Runtime.Register ("SCANNER_EX25")]
		public const int ScannerEx25 = 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_HI704A']"
		[global::Android.Runtime.Register ("SCANNER_HI704A")]
		public const int ScannerHi704a = 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IS4813']"
		[global::Android.Runtime.Register ("SCANNER_IS4813")]
		public const int ScannerIs4813 = 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IT4000']"
		[global::Android.Runtime.Register ("SCANNER_IT4000")]
		public const int ScannerIt4000 = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IT4100']"
		[global::Android.Runtime.Register ("SCANNER_IT4100")]
		public const int ScannerIt4100 = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IT4300']"
		[global::Android.Runtime.Register ("SCANNER_IT4300")]
		public const int ScannerIt4300 = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IT5100']"
		[global::Android.Runtime.Register ("SCANNER_IT5100")]
		public const int ScannerIt5100 = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_IT5300']"
		[global::Android.Runtime.Register ("SCANNER_IT5300")]
		public const int ScannerIt5300 = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_MDL1500']"
		[global::Android.Runtime.Register ("SCANNER_MDL1500")]
		public const int ScannerMdl1500 = 28;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_N4313']"
		[global::Android.Runtime.Register ("SCANNER_N4313")]
		public const int ScannerN4313 = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_N5600']"
		[global::Android.Runtime.Register ("SCANNER_N5600")]
		public const int ScannerN5600 = 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_N5603']"
		[global::Android.Runtime.Register ("SCANNER_N5603")]
		public const int ScannerN5603 = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_N6603']"
		[global::Android.Runtime.Register ("SCANNER_N6603")]
		public const int ScannerN6603 = 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_N6703']"
		[global::Android.Runtime.Register ("SCANNER_N6703")]
		public const int ScannerN6703 = 29;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE4500']"
		[global::Android.Runtime.Register ("SCANNER_SE4500")]
		public const int ScannerSe4500 = 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE4710']"
		[global::Android.Runtime.Register ("SCANNER_SE4710")]
		public const int ScannerSe4710 = 24;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE4750']"
		[global::Android.Runtime.Register ("SCANNER_SE4750")]
		public const int ScannerSe4750 = 27;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE655']"
		[global::Android.Runtime.Register ("SCANNER_SE655")]
		public const int ScannerSe655 = 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE955']"
		[global::Android.Runtime.Register ("SCANNER_SE955")]
		public const int ScannerSe955 = 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_SE965']"
		[global::Android.Runtime.Register ("SCANNER_SE965")]
		public const int ScannerSe965 = 23;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SCANNER_UE966']"
		[global::Android.Runtime.Register ("SCANNER_UE966")]
		public const int ScannerUe966 = 25;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_AK09918']"
		[global::Android.Runtime.Register ("SENSOR_AK09918")]
		public const int SensorAk09918 = 13;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_AK8963C']"
		[global::Android.Runtime.Register ("SENSOR_AK8963C")]
		public const int SensorAk8963c = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_APDS9900']"
		[global::Android.Runtime.Register ("SENSOR_APDS9900")]
		public const int SensorApds9900 = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_APDS9930']"
		[global::Android.Runtime.Register ("SENSOR_APDS9930")]
		public const int SensorApds9930 = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMA223']"
		[global::Android.Runtime.Register ("SENSOR_BMA223")]
		public const int SensorBma223 = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMA250']"
		[global::Android.Runtime.Register ("SENSOR_BMA250")]
		public const int SensorBma250 = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMA253']"
		[global::Android.Runtime.Register ("SENSOR_BMA253")]
		public const int SensorBma253 = 14;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMI055']"
		[global::Android.Runtime.Register ("SENSOR_BMI055")]
		public const int SensorBmi055 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMI160']"
		[global::Android.Runtime.Register ("SENSOR_BMI160")]
		public const int SensorBmi160 = 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_BMP180']"
		[global::Android.Runtime.Register ("SENSOR_BMP180")]
		public const int SensorBmp180 = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_LSM6DS3']"
		[global::Android.Runtime.Register ("SENSOR_LSM6DS3")]
		public const int SensorLsm6ds3 = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_MC3413']"
		[global::Android.Runtime.Register ("SENSOR_MC3413")]
		public const int SensorMc3413 = 15;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_ST480']"
		[global::Android.Runtime.Register ("SENSOR_ST480")]
		public const int SensorSt480 = 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_STK3311']"
		[global::Android.Runtime.Register ("SENSOR_STK3311")]
		public const int SensorStk3311 = 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='SENSOR_TMP102']"
		[global::Android.Runtime.Register ("SENSOR_TMP102")]
		public const int SensorTmp102 = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='STRING_DEPRECATED']"
		[global::Android.Runtime.Register ("STRING_DEPRECATED")]
		public const string StringDeprecated = "Deprecated";

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='STRING_NOT_SUPPORTED']"
		[global::Android.Runtime.Register ("STRING_NOT_SUPPORTED")]
		public const string StringNotSupported = "Not Supported";

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='STRING_UNIMPLEMENTED']"
		[global::Android.Runtime.Register ("STRING_UNIMPLEMENTED")]
		public const string StringUnimplemented = "Unimplemented";

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='STRING_UNKNOWN']"
		[global::Android.Runtime.Register ("STRING_UNKNOWN")]
		public const string StringUnknown = "Unknown";

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_FT8716U']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_FT8716U")]
		public const int TouchCapacitiveFt8716u = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_ILITEK']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_ILITEK")]
		public const int TouchCapacitiveIlitek = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_S3202']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_S3202")]
		public const int TouchCapacitiveS3202 = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_S3508']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_S3508")]
		public const int TouchCapacitiveS3508 = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_S3528']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_S3528")]
		public const int TouchCapacitiveS3528 = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_CAPACITIVE_S3708']"
		[global::Android.Runtime.Register ("TOUCH_CAPACITIVE_S3708")]
		public const int TouchCapacitiveS3708 = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_REGISTIVE']"
		[global::Android.Runtime.Register ("TOUCH_REGISTIVE")]
		public const int TouchRegistive = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='TOUCH_RESISTIVE_BU21029']"
		[global::Android.Runtime.Register ("TOUCH_RESISTIVE_BU21029")]
		public const int TouchResistiveBu21029 = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='UNKNOWN']"
		[global::Android.Runtime.Register ("UNKNOWN")]
		public const int Unknown = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='WIFI_QC_WCN3660B']"
		[global::Android.Runtime.Register ("WIFI_QC_WCN3660B")]
		public const int WifiQcWcn3660b = 21;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='WIFI_QC_WCN3680B']"
		[global::Android.Runtime.Register ("WIFI_QC_WCN3680B")]
		public const int WifiQcWcn3680b = 22;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='WIFI_SUMMIT']"
		[global::Android.Runtime.Register ("WIFI_SUMMIT")]
		public const int WifiSummit = 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='WIFI_TI_1273L']"
		[global::Android.Runtime.Register ("WIFI_TI_1273L")]
		public const int WifiTi1273l = 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='WIFI_USI_SD8686_SDIO']"
		[global::Android.Runtime.Register ("WIFI_USI_SD8686_SDIO")]
		public const int WifiUsiSd8686Sdio = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='XG200_MAJOR']"
		[global::Android.Runtime.Register ("XG200_MAJOR")]
		public const int Xg200Major = 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='XM5_MAJOR']"
		[global::Android.Runtime.Register ("XM5_MAJOR")]
		public const int Xm5Major = 86;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='XT2P_MAJOR']"
		[global::Android.Runtime.Register ("XT2P_MAJOR")]
		public const int Xt2pMajor = 71;

		// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/field[@name='XT2_MAJOR']"
		[global::Android.Runtime.Register ("XT2_MAJOR")]
		public const int Xt2Major = 87;

		/// <summary>
		/// _members is the one link between this wrapper and the Java class at the JNI path
		/// "device/common/DevInfoIndex". The path uses slashes, not dots, and must match the
		/// Register attribute on the class, or the class lookup fails the first time it is used.
		/// Passing typeof(DevInfoIndex) ties the table to this managed type, which the threshold
		/// properties below compare against. Because it is static readonly, it is built once when
		/// the type initialises and is shared by every instance and by the constructor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("device/common/DevInfoIndex", typeof (DevInfoIndex));

		/// <summary>
		/// Hides the inherited class_ref with this class's own JNI class handle. Code that asks
		/// DevInfoIndex for its Java class therefore gets device/common/DevInfoIndex rather than
		/// the java/lang/Object class of the base wrapper.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				// The handle comes from the peer type held in _members. The Java class is found
				// from the JNI name given to _members and then kept, so repeated reads reuse the
				// same class reference instead of searching again.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding JniPeerMembers makes members inherited from Java.Lang.Object look up their
		/// fields and methods against this Java class. Without it, they would use the base class's
		/// table, which is bound to java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together let the base runtime choose between virtual
		/// and non-virtual Java calls. When the object's managed type is exactly ThresholdType, the
		/// call uses normal virtual dispatch. When it is a managed subclass, the call is made
		/// non-virtually on ThresholdClass, so it does not loop back into the subclass's own
		/// override.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is typeof(DevInfoIndex). For an
		/// instance created as a managed subclass, GetType() differs from this value, and that
		/// difference is what switches inherited calls to the non-virtual form described above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating a new one. The runtime uses it when a
		/// DevInfoIndex reference arrives from Java. The transfer argument says whether the wrapper
		/// takes over a local reference, takes over a global reference, or only borrows the handle.
		/// </summary>
		protected DevInfoIndex (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/constructor[@name='DevInfoIndex' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DevInfoIndex () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero with DoNotTransfer, so the handle is normally still
			// zero at this point. A non-zero handle means the runtime has already attached a Java
			// object to this instance. Going on would create a second Java object and overwrite
			// the first handle.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Begins creating the Java object through its no-argument constructor, whose JNI
			// signature is "()V". Passing the runtime type rather than typeof(DevInfoIndex) means
			// a managed subclass gets an instance of its own Java class, not a plain DevInfoIndex.
			// The null argument list matches the empty parameter list in the signature.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Stores the new reference before construction is finished, so the managed peer is
			// already registered if Java code running in the constructor calls back into managed
			// code. TransferLocalRef hands the local reference to this object, which keeps its own
			// reference and releases the local one. The value in __r must not be used after this
			// point.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments used to start it, so
			// the two calls must stay in step. Without this call, the Java object could be left
			// allocated but with its constructor never run.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']"
		[global::Android.Runtime.Register ("device/common/DevInfoIndex$DEVICE_NAME", DoNotGenerateAcw=true)]
		public sealed class DEVICE_NAME : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for the nested enum, keyed by the JNI name of the inner class. The "$"
			/// separates the outer and inner class names in JNI notation, so writing
			/// "DevInfoIndex.DEVICE_NAME" or a dotted package path here would not resolve. It is
			/// separate from the outer table, so the outer class and the enum each cache their own
			/// field and method ids.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("device/common/DevInfoIndex$DEVICE_NAME", typeof (DEVICE_NAME));

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='cr4900']"
			[global::Android.Runtime.Register ("cr4900")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Cr4900 {
				// Every read goes to Java, and this property caches nothing. Each call performs a
				// static field read and a reference conversion, so a loop that uses a constant
				// many times should keep the result in a local variable. The same holds for all
				// fifteen enum getters that follow.
				get {
					// A field id is the Java field name, a dot, then the field's JNI type
					// signature. Here it is "cr4900" followed by
					// "Ldevice/common/DevInfoIndex$DEVICE_NAME;", where the leading L and the
					// closing semicolon mark an object type. The name is case-sensitive and must
					// match the Java constant exactly.
					const string __id = "cr4900.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					// Reads the static object field through the id cached in _members. It returns
					// a JNI local reference to the Java enum constant, which must be released once
					// it is no longer needed.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject turns the raw handle into a managed DEVICE_NAME. TransferLocalRef
					// makes GetObject responsible for deleting the local reference, so the
					// reference in __v must not be used or deleted again afterwards.
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='dtx400']"
			[global::Android.Runtime.Register ("dtx400")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Dtx400 {
				// Like every enum getter here, this one can be read before any DEVICE_NAME
				// instance exists. The first access to the nested type initialises its _members,
				// and the Java class is only located when the field read needs it.
				get {
					// The id is split at the dot into the field name "dtx400" and the nested
					// enum's type signature. _members uses that pair to look up the field once and
					// then reuses the result. JNI names use slashes, never dots, so the split is
					// unambiguous.
					const string __id = "dtx400.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// The result is typed DEVICE_NAME. GetObject uses the internal (IntPtr,
					// JniHandleOwnership) constructor further down whenever it needs to build a
					// new wrapper for this handle.
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='mutant']"
			[global::Android.Runtime.Register ("mutant")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Mutant {
				// Java enum constants are single objects on the Java side. To test whether two
				// results refer to the same constant, compare them with Equals, which forwards to
				// Java's equals, rather than relying on C# reference identity of the wrappers.
				get {
					const string __id = "mutant.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					// GetObjectValue is the static-field read for object-typed fields. A primitive
					// accessor such as an int read would not match the object signature declared
					// in the id.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='octant']"
			[global::Android.Runtime.Register ("octant")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Octant {
				// If the Java enum has no constant named "octant", the field lookup fails when
				// this getter first runs, not at build time. The id is only a string, so the
				// compiler cannot check it.
				get {
					// Here the field name is "octant". The part after the dot is the same in every
					// getter of this class, because all these fields have the enum's own type.
					const string __id = "octant.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm45']"
			[global::Android.Runtime.Register ("pm45")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm45 {
				// The managed name Pm45 and the Java name "pm45" differ only in case. Only the
				// string in __id and the Register attribute carry the Java spelling. The property
				// can be renamed freely, but those strings cannot.
				get {
					const string __id = "pm45.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm550']"
			[global::Android.Runtime.Register ("pm550")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm550 {
				// The properties follow the alphabetical order of their Java field names. Compared
				// character by character, "pm550" sorts before "pm60", so Pm550 comes before Pm60.
				// That order says nothing about the enum's ordinal order or the numbers returned
				// by MajorNumber.
				get {
					const string __id = "pm550.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm60']"
			[global::Android.Runtime.Register ("pm60")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm60 {
				// Because the result wraps a Java reference, this property, like its siblings,
				// only works inside a process where the Android Java runtime is present. In plain
				// .NET code with no JVM there is no class for _members to resolve.
				get {
					const string __id = "pm60.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm66']"
			[global::Android.Runtime.Register ("pm66")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm66 {
				// The field "pm66" is read with the same enum-type signature as its siblings. If
				// the Java enum's package or class name changed, this id, every sibling id and the
				// name given to _members would all have to change together.
				get {
					const string __id = "pm66.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm70']"
			[global::Android.Runtime.Register ("pm70")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm70 {
				// Reads field "pm70". No managed value is kept between calls, so a change on the
				// Java side is seen on the next read.
				get {
					const string __id = "pm70.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm80']"
			[global::Android.Runtime.Register ("pm80")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm80 {
				// ValueOf("pm80") returns the same Java constant as this property. A Java enum's
				// static field and the name that valueOf matches are both the constant's declared
				// name.
				get {
					const string __id = "pm80.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm80plus']"
			[global::Android.Runtime.Register ("pm80plus")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm80plus {
				// The Java field name is "pm80plus", written in full. The id must use that
				// spelling exactly, so shortening it to match another naming style would make the
				// lookup fail at runtime.
				get {
					const string __id = "pm80plus.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='pm85']"
			[global::Android.Runtime.Register ("pm85")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Pm85 {
				// Reading MajorNumber on the result is a separate JNI call. The managed wrapper
				// returned here holds no copy of that number.
				get {
					const string __id = "pm85.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='sextant']"
			[global::Android.Runtime.Register ("sextant")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Sextant {
				// Java enum constants are static, so the getter needs no instance. The field read
				// goes through _members.StaticFields with only the id, and no target object is
				// passed.
				get {
					const string __id = "sextant.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='xg200']"
			[global::Android.Runtime.Register ("xg200")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Xg200 {
				// Each read creates one local reference and GetObject then releases it. Calling
				// these getters many times in a loop therefore does not build up JNI local
				// references.
				get {
					const string __id = "xg200.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/field[@name='xm5']"
			[global::Android.Runtime.Register ("xm5")]
			public static global::Device.Common.DevInfoIndex.DEVICE_NAME Xm5 {
				// Nothing limits the enum to the fifteen properties here. A constant that exists
				// on the Java side without a property can still be reached with ValueOf, using its
				// exact name, or found in the array from Values.
				get {
					const string __id = "xm5.Ldevice/common/DevInfoIndex$DEVICE_NAME;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides both the base class_ref and, for code inside the nested class, the outer
			/// class's class_ref. DevInfoIndex.class_ref and DEVICE_NAME.class_ref return handles
			/// for two different Java classes.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives members inherited from Java.Lang.Enum and Java.Lang.Object, such as Name() and
			/// Ordinal(), this enum's table, so they are looked up against the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// DEVICE_NAME is sealed, so no managed subclass can exist and GetType() always equals
			/// ThresholdType. Inherited calls on these wrappers therefore always take the normal
			/// virtual path.
			/// </summary>
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns typeof(DEVICE_NAME) as registered in _members. With the class sealed, this
			/// property and GetType() always agree.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Being internal and in a sealed class, this constructor cannot be called from outside
			/// this assembly. Callers get instances only from the static properties, ValueOf or
			/// Values. The runtime uses it to wrap handles it receives.
			/// </summary>
			internal DEVICE_NAME (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Calls the Java enum's getMajorNumber() on every read. The value lives on the Java
			/// side, so nothing in this file decides which number each constant reports.
			/// </summary>
			public unsafe int MajorNumber {
				[global::Android.Runtime.Register ("getMajorNumber", "()I", "")]
				get {
					// A method id is the Java name, a dot, then the JNI signature. "()I" means no
					// parameters and an int result, so passing a null argument pointer below is
					// correct and the result is read as a 32-bit int.
					const string __id = "getMajorNumber.()I";
					// This invoke always uses virtual dispatch on the Java object. If an
					// individual constant supplies its own getMajorNumber, that version runs. A
					// Java exception thrown by the method reaches the caller as a managed
					// exception.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='DevInfoIndex']/class[@name='DevInfoIndex$DEVICE_NAME']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Ldevice/common/DevInfoIndex$DEVICE_NAME;", "")]
			public static unsafe global::Device.Common.DevInfoIndex.DEVICE_NAME ValueOf (string? p0)
			{
				// Creates a new Java string from the managed one and keeps its JNI local
				// reference. This method owns that reference and must free it.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The try covers everything after the string exists, so the finally frees it
				// whether valueOf returns a value or throws.
				try {
					// One argument slot on the stack, matching the single String parameter in the
					// signature. stackalloc memory needs no explicit freeing and is discarded when
					// the method returns, which is why the method is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The slot holds the raw string handle, not a copy of the text. The string
					// must therefore stay alive until the call returns, and the finally guarantees
					// it is not deleted earlier.
					__args [0] = new JniArgumentValue (native_p0);
					// Calls the static valueOf on the Java enum. For example, ValueOf("pm80")
					// finds the constant whose field is "pm80", the same one the Pm80 property
					// reads. The match is exact and case-sensitive: "PM80" or "Pm80" match
					// nothing, Java's enum valueOf then throws, and the exception reaches the
					// caller.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Ldevice/common/DevInfoIndex$DEVICE_NAME;", __args);
					// Hands the returned local reference to the managed wrapper, so nothing else
					// in this method deletes it.
					return global::Java.Lang.Object.GetObject<global::Device.Common.DevInfoIndex.DEVICE_NAME> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees only the argument string. The result reference was already handed
					// over, so it is not deleted here.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Binds the enum's static values(). Its signature takes no arguments and returns an
			/// array of the enum type, where the leading "[" marks an array and "L...;" names the
			/// element class.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Ldevice/common/DevInfoIndex$DEVICE_NAME;", "")]
			public static unsafe global::Device.Common.DevInfoIndex.DEVICE_NAME[] Values ()
			{
				// The Java call returns a local reference to an array. JNIEnv.GetArray converts it
				// into a managed DEVICE_NAME[] of the requested element type, and TransferLocalRef
				// releases the Java array reference. Java's enum values() builds a new array on
				// each call, in the Java declaration order. Callers may reorder or change the
				// returned array without affecting later calls.
				return (global::Device.Common.DevInfoIndex.DEVICE_NAME[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Ldevice/common/DevInfoIndex$DEVICE_NAME;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.DevInfoIndex.DEVICE_NAME));
			}
		}
	}
}
