using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for moves.
    /// </summary>
    [Serializable]
    public class MoveException : Exception
    {
        public MoveException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
