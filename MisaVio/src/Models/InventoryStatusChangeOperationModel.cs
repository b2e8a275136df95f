/*
 * Describes one quantity moving from a current to a new inventory status at a location and
 * optional bin, with an optional lot, serial and unit of measure. Only Quantity raises a change
 * notification. The Is and Has flags and the names are computed on each read from the other
 * properties.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class InventoryStatusChangeOperationModel : BindableBase
    {
        private double quantity;

        public string LocationName { get; set; }

        public string Bin { get; set; }
        
        /// <summary>
        /// A bin counts only when it has non-whitespace text.
        /// </summary>
        public bool IsBinned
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

        public InventoryStatus CurrentStatus { get; set; }
        /// <summary>
        /// Unlike the unit name, this reads CurrentStatus without a null check, so CurrentStatus
        /// must be set before this is bound or read.
        /// </summary>
        public string CurrentStatusName
        {
            get
            {
                return CurrentStatus.Name;
            }
        }

        public InventoryStatus NewStatus { get; set; }
        /// <summary>
        /// Likewise needs NewStatus set before it is read.
        /// </summary>
        public string NewStatusName
        {
            get
            {
                return NewStatus.Name;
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

        /// <summary>
        /// A serial number counts only with non-whitespace text; IsNonSerialItem below is its exact
        /// inverse.
        /// </summary>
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

        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        /// <summary>
        /// Empty string when no unit is chosen, matching HasUnitOfMeasure being false.
        /// </summary>
        public string UnitOfMeasureName
        {
            get
            {
                if (SelectedUnitOfMeasure != null)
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
                if (SelectedUnitOfMeasure != null)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsNonSerialItem
        {
            get
            {
                return string.IsNullOrWhiteSpace(SerialNumber);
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
                // The literal name must match the property for bindings to update.
                RaisePropertyChanged("Quantity");
            }
        }
    }
}
