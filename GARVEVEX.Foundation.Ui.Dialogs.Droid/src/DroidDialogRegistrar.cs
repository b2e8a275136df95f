/*
 * Android setup for dialog services: Initialize ties the Acr UserDialogs library to the
 * application and registers its instance as the IUserDialogs singleton, while RegisterServices
 * adds the extended dialog service and then the shared Xamarin Forms dialog registrations.
 */
using Android.App;
using GARVEVEX.Foundation.AcrExt.UserDialogs;
using GARVEVEX.Foundation.AcrExt.UserDialogs.Droid;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Dialogs.XamForms;
using Acr.UserDialogs;

namespace GARVEVEX.Foundation.Ui.Dialogs.Droid
{
    /// <summary>
    /// The droid dialog registrar.
    /// </summary>
    public class DroidDialogRegistrar : XamDialogRegistrar
    {
        /// <summary>
        /// Initialize the specified app.
        /// </summary>
        /// <param name="app">App.</param>
        public static void Initialize(Application app)
        {
#pragma warning disable CS0612
            // Runs before reading Instance, so the registered singleton is bound to this
            // application.
            UserDialogs.Init(app);
            Resolver.RegisterSingleton<IUserDialogs>(UserDialogs.Instance);
#pragma warning restore CS0612
        }

        /// <summary>
        /// Registers the services.
        /// </summary>
        public static void RegisterServices()
        {
            Resolver.RegisterSingleton<IExtUserDialogService, ExtUserDialogService>();
            // Adds the shared registrations from the base registrar after the Android-specific
            // one.
            XamDialogRegistrar.RegisterXamServices();
        }
    }
}
