/*
 * Adds a Cancel callback and a Cancel label, defaulting to a resource ID, for dialogs with a
 * cancel button. The label follows the same trim and keep-if-blank setter rule as the other texts.
 */
using System;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public abstract class DialogWithCancelBase : DialogBase
    {
        public DialogWithCancelBase()
        {
            CancelText = "Common_Cancel";
        }

        public virtual Action OnCancel { get; set; }
        String _cancelText;
        public virtual String CancelText
        {
            get { return _cancelText; }
            set { _cancelText = UpdateIfNotEmpty(_cancelText, value); }
        }
    }
}
