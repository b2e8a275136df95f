// Stand-in for the Android root namespace: manifest permission names and framework resource ids.
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public partial class Resource
    {
        public partial class Id
        {
            public const int Content = 16908290;
        }
    }
}
