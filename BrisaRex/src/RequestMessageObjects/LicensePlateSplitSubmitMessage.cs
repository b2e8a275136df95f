/*
 * Submits the split of one license plate into a destination plate. It gives the destination
 * plate's number, bin, location and pickable flag.
 */
using System;
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateSplitSubmitMessage : RequestMessage
    {
        public string OriginalLicensePlateNumber { get; set; }
        public Int32 OriginalLicensePlateInternalID { get; set; }
        public string DestinationLicensePlateNumber { get; set; }
        public Bin DestinationLicensePlateBin { get; set; }
        public Location DestinationLocation { get; set; }
        public bool DestinationLicensePlateIsPickable { get; set; }
        /// <summary>
        /// The original and destination item lists are carried separately, one list for each plate.
        /// </summary>
        public IEnumerable<LicensePlateItemData> OriginalLicensePlateItems { get; set; }
        public IEnumerable<LicensePlateItemData> DestinationLicensePlateItems { get; set; }
    }
}
