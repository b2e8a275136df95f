/*
 * Checks whether a requested pick can be filled from inventory data cached in the service. Callers
 * first register items with AddInventoryItem and locations with AddLocation.
 * ValidateQuantityAvailable then finds the item by name and the location by ID, resolves the bin,
 * converts and rounds the bin's available quantity into the requested unit, and compares it with
 * the request. For lot and serial items it also checks the given number. On the first rule that
 * fails it returns false with a readable message in error; company configuration supplies the
 * zones flag and the rounding precision.
 */
using System.Collections.Generic;
using System.Linq;
using MisaVio.Common;
using BrisaRex.DataObjects;

namespace MisaVio.Services
{
    class PickingValidationService : IValidationService
    {
        /// <summary>
        /// Locations registered through AddLocation, unique by InternalID and searched by ID on
        /// each validation.
        /// </summary>
        private readonly List<Location> locations;
        /// <summary>
        /// Items registered through AddInventoryItem, unique by Name; the first item registered
        /// under a name is the one kept.
        /// </summary>
        private readonly List<InventoryItem> inventoryItems;
        /// <summary>
        /// Read during each validation, so a configuration change between calls affects the next
        /// check.
        /// </summary>
        private readonly IConfigurationService configurationService;

        public PickingValidationService(IConfigurationService configurationService)
        {
            locations = new List<Location>();
            inventoryItems = new List<InventoryItem>();
            this.configurationService = configurationService;
        }

        #region IValidationService

        public void AddInventoryItem(InventoryItem inventoryItem)
        {
            // string.Equals is an ordinal, case-sensitive match, so "Widget" and "widget" are
            // stored as two items; an item whose name is already present is ignored, not replaced.
            var item = inventoryItems.FirstOrDefault(x => x.Name.Equals(inventoryItem.Name));
            if (item == null)
            {
                inventoryItems.Add(inventoryItem);
            }
        }

        public void AddLocation(Location location)
        {
            // Duplicates are found by InternalID, so a second location with the same ID cannot
            // replace the cached copy or its bin data through this method.
            var loc = locations.FirstOrDefault(x => x.InternalID == location.InternalID);
            if (loc == null)
            {
                locations.Add(location);
            }
        }

        /// <summary>
        /// locationID and itemName select cached entries, binName and inventoryStatus select the
        /// bin, inventoryNumber is the lot or serial number, and unitOfMeasure is the unit the
        /// quantity is expressed in.
        /// </summary>
        public bool ValidateQuantityAvailable(int locationID, string itemName, string binName, string inventoryNumber, UnitOfMeasure unitOfMeasure, InventoryStatus inventoryStatus, double quantity, out string error)
        {
            // The result starts as valid, so an item that is not registered, or one without
            // inventory data, passes with an empty error and no further checks.
            bool isValid = true;
            error = "";
            // Both lookups search only the cached lists and match the same way the Add methods do.
            Location location = locations.FirstOrDefault(x => x.InternalID == locationID);
            InventoryItem item = inventoryItems.FirstOrDefault(x => x.Name.Equals(itemName));

            if (item != null)
            {
                if (item.HasInventoryData)
                {
                    // Stays null when no search finds a match, which leads to the "doesn't exist"
                    // branch further down.
                    Bin bin = null;
                    // Binned items are found by bin name; non-binned items use the location's bin
                    // set aside for non-binned items, and binName is not used.
                    if (item.IsBinnedItem)
                    {
                        // With a status, the bin must match both the name and the status's
                        // InternalID; without one, the name alone decides.
                        if (inventoryStatus != null)
                        {
                            // With zones enabled, bins in the location's zones for this item are
                            // searched before bins outside any zone, so a zoned bin wins when both
                            // share the name and status.
                            if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                            {
                                //Look for the appropriate bin at the proper status within all zones
                                foreach (Zone zone in location.GetZonesForItem(item.InternalID))
                                {
                                    foreach (Bin possibleBin in zone.GetBinsForItem(item.InternalID))
                                    {
                                        if (possibleBin.BinName.Equals(binName) && possibleBin.InventoryStatus.InternalID == inventoryStatus.InternalID)
                                        {
                                            bin = possibleBin;
                                            // This break leaves only the bin loop; the check after
                                            // it ends the zone loop, so the first match across all
                                            // zones is kept.
                                            break;
                                        }
                                    }
                                    if (bin != null)
                                    {
                                        break;
                                    }
                                }
                            }

                            // Also reached when zones are disabled, which makes this the only
                            // search in that case.
                            if (bin == null)
                            {
                                //Look for the appropriate bin at the proper status with a zone of None
                                foreach (Bin possibleBin in location.GetBinsForItem(item.InternalID))
                                {
                                    if (possibleBin.BinName.Equals(binName) && possibleBin.InventoryStatus.InternalID == inventoryStatus.InternalID)
                                    {
                                        bin = possibleBin;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Status-free search: the first zoned bin with the name is used.
                            if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                            {
                                //Look for the appropriate bin at any status within all zones
                                foreach (Zone zone in location.GetZonesForItem(item.InternalID))
                                {
                                    foreach (Bin possibleBin in zone.GetBinsForItem(item.InternalID))
                                    {
                                        if (possibleBin.BinName.Equals(binName))
                                        {
                                            bin = possibleBin;
                                            break;
                                        }
                                    }
                                    if (bin != null)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (bin == null)
                            {
                                //Look for the appropriate bin at any status
                                bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(binName));
                            }
                        }
                    }
                    else
                    {
                        if (inventoryStatus != null)
                        {
                            // The first bin flagged for non-binned items is used, filtered by
                            // status when one is given.
                            bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == inventoryStatus.InternalID);
                        }
                        else
                        {
                            bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                        }
                    }

                    //Validate the quantity is in the bin
                    double quantityAvailable;
                    // The bin must exist and hold data for this item; otherwise the request fails
                    // with a "doesn't exist" message.
                    if (bin != null && bin.BinData.ContainsKey(item.InternalID))
                    {
                        // With a requested unit, the bin's available quantity goes to
                        // ApplicationCommon.CalculateUOMQty with that unit and the item's stock
                        // unit, or its sale unit when it has no stock unit. The result is rounded
                        // to the configured picking precision. For example, a converted 3.3333
                        // with precision 2 becomes 3.33, and that rounded figure is compared and
                        // quoted in messages.
                        if (unitOfMeasure != null)
                        {
                            if (item.StockUnitOfMeasure != null)
                            {
                                quantityAvailable = System.Math.Round(ApplicationCommon.CalculateUOMQty(bin.BinData[item.InternalID].QuantityAvailable, unitOfMeasure, item.StockUnitOfMeasure),
                                                              configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                            else if (item.SaleUnitOfMeasure != null)
                            {
                                quantityAvailable = System.Math.Round(ApplicationCommon.CalculateUOMQty(bin.BinData[item.InternalID].QuantityAvailable, unitOfMeasure, item.SaleUnitOfMeasure),
                                                              configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                            else
                            {
                                // The item has neither a stock nor a sale unit, so the quantity is
                                // used without conversion.
                                quantityAvailable = bin.BinData[item.InternalID].QuantityAvailable;
                            }
                        }
                        else
                        {
                            // With no requested unit, the stored quantity is compared directly.
                            quantityAvailable = bin.BinData[item.InternalID].QuantityAvailable;
                        }

                        // A zero or negative quantity fails before any lot, serial or quantity
                        // check.
                        if (quantity > 0)
                        {
                            // Lot items need a lot number and then pass two checks in order: the
                            // item's total in the bin, then the named lot's own quantity.
                            if (item.IsLotItem)
                            {
                                if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                {
                                    //Make sure the quantity is available for the appropriate lot number
                                    if (quantity <= quantityAvailable)
                                    {
                                        double lotQuantityAvailable;
                                        // Lot names are matched exactly and case-sensitively among
                                        // the bin's inventory numbers for this item.
                                        InventoryNumber inventoryNum = bin.BinData[item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                        if (inventoryNum != null)
                                        {
                                            // The lot quantity goes through the same conversion
                                            // and rounding rules as the bin total.
                                            if (unitOfMeasure != null)
                                            {
                                                if (item.StockUnitOfMeasure != null)
                                                {
                                                    lotQuantityAvailable = System.Math.Round(ApplicationCommon.CalculateUOMQty(inventoryNum.QuantityAvailable, unitOfMeasure, item.StockUnitOfMeasure),
                                                                                      configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                                }
                                                else if (item.SaleUnitOfMeasure != null)
                                                {
                                                    lotQuantityAvailable = System.Math.Round(ApplicationCommon.CalculateUOMQty(inventoryNum.QuantityAvailable, unitOfMeasure, item.SaleUnitOfMeasure),
                                                                                      configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                                }
                                                else
                                                {
                                                    lotQuantityAvailable = inventoryNum.QuantityAvailable;
                                                }
                                            }
                                            else
                                            {
                                                lotQuantityAvailable = inventoryNum.QuantityAvailable;
                                            }

                                            // Picking 5 when the bin holds 10 and lot "L1" holds 3
                                            // passes the first check, fails here, and the message
                                            // reports the remaining 3.
                                            if (quantity > lotQuantityAvailable)
                                            {
                                                // The bin name appears in the message only for
                                                // binned items whose bin lists inventory numbers;
                                                // otherwise the wording leaves it out.
                                                if (item.IsBinnedItem && bin.BinData[item.InternalID].InventoryNumbers.Count > 0)
                                                {

                                                    if (inventoryStatus != null)
                                                    {
                                                        // Each message variant adds the status name when a
                                                        // status was given and puts the unit name after the
                                                        // quantity when a unit was given.
                                                        if (unitOfMeasure != null)
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available in bin " + binName + " for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                        }
                                                        else
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available in bin " + binName + " for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + ".";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (unitOfMeasure != null)
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available in bin " + binName + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                        }
                                                        else
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available in bin " + binName + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + ".";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (inventoryStatus != null)
                                                    {
                                                        if (unitOfMeasure != null)
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                        }
                                                        else
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + lotQuantityAvailable.ToString() + ".";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (unitOfMeasure != null)
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available. Remaining quantity of lot is " + lotQuantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                        }
                                                        else
                                                        {
                                                            error = "Attempted to pick more quantity of lot " + inventoryNumber + " than is available. Remaining quantity of lot is " + lotQuantityAvailable.ToString() + ".";
                                                        }
                                                    }
                                                }
                                                // Set after whichever message was chosen, so every
                                                // over-quantity lot case fails.
                                                isValid = false;
                                            }
                                        }
                                        else
                                        {
                                            // An unknown lot is reported against the bin for
                                            // binned items and against the location for non-binned
                                            // ones.
                                            if (item.IsBinnedItem)
                                            {
                                                if (inventoryStatus != null)
                                                {
                                                    error = "Lot number " + inventoryNumber + " doesn't exist in bin " + binName + " with an inventory status of " + inventoryStatus.Name + ".";
                                                }
                                                else
                                                {
                                                    error = "Lot number " + inventoryNumber + " doesn't exist in bin " + binName + ".";
                                                }
                                            }
                                            else
                                            {
                                                if (inventoryStatus != null)
                                                {
                                                    error = "Lot number " + inventoryNumber + " doesn't exist in selected location with an inventory status of " + inventoryStatus.Name + ".";
                                                }
                                                else
                                                {
                                                    error = "Lot number " + inventoryNumber + " doesn't exist in selected location.";
                                                }
                                            }
                                            isValid = false;
                                        }
                                    }
                                    else
                                    {
                                        // The request exceeds the item's total in the bin, so the
                                        // message names the lot but quotes the item total.
                                        if (item.IsBinnedItem)
                                        {
                                            if (inventoryStatus != null)
                                            {
                                                if (unitOfMeasure != null)
                                                {
                                                    error = "Attempted to pick more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                }
                                                else
                                                {
                                                    error = "Attempted to pick more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                                }
                                            }
                                            else
                                            {
                                                if (unitOfMeasure != null)
                                                {
                                                    error = "Attempted to pick more quantity than is available in bin " + binName + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                }
                                                else
                                                {
                                                    error = "Attempted to pick more quantity than is available in bin " + binName + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (inventoryStatus != null)
                                            {
                                                if (unitOfMeasure != null)
                                                {
                                                    error = "Attempted to pick more quantity than is available with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                }
                                                else
                                                {
                                                    error = "Attempted to pick more quantity than is available with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                                }
                                            }
                                            else
                                            {
                                                if (unitOfMeasure != null)
                                                {
                                                    error = "Attempted to pick more quantity than is available for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                                }
                                                else
                                                {
                                                    error = "Attempted to pick more quantity than is available for lot number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                                }
                                            }
                                        }
                                        isValid = false;
                                    }
                                }
                                else
                                {
                                    // A blank or whitespace-only lot number fails however much
                                    // stock is available.
                                    error = "A lot number must be provided when picking this item.";
                                    isValid = false;
                                }
                            }
                            else if (item.IsSerialItem)
                            {
                                // Serial items need a serial number that exists in the bin; only
                                // the item's total is compared with the quantity, not a per-serial
                                // figure.
                                if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                {
                                    //Make sure the quantity is available for the appropriate serial number
                                    if (quantity <= quantityAvailable)
                                    {
                                        InventoryNumber inventoryNum = bin.BinData[item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                        // An unmatched serial number fails; a serial that is found
                                        // passes with no further quantity check.
                                        if (inventoryNum == null)
                                        {
                                            error = inventoryNumber + " is not a valid serial number for item " + itemName + " .";
                                            isValid = false;
                                        }
                                    }
                                    else
                                    {
                                        // Serial over-quantity messages never include a unit name,
                                        // unlike the lot and plain messages.
                                        if (item.IsBinnedItem)
                                        {
                                            if (inventoryStatus != null)
                                            {
                                                error = "Attempted to pick more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                            }
                                            else
                                            {
                                                error = "Attempted to pick more quantity than is available in bin " + binName + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                            }
                                        }
                                        else
                                        {
                                            if (inventoryStatus != null)
                                            {
                                                error = "Attempted to pick more quantity than is available with a status of " + inventoryStatus.Name + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                            }
                                            else
                                            {
                                                error = "Attempted to pick more quantity than is available for serial number " + inventoryNumber + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                            }
                                        }
                                        isValid = false;
                                    }
                                }
                                else
                                {
                                    error = "A serial number must be provided when picking this item.";
                                    isValid = false;
                                }
                            }
                            else if (quantity > quantityAvailable)
                            {
                                if (item.IsBinnedItem)
                                {
                                    if (inventoryStatus != null)
                                    {
                                        if (unitOfMeasure != null)
                                        {
                                            error = "Attempted to pick more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + ". Remaining quantity in the bin is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                        }
                                        else
                                        {
                                            error = "Attempted to pick more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + ". Remaining quantity in the bin is " + quantityAvailable.ToString() + ".";
                                        }
                                    }
                                    else
                                    {
                                        if (unitOfMeasure != null)
                                        {
                                            error = "Attempted to pick more quantity than is available in bin " + binName + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                        }
                                        else
                                        {
                                            error = "Attempted to pick more quantity than is available in bin " + binName + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                        }
                                    }
                                }
                                else
                                {
                                    if (inventoryStatus != null)
                                    {
                                        if (unitOfMeasure != null)
                                        {
                                            error = "Attempted to pick more quantity than is available with a status of " + inventoryStatus.Name + ". Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                        }
                                        else
                                        {
                                            error = "Attempted to pick more quantity than is available with a status of " + inventoryStatus.Name + ". Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                        }
                                    }
                                    else
                                    {
                                        if (unitOfMeasure != null)
                                        {
                                            error = "Attempted to pick more quantity than is available. Remaining quantity of item is " + quantityAvailable.ToString() + " " + unitOfMeasure.UnitName + ".";
                                        }
                                        else
                                        {
                                            error = "Attempted to pick more quantity than is available. Remaining quantity of item is " + quantityAvailable.ToString() + ".";
                                        }
                                    }
                                }
                                isValid = false;
                            }
                        }
                        else
                        {
                            // Reached for any quantity of zero or less.
                            error = "A quantity must be provided when picking this item.";
                            isValid = false;
                        }
                    }
                    else
                    {
                        quantityAvailable = 0.00;
                        // The wording depends on whether the item is binned and whether a status
                        // was given; binned messages name the bin, others the location.
                        if (item.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                error = "Item " + itemName + " doesn't exist in bin " + binName + " with an inventory status of " + inventoryStatus.Name + ".";
                            }
                            else
                            {
                                error = "Item " + itemName + " doesn't exist in bin " + binName + ".";
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                error = "Item " + itemName + " doesn't exist with an inventory status of " + inventoryStatus.Name + " in the selected location.";
                            }
                            else
                            {
                                error = "Item " + itemName + " doesn't exist in the selected location.";
                            }
                        }
                        isValid = false;
                    }
                }
            }

            // error holds a message only when this is false; a passing check leaves it as "".
            return isValid;
        }

        #endregion
    }
}
