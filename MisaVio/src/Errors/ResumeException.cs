using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for resuming a saved session.
    /// </summary>
    [Serializable]
    public class ResumeException : Exception
    {
        public ResumeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
