/*
 * Submits a license plate with its location, destination bin, memo, pickable flag and item list.
 */
using System;
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class LicensePlateDataSubmitMessage : RequestMessage
    {
        public string LicensePlateNumber { get; set; }
        public Int32 LocationInternalID { get; set; }
        public string DestinationBin { get; set; }
        public Int32 DestinationBinInternalID { get; set; }
        public string Memo { get; set; }
        public bool IsPickable { get; set; }
        /// <summary>
        /// These two flags control how the submit is handled: whether an inventory transfer is run,
        /// and whether the destination bin is used as a virtual bin.
        /// </summary>
        public bool ExecuteInventoryTransfer { get; set; }
        public bool UseDestinationBinAsVirtualBin { get; set; }
        public IEnumerable<LicensePlateItemData> LicensePlateItems { get; set; }
    }
}
