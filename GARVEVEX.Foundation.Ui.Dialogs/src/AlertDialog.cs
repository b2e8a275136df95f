/*
 * Holds a simple one-button message dialog. Its title and OK label default to resource IDs. Title
 * and message can be set and shown in one call, or the dialog can be shown through the dialog
 * service, which hands back an Action. OK is routed through DialogBase.InvokeButtonAction.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class AlertDialog : DialogBase
    {
        public bool AlertWithLink { get; set; }

        public AlertDialog()
        {
            Title = DefaultTitle ?? "Common_AppName";
            OkText = "Common_OK";
        }
        /// <summary>
        /// Title uses the keep-if-blank setter rule, so a null title keeps the default; the message
        /// is stored as given and the dialog is shown at once.
        /// </summary>
        public void Alert(string title, string message)
        {
            Title = title;
            Message = message;

            Show();
        }
        public AlertDialog(bool alertwithlink) : this()
        {
            AlertWithLink = alertwithlink;
        }
        public Action ShowWithDismissal()
        {
            // Show is not used on this path, so PreShow is called directly to still get the
            // scanner toggle and any beep.
            PreShow();
            return Resolver.Resolve<Interfaces.IDialogService>().ShowWithDismissal(this);
        }
        public void InvokeOkAction()
        {
            InvokeButtonAction(OnOk, OkText);
        }
    }
}
