/*
 * Holds a license plate, its existing item lines, and the operations recorded against it. The
 * empty constructor leaves the plate fields unset; the other copies them from a LicensePlate.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class LicensePlateModel
    {
        public LicensePlateModel()
        {
            ExistingItemData = new List<LicensePlateItemData>();
            LicensePlateOperations = new List<LicensePlateOperationModel>();
        }

        /// <summary>
        /// licensePlate, its CurrentLocation and its LicensePlateItems must not be null.
        /// </summary>
        public LicensePlateModel(LicensePlate licensePlate)
        {
            LicensePlateNumber = licensePlate.LicensePlateNumber;
            LicensePlateInternalID = licensePlate.InternalID;
            CurrentLocation = licensePlate.CurrentLocation.LocationName;
            CurrentBin = licensePlate.CurrentBin;
            // Copies the item lines into a new list, so adding or removing lines here does not
            // change the plate's own collection. The line objects themselves are shared.
            ExistingItemData = new List<LicensePlateItemData>(licensePlate.LicensePlateItems);
            LicensePlateOperations = new List<LicensePlateOperationModel>();
        }

        public string LicensePlateNumber { get; set; }

        public int LicensePlateInternalID { get; set; }

        public string CurrentLocation { get; set; }

        public Bin CurrentBin { get; set; }

        public List<LicensePlateItemData> ExistingItemData { get; private set; }

        public List<LicensePlateOperationModel> LicensePlateOperations { get; private set; }
    }
}
