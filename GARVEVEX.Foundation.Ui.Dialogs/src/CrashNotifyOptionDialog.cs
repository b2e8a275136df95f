/*
 * Presets a three-button dialog that asks whether to send a crash report, with all texts given as
 * resource IDs. Its send, always-send and don't-send callbacks map onto button 1, button 2 and
 * Cancel.
 */
using System;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class CrashNotifyOptionDialog : YesNoCancelDialog
    {
        public CrashNotifyOptionDialog()
        {
            Button1Text = "Crash_Send";
            Button2Text = "Crash_SendAlways";
            CancelText = "Crash_DontSend";
            Message = "Crash_SendReportPrompt";
            Title = "Common_AppName";
        }

        public Action OnSend

        {
            set { OnButton1 = value; }
        }
        public Action OnAlwaysSend

        {
            set { OnButton2 = value; }
        }
        public Action OnDontSend

        {
            set { OnCancel = value; }
        }
    }
}
