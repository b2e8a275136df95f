using System;

namespace GARVEVEX.Foundation.Comms.Events
{
    /// <summary>
    /// Why a login failed: an internal error (no answer from the service), a timeout, or neither
    /// when the service refused it.
    /// </summary>
    public class LoginUnsuccessfulEventArgs : EventArgs
    {
        public LoginUnsuccessfulEventArgs(bool isInternalError)
        {
            IsInternalError = isInternalError;
        }

        public bool IsInternalError { get; }

        public bool IsSsoTimeout { get; set; }
    }
}
