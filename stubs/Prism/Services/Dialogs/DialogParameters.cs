// Stands in for Prism.Services.Dialogs IDialogParameters, DialogParameters, IDialogResult (Prism.Forms): not served.
using System;
using Prism.Common;

namespace Prism.Services.Dialogs
{
    /// <summary>Parameters handed to a dialog when it opens and back to the caller when it closes.</summary>
    public interface IDialogParameters : IParameters
    {
        object this[string key] { get; }
    }

    public class DialogParameters : ParametersBase, IDialogParameters
    {
    }

    /// <summary>What a dialog handed back on closing, or the exception that kept it from showing.</summary>
    public interface IDialogResult
    {
        Exception Exception { get; }

        IDialogParameters Parameters { get; }
    }

    internal class DialogResult : IDialogResult
    {
        public Exception Exception { get; set; }

        public IDialogParameters Parameters { get; set; }
    }
}
