/*
 * Stands in for a real dialog service by answering each dialog at once. Input dialogs get empty
 * responses, popup lists get an entry chosen in rotation per title, toasts are only logged, and
 * any other dialog has its OK callback invoked. Each step is logged through the resolved logger
 * along with the dialog's type name.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Ui.Dialogs;
using GARVEVEX.Foundation.Ui.Dialogs.Interfaces;

namespace GARVEVEX.Foundation.Ui.Dialogs.Test
{
    public class TestDialogService : IDialogService
    {
        /// <summary>
        /// Static, so the per-title rotation is shared across all instances of this service.
        /// </summary>
        protected static StringCountMap nextIndexMap = new StringCountMap();

        public void Show(DialogBase dialog)
        {
            LogInfo(dialog, "Title: " + dialog.Title);
            LogInfo(dialog, "Message: " + dialog.Message);

            // InputDialog and PopupListDialog are checked before the general case, which calls
            // OnOk on anything that is not a Toast.
            if (dialog is InputDialog)
            {
                SimulateInputDialog((InputDialog)dialog);
            }
            else if (dialog is PopupListDialog)
            {
                SimulatePopupListDialog((PopupListDialog)dialog);
            }
            else if (!(dialog is Toast))
            {
                // Calls OnOk directly, without InvokeButtonAction's selection logging or scanner
                // restore.
                dialog.OnOk?.Invoke();
            }
        }

        protected virtual void SimulateInputDialog(InputDialog inputDialog)
        {
            // Builds one empty string per Option and passes the list to the list-taking OnOk
            // declared on InputDialog.
            var responses = new List<String>();
            for (var indx = 0; indx < inputDialog.Options.Count; indx++)
            {
                responses.Add("");
            }
            inputDialog.OnOk?.Invoke(responses);
        }

        protected int GetNextPopupIndex(PopupListDialog puDialog)
        {
            // Keyed by title, so popups with the same title step through their entries: the count
            // read before incrementing is taken modulo the entry count, so with 3 entries a count
            // of 4 picks entry 1. The caller checks for at least one entry, because % by zero
            // would throw.
            var countKey = puDialog.Title;
            int index = nextIndexMap.GetCount(countKey);
            nextIndexMap.Increment(countKey);
            return index % puDialog.Entries.Count;
        }

        protected virtual void SimulatePopupListDialog(PopupListDialog puDialog)
        {
            if (puDialog.Entries.Count > 0)
            {
                InvokeEntryAction(puDialog, GetNextPopupIndex(puDialog));
            }
        }

        protected void InvokeEntryAction(PopupListDialog puDialog, int entryIndx)
        {
            // Reads the stored Entries, so the action runs without the EntriesForDisplay wrapper
            // and Cancel is never picked.
            var entry = puDialog.Entries[entryIndx];
            LogInfo(puDialog, $"Invoke action for entry {entryIndx} ({entry.Text})");
            entry.Action?.Invoke();
        }

        public void ShowOnUI(DialogBase dialog)
        {
            LogInfo(dialog, "ShowOnUi");
            Show(dialog);
        }

        public Action ShowWithDismissal(AlertDialog dialog)
        {
            Show(dialog);
            // The returned dismiss action only writes a log line.
            return () => { LogInfo(dialog, "Invoke action returned by ShowWithDismissal"); };
        }

        public void HideToast()
        {
            LogInfo(typeof(Toast), "Hide");
        }

        protected ILoggerService Logger
        {
            get { return Resolver.Resolve<ILoggerService>(); }
        }

        protected void LogInfo(DialogBase dialog, String info)
        {
            Logger.Information("TestDialogService (" + dialog.GetType().Name + ") -- " + info);
        }

        protected void LogInfo(Type dialogType, String info)
        {
            Logger.Information("TestDialogService (" + dialogType.Name + ") -- " + info);
        }
    }
}
