using System;

namespace Evsanix.DataCapture.Core.Additions
{
    public static class ArgumentValidation
    {
        /// <summary>
        /// Returns the value when it meets the condition; otherwise throws an ArgumentException
        /// with the given message for the named parameter.
        /// </summary>
        public static T RequireCondition<T>(T value, Func<T, bool> condition, string paramName, string message)
        {
            if (!condition(value))
            {
                throw new ArgumentException(message, paramName);
            }

            return value;
        }

        /// <summary>
        /// Throws an ArgumentNullException for the named parameter when the value is null.
        /// </summary>
        public static void RequireNotNull(object value, string paramName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

        /// <summary>
        /// Throws an ArgumentException for the named parameter when the text is null, empty or
        /// white space only.
        /// </summary>
        public static void RequireNotNullOrWhiteSpace(string value, string paramName)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("Value cannot be null or white space.", paramName);
            }
        }
    }
}
