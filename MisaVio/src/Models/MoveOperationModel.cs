/*
 * Describes one stock move from a previous location and bin to a new one, with the lot, serial,
 * unit, inventory statuses and quantity involved. Display helpers turn missing objects into empty
 * strings and blank text into flags. Only QuantityMoved raises a change notification.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class MoveOperationModel : BindableBase
    {
        private double quantity;
        public string PreviousLocation { get; set; }
        public int PreviousLocationInternalId { get; set; }
        public string PreviousBin { get; set; }
        public int PreviousBinInternalId { get; set; }

        public string NewLocation { get; set; }
        public int NewLocationInternalId { get; set; }
        public string NewBin { get; set; }
        public int NewBinInternalId { get; set; }

        /// <summary>
        /// True when either side has a bin, so a move from a binned spot to an unbinned one still
        /// counts as binned.
        /// </summary>
        public bool IsBinned
        {
            get
            {
                if(string.IsNullOrWhiteSpace(PreviousBin) && string.IsNullOrWhiteSpace(NewBin))
                {
                    return false;
                }
                return true;
            }
        }

        public int InventoryNumberInternalId { get; set; }

        public string LotNumber { get; set; }

        public bool IsLotItem
        {
            get
            {
                if(string.IsNullOrWhiteSpace(LotNumber))
                {
                    return false;
                }
                return true;
            }
        }

        public string SerialNumber { get; set; }
        public bool IsSerialItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The unit the moved quantity is counted in.
        /// </summary>
        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }
        public string UnitOfMeasureName
        {
            get
            {
                // Returns an empty string when no unit is selected; the two status texts below
                // follow the same rule.
                if(SelectedUnitOfMeasure != null)
                {
                    return SelectedUnitOfMeasure.UnitName;
                }
                return "";
            }
        }
        public bool HasUnitOfMeasure
        {
            get
            {
                if(SelectedUnitOfMeasure != null)
                {
                    return true;
                }
                return false;
            }
        }

        public InventoryStatus PreviousInventoryStatus { get; set; }
        public string PreviousInventoryStatusText
        {
            get
            {
                if(PreviousInventoryStatus != null)
                {
                    return PreviousInventoryStatus.Name;
                }
                return "";
            }
        }
        public InventoryStatus NewInventoryStatus { get; set; }
        public string NewInventoryStatusText
        {
            get
            {
                if (NewInventoryStatus != null)
                {
                    return NewInventoryStatus.Name;
                }
                return "";
            }
        }
        /// <summary>
        /// Set by the caller rather than worked out from PreviousInventoryStatus or
        /// NewInventoryStatus, so it can be false while both are present.
        /// </summary>
        public bool HasInventoryStatus { get; set; }

        public double QuantityMoved
        {
            get { return quantity; }
            // Stores the value and then notifies, so bound views pick up a changed quantity.
            set { quantity = value; RaisePropertyChanged(nameof(QuantityMoved)); }
        }

        /// <summary>
        /// The inverse of IsSerialItem; both test only SerialNumber.
        /// </summary>
        public bool IsNonSerialItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
