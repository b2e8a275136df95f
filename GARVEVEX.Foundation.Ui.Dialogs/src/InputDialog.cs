/*
 * Describes a dialog with one text field per Option; its OK callback receives the entered strings
 * as a list. OK and Cancel both go through InvokeButtonAction for logging, scanner restore and
 * async completion.
 */
using System;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class InputDialog : DialogWithCancelBase
    {
        /// <summary>
        /// Per-field settings; when not given, MaxLength defaults to 0 and the number picker bounds
        /// to null.
        /// </summary>
        public class Option
        {
            public Option()
            {
            }

            public Option(string labelText, int maxLength = 0)
            {
                LabelText = labelText;
                MaxLength = maxLength;
            }

            public String LabelText { get; set; }
            public String DefaultText { get; set; }
            public String PlaceHolder { get; set; }
            public int MaxLength { get; set; }
            public bool Focus { get; set; }
            public bool IsDecimal { get; set; }
            public bool IsNumber { get; set; }
            public bool IsSecureText { get; set; }
            public int? NumberPickerMinValue { get; set; }
            public int? NumberPickerMaxValue { get; set; }
        }

        public InputDialog()
        {
            Options = new List<Option>();
        }

        public List<Option> Options { get; set; }
        /// <summary>
        /// Hides DialogBase.OnOk with a list-taking callback, so code holding a DialogBase
        /// reference sees the base OnOk, not this one.
        /// </summary>
        public Action<List<String>> OnOk { get; set; }
        public override String Message { get; set; }
        public override string RawMessage { get; set; }

        public void InvokeOkAction(List<String> responses)
        {
            // Wrapped in a parameterless lambda because InvokeButtonAction takes an Action; the OK
            // label is what gets logged as the selection.
            InvokeButtonAction(() => OnOk?.Invoke(responses), OkText);
        }

        public void InvokeCancelAction()
        {
            InvokeButtonAction(OnCancel, CancelText);
        }
    }
}
