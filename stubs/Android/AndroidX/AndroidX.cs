// Stand-in for AndroidX (core, appcompat): permission helpers and the AppCompat activity base.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            activity.RequestPermissions(permissions, requestCode);
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return context.CheckSelfPermission(permission);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    /// <summary>
    /// Adds nothing to Activity, unlike AndroidX, which adds the support action bar.
    /// </summary>
    public class AppCompatActivity : Activity
    {
    }
}
