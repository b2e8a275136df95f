using System;

namespace GARVEVEX.Foundation.Comms.Events
{
    /// <summary>
    /// Carries the deep link that the browser redirected to, as the app received it.
    /// </summary>
    public class BrowserRedirectEventArgs : EventArgs
    {
        public BrowserRedirectEventArgs(string uriString)
        {
            UriString = uriString;
        }

        public string UriString { get; set; }
    }
}
