/*
 * Searches transactions by text, narrowed by a type filter string.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class TransactionLookupRequestMessage : RequestMessage
    {
        public string SearchText { get; set; }
        public string TypeFilter { get; set; }
    }
}
