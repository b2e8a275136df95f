using System;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// Only one busy view can be current. SetBusy returns false when another one is already
    /// current, so check the result before assuming your title or onCancel is active.
    /// </summary>
    public interface IBusyIndicator
    {
        bool IsBusy { get; }

        /// <summary>
        /// This is different from IsBusy because there is some time before the alert becomes visible
        /// </summary>
        bool IsShowing { get; } // Not reliable in IOS

        string CurrentTitle { get; } // Not reliable in IOS

        /// <summary>
        /// Operates a spinning busy view.
        /// busyTitle is ignored for IOS. IsShowing is set to false, possibly on different thread.
        /// </summary>
        /// <param name="isBusy">True displays view, false hides view</param>
        /// <param name="busyTitle">displayed to the user</param>
        /// <param name="cancelable">optionally disables backbutton/swipe back (default false)</param>
        /// <param name="onCancel">optional callback if cancelable</param>
        /// <returns>returns false if another busy view is already current.</returns>
        bool SetBusy(bool isBusy, string busyTitle = null, bool cancelable = false, Action onCancel = null);
    }
}
