/*
 * Represents one recorded pick against a manufacture order: where it came from (location, tote,
 * bin), what was taken (lot, serial, status, unit) and how much. Only Quantity raises a change
 * notification through BindableBase. The other values are plain properties, and their Has and Is
 * flags are worked out on each read, so views bound to them are not told when they change.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class ManufacturePickOperationModel : BindableBase
    {
        private double quantity;
        /// <summary>
        /// Operations made this way are editable; the bool constructor lets a caller create a
        /// read-only one, and CanEdit cannot change afterwards.
        /// </summary>
        public ManufacturePickOperationModel()
        {
            CanEdit = true;
        }

        public ManufacturePickOperationModel(bool canEdit)
        {
            CanEdit = canEdit;
        }

        public bool CanEdit { get; private set; }


        public string OrderNumber { get; set; }
        public string LocationName { get; set; }
        /// <summary>
        /// Blank or whitespace-only names count as no location; the tote, bin, lot and serial flags
        /// below use the same test.
        /// </summary>
        public bool HasLocation
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LocationName))
                {
                    return false;
                }
                return true;
            }
        }

        public string Tote { get; set; }
        public bool HasTote
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Tote))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Always the opposite of IsSerialItem, since both test the same SerialNumber.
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
        public double Quantity
        {
            get { return quantity; }
            // Stores the value and then notifies listeners, so a bound view shows an edited
            // quantity right away.
            set { quantity = value; RaisePropertyChanged(nameof(Quantity)); }
        }

        public string Bin { get; set; }
        public bool IsBinnedItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Bin))
                {
                    return false;
                }
                return true;
            }
        }

        public InventoryStatus Status { get; set; }
        public string StatusName
        {
            get
            {
                // Gives an empty string rather than null when no status is set, as
                // UnitOfMeasureName does for a missing unit.
                if (Status != null)
                {
                    return Status.Name;
                }
                return "";
            }
        }
        public bool HasInventoryStatus
        {
            get
            {
                if (Status == null)
                {
                    return false;
                }
                return true;
            }
        }

        public string LotNumber { get; set; }
        public bool IsLotItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LotNumber))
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
        /// The unit the pick was made in; both HasUnitOfMeasure and UnitOfMeasureName read from it.
        /// </summary>
        public UnitOfMeasure PickedUnitOfMeasure { get; set; }
        public string UnitOfMeasureName
        {
            get
            {
                if (PickedUnitOfMeasure != null)
                {
                    return PickedUnitOfMeasure.UnitName;
                }
                return "";
            }
        }
        public bool HasUnitOfMeasure
        {
            get
            {
                if (PickedUnitOfMeasure == null)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
