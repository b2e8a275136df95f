/*
 * A serializable exception type that adds no members to Exception, so callers can catch these
 * failures by type; each constructor forwards straight to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace MisaVio.Errors
{
    [Serializable]
    public class AssignedJobsException : Exception
    {
        public AssignedJobsException()
        {
        }

        public AssignedJobsException(string message) : base(message)
        {
        }

        public AssignedJobsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that lets the base class restore message and inner
        /// exception; [Serializable] alone does not supply it.
        /// </summary>
        protected AssignedJobsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
