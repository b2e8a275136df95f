/*
 * Validates a custom column by name and search type, and carries sales system login data with it.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class ValidateCustomColumnRequestMessage : RequestMessage
    {
        public string ColumnName { get; set; }
        public string SearchType { get; set; }
        public SalesSystemLoginData LoginData { get; set; }
    }
}
