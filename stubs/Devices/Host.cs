// Stand-in for a device's scan trigger: the host hands a barcode to every device SDK stand-in
// here, and whichever driver has a reader open receives it.
namespace MisaVio.Devices
{
    public static class DeviceHost
    {
        public static void Scan(string data, string symbology)
        {
            Honeywell.AIDC.CrossPlatform.BarcodeReader.Scan(data, symbology);
            Com.Datalogic.Decode.BarcodeManager.Scan(data, symbology);
            Com.Panasonic.Toughpad.Android.Api.Barcode.BarcodeReaderManager.Scan(data, symbology);
        }
    }
}
