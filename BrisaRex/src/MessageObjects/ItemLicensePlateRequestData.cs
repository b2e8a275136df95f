/*
 * Asks for the license plates holding the given item IDs, optionally leaving out unpickable
 * plates.
 */
using System.Collections.Generic;

namespace BrisaRex.MessageObjects
{
    public class ItemLicensePlateRequestData
    {
        public bool ExcludeUnpickableLicensePlates { get; set; }
        public IEnumerable<int> ItemInternalIDs { get; set; }
    }
}
