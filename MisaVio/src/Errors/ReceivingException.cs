/*
 * A serializable exception type that adds no members to Exception, so callers can catch these
 * failures by type; each constructor forwards to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace MisaVio.Errors
{
    [Serializable]
    public class ReceivingException : Exception
    {
        public ReceivingException()
        {
        }

        public ReceivingException(string message) : base(message)
        {
        }

        public ReceivingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that lets the base class restore message and inner
        /// exception; [Serializable] alone does not supply it.
        /// </summary>
        protected ReceivingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
