using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;

namespace GARVEVEX.Foundation.Ui.Dialogs.XamForms
{
    /// <summary>
    /// The Xamarin.Forms dialog registrar.
    /// </summary>
    public class XamDialogRegistrar
    {
        /// <summary>
        /// Registers the dialog service that shows dialogs over the current Xamarin.Forms page.
        /// </summary>
        public static void RegisterXamServices()
        {
            Resolver.RegisterSingleton<IDialogService, XamDialogService>();
        }
    }
}
