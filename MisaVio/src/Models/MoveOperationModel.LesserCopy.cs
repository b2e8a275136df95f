/*
 * One pending stock move that ItemMovePageViewModel.AddMove builds or merges into. It holds the
 * source and destination location and bin by internal ID and name, an optional lot or serial with
 * its inventory number ID, the quantity in SelectedUnitOfMeasure, and the from and to statuses.
 * CommitMoves turns each record into one submit detail.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class MoveOperationModel
    {
        public MoveOperationModel()
        {
        }

        public int PreviousLocationInternalId { get; set; }

        public string PreviousLocation { get; set; }

        public int PreviousBinInternalId { get; set; }

        public string PreviousBin { get; set; }

        public int NewLocationInternalId { get; set; }

        public string NewLocation { get; set; }

        public int NewBinInternalId { get; set; }

        public string NewBin { get; set; }

        public int InventoryNumberInternalId { get; set; }

        public string SerialNumber { get; set; }

        public string LotNumber { get; set; }

        public double QuantityMoved { get; set; }

        /// <summary>
        /// Records whether statuses were enabled when the move was added; GetBinDataFromOperation
        /// reads it to decide whether to match the source bin on status.
        /// </summary>
        public bool HasInventoryStatus { get; set; }

        public bool IsBinned { get; set; }

        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        public InventoryStatus PreviousInventoryStatus { get; set; }

        public InventoryStatus NewInventoryStatus { get; set; }
    }
}
