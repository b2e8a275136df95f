/*
 * Registers test doubles with Resolver: TestDialogService as the dialog service, and
 * NoProgressIndicator for both the busy and the progress indicator interfaces. This lets dialog
 * code run without a real UI.
 */
using GARVEVEX.Foundation.Ui.Dialogs;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Ui.Dialogs.Test
{
    public class TestDialogRegistrar
    {
        public static void RegisterServices()
        {
            Resolver.RegisterSingleton<IDialogService, TestDialogService>();
            Resolver.RegisterSingleton<IBusyIndicator, NoProgressIndicator>();
            Resolver.RegisterSingleton<IProgressIndicator, NoProgressIndicator>();
        }
    }
}
