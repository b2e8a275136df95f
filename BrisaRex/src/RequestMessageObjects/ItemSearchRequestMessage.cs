/*
 * Request carrying free text to search items by.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class ItemSearchRequestMessage : RequestMessage
    {
        public string ItemSearchString { get; set; }
    }
}
