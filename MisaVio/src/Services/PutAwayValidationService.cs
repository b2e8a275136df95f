/*
 * Gives put-away the same registration caches as picking, with items kept once per name and
 * locations once per InternalID. Its ValidateQuantityAvailable reads neither cache nor the
 * configuration and returns false with an empty error for every request.
 */
using System.Collections.Generic;
using System.Linq;
using BrisaRex.DataObjects;

namespace MisaVio.Services
{
    class PutAwayValidationService : IValidationService
    {
        private List<Location> locations;
        private List<InventoryItem> inventoryItems;
        private IConfigurationService configurationService;

        public PutAwayValidationService(IConfigurationService configurationService)
        {
            locations = new List<Location>();
            inventoryItems = new List<InventoryItem>();
            this.configurationService = configurationService;
        }

        #region IValidationService

        public void AddInventoryItem(InventoryItem inventoryItem)
        {
            // The name match is ordinal and case-sensitive; the first item registered under a name
            // is the one kept.
            var item = inventoryItems.FirstOrDefault(x => x.Name.Equals(inventoryItem.Name));
            if (item == null)
            {
                inventoryItems.Add(inventoryItem);
            }
        }

        public void AddLocation(Location location)
        {
            // A location whose InternalID is already cached is ignored.
            var loc = locations.FirstOrDefault(x => x.InternalID == location.InternalID);
            if (loc == null)
            {
                locations.Add(location);
            }
        }

        public bool ValidateQuantityAvailable(int locationID, string itemName, string binName, string inventoryNumber, UnitOfMeasure unitOfMeasure, InventoryStatus inventoryStatus, double quantity, out string error)
        {
            error = string.Empty;
            return false;
        }

        #endregion
    }
}
