// Stand-in for Android.App.Application: one application object per process; Application.Context
// is the app context whose folders lie under the host data folder.
namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        private static Application current;

        public static Android.Content.Context Context => current ?? (current = new Application());

        public override Android.Content.Context ApplicationContext => Context;
    }
}
