using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for counts.
    /// </summary>
    [Serializable]
    public class CountException : Exception
    {
        public CountException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
