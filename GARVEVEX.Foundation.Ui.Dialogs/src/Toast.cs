/*
 * A message shown for DurationInSecs, which defaults to three seconds. DialogBase.PreShow leaves
 * the scanner alone for toasts, and the static Clear asks the dialog service to hide the current
 * one.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class Toast : DialogBase
    {
        public double DurationInSecs { get; set; }
        public Toast()
        {
            DurationInSecs = 3;
        }
        
        public Toast(String message) : this()
        {
            Message = message;
        }

        public static void Clear()
        {
            Resolver.Resolve<Interfaces.IDialogService>().HideToast();
        }
    }
}
