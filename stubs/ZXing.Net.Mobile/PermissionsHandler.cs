// Stands in for ZXing.Net.Mobile.Android.PermissionsHandler (ZXing.Net.Mobile): not served. The stand-in scanner
// has no camera and asks for no permission, so there is no request waiting for a result.
namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
