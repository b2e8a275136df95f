/*
 * A bindable record of one license plate operation: source and destination plates, item, location,
 * bin, lot or serial number, unit, status and quantity. It also derives flags and display names
 * from these.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class LicensePlateOperationModel : BindableBase
    {
        double quantity;

        /// <summary>
        /// The property name is used as spelled here.
        /// </summary>
        public string OrginalLicensePlateNumber { get; set; }

        public string DestinationLicensePlateNumber { get; set; }

        public string ItemName { get; set; }

        public string LocationName { get; set; }

        /// <summary>
        /// False for null, empty or whitespace names.
        /// </summary>
        public bool HasLocation
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LocationName))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public string ItemBin { get; set; }

        public int ItemBinInternalID { get; set; }

        public bool HasItemBin
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ItemBin))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public string LotNumber { get; set; }

        /// <summary>
        /// Derived from whether a lot number is filled in on this operation, not from the item's
        /// own settings.
        /// </summary>
        public bool IsLotItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LotNumber))
                {
                    return false;
                }
                else
                {
                    return true;
                }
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
                else
                {
                    return true;
                }
            }
        }

        public int InventoryNumberInternalId { get; set; }

        /// <summary>
        /// Always the opposite of IsSerialItem. A lot operation with no serial number also counts
        /// as non-serial.
        /// </summary>
        public bool IsNonSerialItem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        /// <summary>
        /// Returns an empty string instead of null when no unit is chosen, so bindings show
        /// nothing.
        /// </summary>
        public string UnitOfMeasureName
        {
            get
            {
                if (SelectedUnitOfMeasure == null)
                {
                    return "";
                }
                else
                {
                    return SelectedUnitOfMeasure.UnitName;
                }
            }
        }

        /// <summary>
        /// False when there is no unit, or when the unit's name is blank.
        /// </summary>
        public bool HasUnitOfMeasure
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SelectedUnitOfMeasure?.UnitName))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public InventoryStatus SelectedStatus { get; set; }

        /// <summary>
        /// Returns an empty string when no status is chosen.
        /// </summary>
        public string InventoryStatusName
        {
            get
            {
                if (SelectedStatus == null)
                {
                    return "";
                }
                else
                {
                    return SelectedStatus.Name;
                }
            }
        }

        public bool HasInventoryStatus
        {
            get
            {
                if (SelectedStatus == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// The only property that raises PropertyChanged, so only quantity changes refresh a bound
        /// view.
        /// </summary>
        public double Quantity
        {
            get { return quantity; }
            set
            {
                quantity = value;
                RaisePropertyChanged("Quantity");
            }
        }
    }
}
