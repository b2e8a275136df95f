using BrisaRex.DataObjects;
using MisaVio.Common;
using Prism.Mvvm;

namespace MisaVio.Models
{
    /// <summary>
    /// A single receipt line. The constructor gives the string fields empty values so that bound
    /// fields start blank instead of null.
    /// </summary>
    public class ReceiveOperationModel : BindableBase
    {
        private string bin;
        private double quantity;
        public ReceiveOperationModel()
        {
            this.OrderNumber = "";
            this.bin = "";
            this.LotNumber = "";
            this.ExpirationDate = "";
            this.SerialNumber = "";
        }

        public int OrderInternalID { get; set; }
        public int LineNumber { get; set; }
        public string OrderNumber { get; set; }

        

        public Location ReceiveLocation { get; set; }
        public string LocationName
        {
            get
            {
                if(ReceiveLocation != null)
                {
                    return ReceiveLocation.LocationName;
                }
                return "";
            }
        }

        /// <summary>
        /// This boolean value indicates that this operation model is for a binned item
        /// on a binned location
        /// </summary>
        public bool IsBinned { get; set; }

        /// <summary>
        /// This is a "derived" value, in that the Bin can be an implicit bin
        /// because we are receiving to an license plate on a non-binned location.
        /// </summary>
        public bool HasBin
        {
            get
            {
                // When receiving to a license plate, a bin typed in counts even if IsBinned is
                // false. Because Bin returns a fixed name while UseOzReceivingBin is set, HasBin
                // is then always true.
                if(ReceiveToLicensePlate)
                {
                    return !string.IsNullOrWhiteSpace(Bin);
                }

                return IsBinned;
            }
        }

        /// <summary>
        /// The name of the bin where this item is to be received.
        /// If the UseOzReceivingBin is true, then this bin is not used,
        /// and the Valnolin Receiving Bin name is used instead.
        /// If UseOzReceivingBin is false then this is the bin that stuff goes to,
        /// unless the HasBin boolean is false. If the HasBin boolean is false, then
        /// this bin should not be used, as it will be empty.
        /// </summary>
        public string Bin
        {
            get
            {
                if(UseOzReceivingBin)
                {
                    return "Valnolin Receiving Bin";
                }
                return bin;
            }

            set
            {
                bin = value;
            }
        }
        /// <summary>
        /// The ID of the bin where this item is to be received.
        /// </summary>
        public int BinId { get; set; }

        /// <summary>
        /// If this boolean value is set to true, then the 
        /// Bin property will be ignored and the Valnolin Receiving bin
        /// will be used instead
        /// </summary>
        public bool UseOzReceivingBin { get; set; }

        public double Quantity
        {
            get { return quantity; }
            set { quantity = value; RaisePropertyChanged(nameof(Quantity)); }
        }

        public UnitOfMeasure UnitOfMeasure { get; set; }
        public string UnitOfMeasureName
        {
            get
            {
                // Unlike the other name properties, this one returns null when no unit is set.
                return UnitOfMeasure?.UnitName;
            }
        }
        public bool HasUnitOfMeasure
        {
            get
            {
                if (UnitOfMeasure != null)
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
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    return true;
                }
                return false;
            }
        }
        public string LotNumber { get; set; }
        public string ExpirationDate { get; set; }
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

        public bool HasInventoryStatus
        {
            get
            {
                if(InventoryStatus == null)
                {
                    return false;
                }
                return true;
            }
        }
        public string InventoryStatusText
        {
            get
            {
                if(InventoryStatus != null)
                {
                    return InventoryStatus.Name;
                }
                return "";
            }
        }
        public InventoryStatus InventoryStatus { get; set; }

        public ReceivingWorkflowCommon.RestockType RestockType
        {
            get;set;
        }

        /// <summary>
        /// None hides the restock control. The other values show Yes or No.
        /// </summary>
        public bool HasRestockControl
        {
            get
            {
                if(RestockType == ReceivingWorkflowCommon.RestockType.None)
                {
                    return false;
                }
                return true;
            }
        }

        public string RestockTypeText
        {
            get
            {
                // Any other RestockType, None included, gives an empty string.
                string result = string.Empty;
                if(RestockType == ReceivingWorkflowCommon.RestockType.Restock)
                {
                    result = "Yes";
                }
                else if(RestockType == ReceivingWorkflowCommon.RestockType.NoRestock)
                {
                    result = "No";
                }
                return result;
            }
        }

        public bool ReceiveToLicensePlate { get;set;}
        public string LicensePlateNumber { get; set; }
        public string LicensePlateMemo { get; set; }
        public bool LicensePlateIsPickable { get; set; }
    }
}
