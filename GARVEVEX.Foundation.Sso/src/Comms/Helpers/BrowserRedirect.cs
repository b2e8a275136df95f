namespace GARVEVEX.Foundation.Comms.Helpers
{
    /// <summary>
    /// The app's deep-link scheme, through which an external browser hands a sign-in result back
    /// to the app, e.g. "garvevex://login?authTicket=...".
    /// </summary>
    public static class BrowserRedirect
    {
        /// <summary>
        /// The scheme part of every redirect; the app sets its own registered scheme.
        /// </summary>
        public static string SchemeDataPath { get; set; } = "garvevex://";

        /// <summary>
        /// The redirect for a target, e.g. "login" gives "garvevex://login", whose host is the
        /// target.
        /// </summary>
        public static string BuildRedirectPath(string target)
        {
            return SchemeDataPath + target;
        }
    }
}
