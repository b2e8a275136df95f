using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for login.
    /// </summary>
    [Serializable]
    public class LoginException : Exception
    {
        public LoginException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
