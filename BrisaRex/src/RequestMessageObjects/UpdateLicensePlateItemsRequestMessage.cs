/*
 * Carries new item quantities keyed by an int ID, plus the IDs of license plates to delete.
 */
using System.Collections.Generic;

namespace BrisaRex.RequestMessageObjects
{
    public class UpdateLicensePlateItemsRequestMessage : RequestMessage
    {
        /// <summary>
        /// Both collections start empty instead of null, so callers can add entries directly.
        /// </summary>
        public UpdateLicensePlateItemsRequestMessage()
        {
            NewItemQuantites = new Dictionary<int, double>();
            LicensePlatesToDelete = new List<int>();
        }

        public Dictionary<int, double> NewItemQuantites { get; set; }
        public List<int> LicensePlatesToDelete { get; set; }
    }
}
