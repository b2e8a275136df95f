/*
 * Checks the Droid dialog registrar and the Forms dialog service. The first test registers the
 * Droid services and checks the dialog service type and that the extended user dialog service is
 * one shared instance. It then restores the test dialog services in finally, so later tests in the
 * collection get them back. The second test sets up Forms with FormsHost, catches the alert signal
 * Forms sends through MessagingCenter, answers it, and checks the alert's title.
 */
using GARVEVEX.Foundation.AcrExt.UserDialogs;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Dialogs.Droid;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;
using GARVEVEX.Foundation.Ui.Dialogs.Test;
using GARVEVEX.Foundation.Ui.Dialogs.XamForms;
using MisaVio.Tests.GARVEVEXFoundation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundationDroid
{
    [Collection("FoundationCore")]
    public class DialogsDroidTests
    {
        [Fact]
        public void RegistrarRegistersTheFormsDialogServiceAndOneExtendedUserDialogService()
        {
            try
            {
                // The registrar is given the host's app context, cast to Application, before its
                // services are registered.
                DroidDialogRegistrar.Initialize((global::Android.App.Application)global::Android.App.Application.Context);
                DroidDialogRegistrar.RegisterServices();

                Assert.IsType<XamDialogService>(Resolver.Resolve<IDialogService>());
                // Two resolves return the same object, which shows the service is registered as a
                // single instance.
                Assert.Same(Resolver.Resolve<IExtUserDialogService>(), Resolver.Resolve<IExtUserDialogService>());
            }
            finally
            {
                TestDialogRegistrar.RegisterServices();
            }
        }

        [Fact]
        public void AnAlertShowsItsTitleLookedUpAsItsButtons()
        {
            FormsHost.Init();
            // Gives Forms' DependencyService an empty system resource dictionary.
            DependencyService.Register<ISystemResourcesProvider, NoSystemResources>();
            var shown = new object();
            string title = null;
            // The handler records the alert's title and completes the alert with true.
            MessagingCenter.Subscribe<Page, AlertArguments>(shown, Page.AlertSignalName, (page, alert) => { title = alert.Title; alert.SetResult(true); });
            Application.Current = new Application { MainPage = new ContentPage { IsPlatformEnabled = true } };
            try
            {
                new XamDialogService().ShowOnUI(new GARVEVEX.Foundation.Ui.Dialogs.AlertDialog { Message = "Common_OK" });
                // The expected title is "Application", not the message text; the service supplies
                // it.
                Assert.Equal("Application", title);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(shown, Page.AlertSignalName);
                // The subscription and Application.Current are cleared in finally, so no other
                // test sees this page or handler.
                Application.Current = null;
            }
        }

        private class NoSystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
