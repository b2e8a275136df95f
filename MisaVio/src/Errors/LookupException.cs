using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for lookups.
    /// </summary>
    [Serializable]
    public class LookupException : Exception
    {
        public LookupException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
