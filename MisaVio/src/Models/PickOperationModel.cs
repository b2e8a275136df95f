/*
 * Represents one recorded pick for an order: where it was taken from (location, tote, license
 * plate, bin), what was taken (lot, serial, status, unit) and how much. Only Quantity raises a
 * change notification through BindableBase. Each Has or Is flag is computed on every read from its
 * matching text or object.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class PickOperationModel : BindableBase
    {
        private double quantity;
        /// <summary>
        /// Editable by default; pass false to the other constructor for a read-only operation.
        /// CanEdit cannot change afterwards.
        /// </summary>
        public PickOperationModel()
        {
            CanEdit = true;
        }

        public PickOperationModel(bool canEdit)
        {
            CanEdit = canEdit;
        }

        public bool CanEdit { get; private set; }

        
        public string OrderNumber { get; set; }
        public string LocationName { get; set; }
        public bool HasLocation
        {
            get
            {
                // Whitespace-only names count as missing; the tote, license plate, bin, lot and
                // serial flags use the same test.
                if(string.IsNullOrWhiteSpace(LocationName))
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
                if(string.IsNullOrWhiteSpace(Tote))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The opposite of IsSerialItem, as both read only SerialNumber.
        /// </summary>
        public bool IsNonSerialItem
        {
            get
            {
                if(string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return true;
                }
                return false;
            }
        }
        public double Quantity
        {
            get { return quantity; }
            // Notifies after storing the value, so bound views update when a quantity is edited.
            set { quantity = value; RaisePropertyChanged(nameof(Quantity)); }
        }

        public string LicensePlate { get; set; }
        /// <summary>
        /// True when LicensePlate holds any non-whitespace text; the plate is not otherwise
        /// checked.
        /// </summary>
        public bool IsFromLicensePlate
        {
            get
            {
                if(string.IsNullOrWhiteSpace(LicensePlate))
                {
                    return false;
                }
                return true;
            }
        }

        public string Bin { get; set; }
        public bool IsBinnedItem
        {
            get
            {
                if(string.IsNullOrWhiteSpace(Bin))
                {
                    return false;
                }
                return true;
            }
        }

        public InventoryStatus Status { get;set; }
        public string StatusName
        {
            get
            {
                // Returns an empty string instead of null when there is no status;
                // UnitOfMeasureName does the same for a missing unit.
                if(Status != null)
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
                if(Status == null)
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
                if(string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The unit the picked quantity is in; HasUnitOfMeasure is true only when it is set.
        /// </summary>
        public UnitOfMeasure PickedUnitOfMeasure { get; set; }
        public string UnitOfMeasureName
        {
            get
            {
                if(PickedUnitOfMeasure != null)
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
                if(PickedUnitOfMeasure == null)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
