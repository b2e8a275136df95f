/*
 * Links one saved inventory item to the pick operations saved for it, a list that starts empty.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class SaveSessionInventoryItemInfo
    {
        public SaveSessionInventoryItemInfo()
        {
            this.SaveSessionOperationInfos = new List<SaveSessionOperationInfo>();
        }

        public SavedInventoryItem SavedInventoryItem { get; set; }

        public IEnumerable<SaveSessionOperationInfo> SaveSessionOperationInfos { get; set; }
    }
}
