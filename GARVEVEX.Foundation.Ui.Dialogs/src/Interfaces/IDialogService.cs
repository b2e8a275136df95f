/*
 * Contract a platform layer implements to display dialogs, either through Show or ShowOnUI, to
 * show an alert and return an action that dismisses it, and to hide the current toast.
 */
using System;
using GARVEVEX.Foundation.Ui.Dialogs;

namespace GARVEVEX.Foundation.Ui.Dialogs.Interfaces
{
    public interface IDialogService
    {
        void Show(DialogBase dialog);

        void ShowOnUI(DialogBase dialog);

        Action ShowWithDismissal(AlertDialog dialog);
        void HideToast();
    }
}
