// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: LoadApplication makes the
// app Application.Current and keeps it for the host.
namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity
    {
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>
        /// The application loaded last, for the host to show its pages.
        /// </summary>
        public static Xamarin.Forms.Application LoadedApplication { get; private set; }

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            Xamarin.Forms.Application.Current = application;
            LoadedApplication = application;
        }

        protected override void OnStart()
        {
            base.OnStart();
            LoadedApplication?.SendStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            LoadedApplication?.SendResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            LoadedApplication?.SendSleep();
        }
    }
}
