/*
 * Describes one counted quantity of an item, with an optional lot, serial number, unit of measure
 * and inventory status, for binding in a count screen. Only Quantity raises a change notification
 * when set. The flags and names are computed on each read from the lot, serial, unit and status
 * values. Setting those values raises no notification for the derived properties.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class CountOperationModel : BindableBase
    {
        private double quantity;

        public string LotNumber { get; set; }

        /// <summary>
        /// A lot number counts only when it has non-whitespace text, so a string of spaces gives
        /// false.
        /// </summary>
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

        public double Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
                // Notifies by the literal name "Quantity", so renaming the property without
                // changing this string stops bound views from updating.
                RaisePropertyChanged("Quantity");
            }
        }

        /// <summary>
        /// The exact inverse of IsSerialItem; the lot plays no part, so a lot item with no serial
        /// is also a non-serial item.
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

        public UnitOfMeasure CountUnitOfMeasure { get; set; }

        /// <summary>
        /// Falls back to an empty string when no unit is set, so a bound label shows nothing rather
        /// than null.
        /// </summary>
        public string UnitOfMeasureName
        {
            get
            {
                if (CountUnitOfMeasure != null)
                {
                    return CountUnitOfMeasure.UnitName;
                }
                return "";
            }
        }

        public bool HasUnitOfMeasure
        {
            get
            {
                if (CountUnitOfMeasure != null)
                {
                    return true;
                }
                return false;
            }
        }

        public InventoryStatus CountInventoryStatus { get; set; }

        /// <summary>
        /// Like the unit name, an absent status gives an empty string rather than null.
        /// </summary>
        public string InventoryStatusName
        {
            get
            {
                if (CountInventoryStatus != null)
                {
                    return CountInventoryStatus.Name;
                }
                return string.Empty;
            }
        }

        public bool HasInventoryStatus
        {
            get
            {
                if (CountInventoryStatus != null)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
