/*
 * Gathers the put-away work for one item: its id and name, the put-away data entries, and the
 * reasons recorded for any skipped steps.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class PutAwayItem
    {
        public PutAwayItem()
        {
            // The name starts empty and both lists start empty, so data and skip reasons can be
            // added without first creating the lists.
            this.ItemName = "";
            this.PutAwayData = new List<InventoryItemPutAwayData>();
            this.SkipReasonList = new List<SkippedReason>();
        }

        public int ItemInternalID { get; set; }

        public string ItemName { get; set; }

        public List<InventoryItemPutAwayData> PutAwayData { get; set; }

        public List<SkippedReason> SkipReasonList { get; set; }
    }
}
