using System;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Ui.Dialogs.Test
{
    /// <summary>
    /// Shows nothing: SetBusy only records the busy state and title, and never finds another busy
    /// view current.
    /// </summary>
    public class NoProgressIndicator : IProgressIndicator
    {
        public bool IsBusy { get; private set; }

        public bool IsShowing => false;

        public string CurrentTitle { get; private set; }

        public bool SetBusy(bool isBusy, string busyTitle = null, bool cancelable = false, Action onCancel = null)
        {
            IsBusy = isBusy;
            CurrentTitle = isBusy ? busyTitle : null;
            return true;
        }
    }
}
