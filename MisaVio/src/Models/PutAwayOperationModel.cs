/*
 * Describes one put-away step: the quantity, the target bin, the lot or serial number, the unit,
 * an optional source license plate, and the inventory status before and after. Only Quantity
 * raises a change notification; the other flags and names are worked out each time they are read.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class PutAwayOperationModel : BindableBase
    {
        private double quantity;

        /// <summary>
        /// The opposite of IsSerialItem, since both read only SerialNumber.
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
            // Stores the value and then notifies, so bound views show an edited quantity.
            set { quantity = value; RaisePropertyChanged(nameof(Quantity)); }
        }

        /// <summary>
        /// BinInternalID and BinName are separate values, and nothing here keeps them in step.
        /// </summary>
        public int BinInternalID { get; set; }
        public string BinName { get; set; }

        /// <summary>
        /// Status before the put-away; FromStatusName is empty and HasFromStatus is false when it
        /// is null.
        /// </summary>
        public InventoryStatus FromStatus { get; set;}
        public string FromStatusName
        {
            get
            {
                if(FromStatus != null)
                {
                    return FromStatus.Name;
                }
                return "";
            }
        }
        public bool HasFromStatus
        {
            get
            {
                if(FromStatus == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Status after the put-away, read the same way as FromStatus.
        /// </summary>
        public InventoryStatus ToStatus { get; set; }
        public string ToStatusName
        {
            get
            {
                if (ToStatus != null)
                {
                    return ToStatus.Name;
                }
                return "";
            }
        }
        public bool HasToStatus
        {
            get
            {
                if (ToStatus == null)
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

        public int InventoryNumberInternalId { get; set; }

        /// <summary>
        /// The unit the put-away quantity is in; UnitOfMeasureName falls back to an empty string
        /// when it is null.
        /// </summary>
        public UnitOfMeasure PutAwayUnitOfMeasure { get; set; }
        public string UnitOfMeasureName
        {
            get
            {
                if (PutAwayUnitOfMeasure != null)
                {
                    return PutAwayUnitOfMeasure.UnitName;
                }
                return "";
            }
        }
        public bool HasUnitOfMeasure
        {
            get
            {
                if (PutAwayUnitOfMeasure == null)
                {
                    return false;
                }
                return true;
            }
        }

        public string SourceLicensePlate { get; set; }
        public bool HasSourceLP
        {
            get
            {
                // Any non-whitespace plate text counts as a source plate.
                return !string.IsNullOrWhiteSpace(SourceLicensePlate);
            }
        }
    }
}
