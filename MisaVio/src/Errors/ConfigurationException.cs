/*
 * Exception for configuration errors; its only constructor takes a message and the exception that
 * caused it.
 */
using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for configuration.
    /// </summary>
    [Serializable]
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
