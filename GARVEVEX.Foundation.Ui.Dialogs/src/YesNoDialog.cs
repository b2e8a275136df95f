/*
 * Unlike YesNoCancelDialog, maps Yes to OK (button 1) and No to Cancel, relabels both, and uses a
 * confirmation title unless DefaultTitle is set.
 */
using System;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class YesNoDialog : OptionDialog
    {
        public YesNoDialog()
        {
            OkText = "Common_Yes";
            CancelText = "Common_No";
            Title = DefaultTitle ?? "Dialog_ConfirmationTitle";
        }

        public Action OnYes
        {
            get { return OnOk; }
            set { OnOk = value; }
        }

        public Action OnNo
        {
            get { return OnCancel; }
            set { OnCancel = value; }
        }
    }
}
