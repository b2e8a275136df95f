using System;

namespace MisaVio.Errors
{
    /// <summary>
    /// Error raised for inventory.
    /// </summary>
    [Serializable]
    public class InventoryException : Exception
    {
        public InventoryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
