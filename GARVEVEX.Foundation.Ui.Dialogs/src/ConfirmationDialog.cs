/*
 * Turns the OK/Cancel pair of OptionDialog into one callback: OK calls it with true and Cancel
 * with false. The title defaults to a confirmation resource ID.
 */
using System;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class ConfirmationDialog : OptionDialog
    {
        public ConfirmationDialog()
        {
            Title = DefaultTitle ?? "Dialog_ConfirmationTitle";
        }
        public Action<bool> OnConfirm
        {
            set
            {
                // Setting OnConfirm replaces any OnOk and OnCancel set before; a null callback
                // turns both buttons into no-ops.
                var confirmCallback = value;
                OnOk = () => confirmCallback?.Invoke(true);
                OnCancel = () => confirmCallback?.Invoke(false);
            }
        }
    }
}
