/*
 * An alert whose title defaults to an error resource ID unless DefaultTitle is set.
 */
using GARVEVEX.Foundation.Core.UnityExt; // Leave in for Resolver

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class ErrorDialog : AlertDialog
    {
        public ErrorDialog()
        {
            Title = DefaultTitle ?? "Dialog_ErrorTitle";
        }
    }
}
