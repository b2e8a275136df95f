/*
 * Reply to an order submit. Errors, resulting records and item submit data are grouped by a string
 * key, and custom fields by an int key. It also holds license plate outcomes: virtual bins,
 * inventory numbers, and binless plates that failed.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class OrderSubmitResponseMessage : ResponseMessage
    {
        /// <summary>
        /// Every collection starts empty, so a reply with nothing to report holds empty collections
        /// rather than null.
        /// </summary>
        public OrderSubmitResponseMessage() : base()
        {
            ResultingRecordData = new Dictionary<string, List<ResultingRecordData>>();
            OrderSubmitErrors = new Dictionary<string, List<RequestErrorData>>();
            OrderSubmitData = new Dictionary<string, Dictionary<int, List<OrderItemSubmitData>>>();
            CustomFields = new Dictionary<int, IEnumerable<CustomFieldData>>();
            // Each value is a named tuple holding a virtual bin name and its ID, keyed by a
            // string.
            ReceivedVirtualBinsForLicensePlates = new Dictionary<string, (string virtualBin, int virtualBinID)>();
            LicensePlateItemInventoryNumbers = new Dictionary<int, Dictionary<string, int>>();
            FailedBinlessLicensePlates = new List<string>();
        }

        public Dictionary<string, List<RequestErrorData>> OrderSubmitErrors { get; set; }
        public Dictionary<string, List<ResultingRecordData>> ResultingRecordData { get; set; }
        /// <summary>
        /// This is nested in three levels: a string key, then an int key, then the list of item
        /// submit data.
        /// </summary>
        public Dictionary<string, Dictionary<int, List<OrderItemSubmitData>>> OrderSubmitData { get; set; }
        public Dictionary<int, IEnumerable<CustomFieldData>> CustomFields { get; set; }
        public Dictionary<string, (string virtualBin, int virtualBinID)> ReceivedVirtualBinsForLicensePlates { get; set; }
        public Dictionary<int, Dictionary<string, int>> LicensePlateItemInventoryNumbers { get; set; }
        public List<string> FailedBinlessLicensePlates { get; set; }
    }
}
