using GARVEVEX.Foundation.AcrExt.UserDialogs;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Dialogs.Droid;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;
using GARVEVEX.Foundation.Ui.Dialogs.Test;
using GARVEVEX.Foundation.Ui.Dialogs.XamForms;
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
                DroidDialogRegistrar.Initialize((global::Android.App.Application)global::Android.App.Application.Context);
                DroidDialogRegistrar.RegisterServices();

                Assert.IsType<XamDialogService>(Resolver.Resolve<IDialogService>());
                Assert.Same(Resolver.Resolve<IExtUserDialogService>(), Resolver.Resolve<IExtUserDialogService>());
            }
            finally
            {
                TestDialogRegistrar.RegisterServices();
            }
        }
    }
}
