// Stand-in for Android.OS.ParcelUuid: a UUID a Bluetooth device advertises.
namespace Android.OS
{
    public class ParcelUuid
    {
        public ParcelUuid(Java.Util.UUID uuid)
        {
            Uuid = uuid;
        }

        public Java.Util.UUID Uuid { get; }
    }
}
