/*
 * Names OptionDialog's two buttons Yes and No, with labels defaulting to resource IDs, while
 * Cancel keeps its label from DialogWithCancelBase. YesText, OnYes, NoText and OnNo are plain
 * aliases for button 1 and button 2.
 */
using System;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class YesNoCancelDialog : OptionDialog
    {
        public YesNoCancelDialog()
        {
            Button1Text = "Common_Yes";
            Button2Text = "Common_No";
        }
        
        public String YesText
        {
            get { return Button1Text; }
            set { Button1Text = value; }
        }

        public Action OnYes
        {
            get { return OnButton1; }
            set { OnButton1 = value; }
        }

        public String NoText
        {
            get { return Button2Text; }
            set { Button2Text = value; }
        }

        public Action OnNo
        {
            get { return OnButton2; }
            set { OnButton2 = value; }
        }
    }
}
