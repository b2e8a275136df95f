/*
 * Event data carrying a user id. SsoService fills it with the configured driver id cut off before
 * its last '@'.
 */
using System;

namespace GARVEVEX.Foundation.Sso.Events
{
    public class SsoSaveUserIdEventArgs : EventArgs
    {
        public SsoSaveUserIdEventArgs()
        {
            // Must have empty constructor
        }

        public SsoSaveUserIdEventArgs(string userId)
        {
            UserId = userId;
        }

        // Data from SSO/GLN
        public string UserId { get; set; }
    }
}
