/*
 * A two-button-plus-cancel dialog in which OK is an alias for button 1, so the OK label and
 * callback live in Button1Text and OnButton1. Each button invoker logs its label and runs its
 * callback through InvokeButtonAction, and button 1 is also debounced.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver
using GARVEVEX.Foundation.Ui.Core.Utils;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class OptionDialog : DialogWithCancelBase
    {
        /// <summary>
        /// Only button 1 passes through this debouncer, which the constructor sets to 350 ms.
        /// </summary>
        public ButtonDebouncer ButtonDebouncer = new ButtonDebouncer();
        public OptionDialog()
        {
            Title = DefaultTitle ?? "Dialog_OptionTitle";
            OkText = "Common_OK";

            ButtonDebouncer.DebounceTimeMSecs = 350;
        }
        /// <summary>
        /// DialogBase's constructor assigns OkText through this override, so Button1Text already
        /// holds "Common_OK" before this class's constructor runs.
        /// </summary>
        public override String OkText
        {
            get { return Button1Text; }
            set { Button1Text = value; }
        }
        public override Action OnOk
        {
            get { return OnButton1; }
            set { OnButton1 = value; }
        }
        String _button1Text;
        public String Button1Text
        {
            get { return _button1Text; }
            set { _button1Text = UpdateIfNotEmpty(_button1Text, value); }
        }
        String _button2Text;
        public String Button2Text
        {
            get { return _button2Text; }
            set { _button2Text = UpdateIfNotEmpty(_button2Text, value); }
        }
        public Action OnButton1 { get; set; }
        public Action OnButton2 { get; set; }

        public void InvokeConfirm1Action()
        {
            // The debouncer wraps only the callback, so logging, scanner restore and task
            // completion still run on every call.
            InvokeButtonAction(() => ButtonDebouncer.HandleClick(OnButton1), Button1Text);
        }

        public void InvokeConfirm2Action()
        {
            InvokeButtonAction(OnButton2, Button2Text);
        }

        public void InvokeCancelAction()
        {
            InvokeButtonAction(OnCancel, CancelText);
        }
    }
}
