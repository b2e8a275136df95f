/*
 * Stores one saved pick step: the tote, quantity, location, current and original bin, picked
 * inventory status, lot and serial numbers, and picked unit, each place or number kept by name and
 * by id.
 */
namespace BrisaRex.DataObjects
{
    public class SavedPickOperation
    {
        public SavedPickOperation()
        {
            // All name strings start empty; the matching id fields start at zero.
            this.Tote = "";
            this.Location = "";
            this.Bin = "";
            this.OrginalBin = "";
            this.LotNumber = "";
            this.SerialNumber = "";
        }

        public string Tote { get; set; }

        public double Quantity { get; set; }

        public string Location { get; set; }

        public int LocationInternalId { get; set; }

        public string Bin { get; set; }

        public int BinInternalId { get; set; }

        /// <summary>
        /// Holds the bin the step first used, so it can be told apart from Bin if the pick moved.
        /// </summary>
        public string OrginalBin { get; set; }

        public int OriginalBinInternalId { get; set; }

        public InventoryStatus PickedInventoryStatus { get; set; }

        public string LotNumber { get; set; }

        public int LotNumberInternalId { get; set; }

        public string SerialNumber { get; set; }

        public int SerialNumberInternalId { get; set; }

        public UnitOfMeasure PickedUnitOfMeasure { get; set; }
    }
}
