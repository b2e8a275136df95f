/*
 * Holds one saved order, its object type string, and the saved items under it, which form the
 * middle level of a saved session.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class SaveSessionObjectInfo
    {
        public SaveSessionObjectInfo()
        {
            // The object type starts empty and the item list starts empty; SavedOrder stays null
            // until set.
            this.ObjectType = "";
            this.SaveSessionInventoryItemInfos = new List<SaveSessionInventoryItemInfo>();
        }

        public SavedOrder SavedOrder { get; set; }

        public string ObjectType { get; set; }

        public IEnumerable<SaveSessionInventoryItemInfo> SaveSessionInventoryItemInfos { get; set; }
    }
}
