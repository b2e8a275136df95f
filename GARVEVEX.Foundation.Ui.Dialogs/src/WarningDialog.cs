/*
 * An alert whose title defaults to a warning resource ID unless DefaultTitle is set.
 */
using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class WarningDialog : AlertDialog
    {
        public WarningDialog()
        {
            Title = DefaultTitle ?? "Dialog_WarningTitle";
        }
    }
}
