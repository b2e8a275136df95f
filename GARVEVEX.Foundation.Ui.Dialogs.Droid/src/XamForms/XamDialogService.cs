using System;
using System.Collections.Generic;
using System.Linq;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Dialogs.XamForms
{
    /// <summary>
    /// Shows dialogs with the alert, action sheet and prompt of the application's main page, on the
    /// main thread, and runs the action of the button tapped.
    /// </summary>
    public class XamDialogService : IDialogService
    {
        public void Show(DialogBase dialog)
        {
            Device.BeginInvokeOnMainThread(() => ShowOnUI(dialog));
        }

        public async void ShowOnUI(DialogBase dialog)
        {
            var page = Application.Current?.MainPage;
            // A toast has no buttons; the page cannot show one, so only its text is logged.
            if (page == null || dialog is Toast)
            {
                Logger?.Information("Dialog not shown: " + dialog.BuildMessage());
                return;
            }
            var message = dialog.BuildMessage();
            var ok = Text(dialog.OkText);
            if (dialog is PopupListDialog list)
            {
                var entries = list.EntriesForDisplay;
                var picked = await page.DisplayActionSheet(Text(dialog.Title), Text(list.CancelText), null, entries.Select(e => e.LocalizedText ?? e.Text).ToArray());
                var entry = entries.FirstOrDefault(e => (e.LocalizedText ?? e.Text) == picked);
                if (entry != null)
                    entry.Action?.Invoke();
                else
                    list.OnCancel?.Invoke();
            }
            else if (dialog is InputDialog input)
            {
                var option = input.Options?.FirstOrDefault();
                var response = await page.DisplayPromptAsync(Text(dialog.Title), message, ok, Text(input.CancelText), option?.PlaceHolder, option?.MaxLength > 0 ? option.MaxLength : -1, null, option?.DefaultText ?? "");
                if (response != null)
                    input.InvokeOkAction(new List<string> { response });
                else
                    input.InvokeCancelAction();
            }
            else if (dialog is DialogWithCancelBase withCancel)
            {
                if (await page.DisplayAlert(Text(dialog.Title), message, ok, Text(withCancel.CancelText)))
                    withCancel.OnOk?.Invoke();
                else
                    withCancel.OnCancel?.Invoke();
            }
            else
            {
                await page.DisplayAlert(Text(dialog.Title), message, ok);
                if (dialog is AlertDialog alert)
                    alert.InvokeOkAction();
                else
                    dialog.OnOk?.Invoke();
            }
        }

        /// <summary>
        /// A Forms alert cannot be closed from code, so the returned action only logs the request.
        /// </summary>
        public Action ShowWithDismissal(AlertDialog dialog)
        {
            Show(dialog);
            return () => Logger?.Information("Dismissal of alert requested: " + dialog.Title);
        }

        public void HideToast()
        {
        }

        private string Text(string rscId) => Resolver.Resolve<ILocalizationService>()?.GetString(rscId, false) ?? rscId;

        private ILoggerService Logger => Resolver.Resolve<ILoggerService>();
    }
}
