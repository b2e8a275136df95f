/*
 * Handles one scanned unit during order picking. AutoPickItem finds an order line for the scanned
 * item name that still has units remaining. When a row is selected, it uses that row's order and
 * bin. It can check a scanned serial number in real time, confirms that one unit is available,
 * records a pick of quantity one, lowers the cached bin quantities and redraws the list. Lot and
 * serial numbers come from the parsed barcode, and a rejected check clears them on that barcode
 * object. PopulateBinItems builds the single bin group shown in arrival scan mode and sets the
 * next-item hint, using the shared orderPickingModels, itemLocations, walkRouteGenerator and
 * defaultInventoryStatus state.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using BrisaRex.DataObjects;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using static MisaVio.Common.ApplicationCommon;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.Common;
using MisaVio.DataObjects;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region ValidationMethods
        /// <summary>
        /// Returns true only when one unit was picked. Each break inside the line loop leaves only
        /// the current order's lines. The order loop itself stops only after a successful pick, so
        /// after a rejection or skip the next order is still searched, and a matching line there
        /// can raise another alert.
        /// </summary>
        async Task<bool> AutoPickItem(string itemName, ParsedBarcodeData parsedBarcodeData)
        {
            // This is the lot or serial number passed to the quantity check. It stays empty for
            // items tracked by neither. For an item that is both lot and serial, the serial number
            // wins because it is assigned second.
            string inventoryNumber = "";
            string lotNumber = "";
            string serialNumber = "";
            bool retVal = false;
            // Once a matching line sets this, it stays true for the rest of the search, including
            // later lines and orders.
            bool validateQuantity = false;

            // The default inventory status is looked up once and kept in the field for later
            // calls. It stays null when inventory statuses are disabled or no status is marked
            // default.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled &&
                defaultInventoryStatus == null)
                defaultInventoryStatus = InventoryStatuses.FirstOrDefault(x => x.IsDefault);

            // Only non-blank lot and serial values are copied, so a barcode without them leaves
            // both local values as empty strings.
            if (parsedBarcodeData != null)
            {
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber))
                    lotNumber = parsedBarcodeData.LotNumber;
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber))
                    serialNumber = parsedBarcodeData.SerialNumber;
            }

            // Orders and their lines are walked in list order, and the first line that satisfies
            // the checks below is the one picked.
            foreach (OrderPickingModel order in orderPickingModels)
            {
                foreach (ItemPickingModel item in order.GetAllItemsToPick())
                {
                    // The item name must match exactly, using ordinal, case-sensitive
                    // string.Equals.
                    if (item.InventoryItem.Name.Equals(itemName))
                    {
                        // When a barcode was parsed, a lot item needs a lot number on it; without
                        // one, the rest of this order's lines are skipped.
                        if (item.InventoryItem.IsLotItem && parsedBarcodeData != null)
                        {
                            if (string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber))
                                break;
                            inventoryNumber = lotNumber;
                        }
                        // The same rule applies to serial items and the serial number. Because
                        // this runs after the lot check, the serial number becomes inventoryNumber
                        // for an item that is both.
                        if (item.InventoryItem.IsSerialItem && parsedBarcodeData != null)
                        {
                            if (string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber))
                                break;
                            inventoryNumber = serialNumber;
                        }
                        // Lot and serial items are quantity-checked only when barcode data exists,
                        // while other items always are. A line reaching the check below with
                        // validateQuantity still false is not picked.
                        if (item.InventoryItem.IsLotItem || item.InventoryItem.IsSerialItem)
                        {
                            if (parsedBarcodeData != null)
                            {
                                validateQuantity = true;
                            }
                        }
                        else
                        {
                            validateQuantity = true;
                        }
                        // With a row selected in the list, only a line from that row's order with
                        // units remaining can be picked, and the unit is taken from the selected
                        // row's bin. Lines from other orders, or with nothing remaining, are
                        // passed over.
                        if (selectedItemToPick != null)
                        {
                            if (selectedItemToPick.OrderNumber.Equals(item.PickableOrderNumber) && item.Remaining > 0)
                            {
                                // Real-time serial validation runs only when it is enabled, the
                                // line is a serial item and a serial number was scanned. It first
                                // finds the bin record the unit will come from in the selected
                                // row's location.
                                if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && item.InventoryItem.IsSerialItem &&
                                    !string.IsNullOrWhiteSpace(serialNumber))
                                {
                                    Bin bin;
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        // Binned items match the selected bin by name. Non-binned
                                        // items use the location's catch-all bin. When statuses
                                        // are enabled, both also require the default inventory
                                        // status.
                                        if (item.InventoryItem.IsBinnedItem)
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == selectedItemToPick.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == selectedItemToPick.LocationToPickFrom 
                                                && x.InventoryStatus.InternalID == defaultInventoryStatus.InternalID);
                                        else
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == selectedItemToPick.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == defaultInventoryStatus.InternalID);
                                    }
                                    else
                                    {
                                        if (item.InventoryItem.IsBinnedItem)
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == selectedItemToPick.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == selectedItemToPick.LocationToPickFrom);
                                        else
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == selectedItemToPick.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                                    }

                                    // When a request is sent and an error is reported, the
                                    // returned number is added to the bin's inventory numbers for
                                    // this item and the pick continues. When a request is sent
                                    // without error, the serial is cleared on the barcode and this
                                    // order's lines are skipped. If no request is sent, the pick
                                    // continues unchanged.
                                    var result = await ValidateSerialNumberExists(item.InventoryItem.InternalID, item.InventoryItem.ItemType, bin.InternalID, serialNumber, item.InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
                                    if (result.sendingRequestToServer)
                                    {
                                        if (result.error)
                                            bin.BinData[item.InventoryItem.InternalID].InventoryNumbers.Add(result.inventoryNumber);
                                        else
                                        {
                                            if (parsedBarcodeData != null)
                                                parsedBarcodeData.SerialNumber = "";
                                            break;
                                        }
                                    }
                                }

                                // Lot or serial items scanned without barcode data end here
                                // without a pick.
                                if (!validateQuantity)
                                    break;

                                // Asks whether one unit, in the line's unit of measure and the
                                // default status, is available at the selected bin for the given
                                // lot or serial number. On failure, message holds the text the
                                // alert shows.
                                if (validationService.ValidateQuantityAvailable(item.LocationID, itemName, selectedItemToPick.LocationToPickFrom, inventoryNumber,
                                    item.LineItemUnitOfMeasure, defaultInventoryStatus, 1, out string message))
                                {
                                    // Only binned items move the walk route's current location and
                                    // bin to where the unit was taken, with the license plate
                                    // reset.
                                    if (item.InventoryItem.IsBinnedItem)
                                    {
                                        walkRouteGenerator.CurrentLocation = item.LocationID;
                                        walkRouteGenerator.CurrentBin = selectedItemToPick.LocationToPickFrom;
                                        walkRouteGenerator.CurrentLicensePlate = "";
                                    }

                                    // The location name is recorded only when a working location
                                    // group is set. It can be null if the line's location is
                                    // missing from itemLocations. Otherwise an empty name is
                                    // passed.
                                    if (ApplicationCommon.WorkingLocationGroup != null)
                                        PickingWorkflowCommon.CreateOrUpdatePickOperation(item, defaultInventoryStatus, item.LineItemUnitOfMeasure, itemLocations.FirstOrDefault(x => x.InternalID ==
                                            item.LocationID)?.LocationName, "", "", selectedItemToPick.LocationToPickFrom, lotNumber, serialNumber, 1);
                                    else
                                        PickingWorkflowCommon.CreateOrUpdatePickOperation(item, defaultInventoryStatus, item.LineItemUnitOfMeasure, "", "", "", selectedItemToPick.LocationToPickFrom,
                                            lotNumber, serialNumber, 1);
                                    // Example: a line with Picked 2 and Remaining 3 becomes Picked
                                    // 3 and Remaining 2, and the message shows those two totals.
                                    item.Picked += 1;
                                    item.Remaining -= 1;
                                    messageService.Show("Picked Item: " + item.InventoryItem.Name + Environment.NewLine + "Total Picked: " + item.Picked + Environment.NewLine + "Total Remaining: " + item.Remaining);
                                    retVal = true;
                                }
                                else
                                {
                                    // On a failed quantity check, the lot and serial are cleared
                                    // on the caller's barcode object before the alert, and nothing
                                    // is picked.
                                    if (parsedBarcodeData != null)
                                    {
                                        parsedBarcodeData.LotNumber = "";
                                        parsedBarcodeData.SerialNumber = "";
                                    }
                                    await ShowAlertDialog("Validation Error", message, "OK");
                                }
                                // Picked or rejected, this ends the order's line loop. After a
                                // rejection, retVal is still false, so the next order is searched.
                                break;
                            }
                        }
                        else
                        {
                            // Without a selected row, the first matching line with units remaining
                            // is used. Binned items take their bin from the walk route's suggested
                            // location for this item at the line's location. Non-binned items keep
                            // an empty bin name.
                            if (item.Remaining > 0)
                            {
                                string binName = "";
                                if (item.InventoryItem.IsBinnedItem)
                                {
                                    binName = walkRouteGenerator.GetLocationForItem(itemName, item.LocationID);
                                }
                                // Same real-time serial check as above, but the bin is looked up
                                // in the line's own location using the walk-route bin name instead
                                // of a selected row's bin.
                                if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && item.InventoryItem.IsSerialItem &&
                                    !string.IsNullOrWhiteSpace(serialNumber))
                                {
                                    Bin bin;
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        if (item.InventoryItem.IsBinnedItem)
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == binName 
                                                && x.InventoryStatus.InternalID == defaultInventoryStatus.InternalID);
                                        else
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == defaultInventoryStatus.InternalID);
                                    }
                                    else
                                    {
                                        if (item.InventoryItem.IsBinnedItem)
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == binName);
                                        else
                                            bin = itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID).
                                                GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                                    }
                                    
                                    // Results are handled as above: a reported error adds the
                                    // number to the bin and continues. A sent request without
                                    // error clears the serial and skips this order's remaining
                                    // lines.
                                    var result = await ValidateSerialNumberExists(item.InventoryItem.InternalID, item.InventoryItem.ItemType, bin.InternalID, serialNumber, item.InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
                                    if (result.sendingRequestToServer)
                                    {
                                        if (result.error)
                                            bin.BinData[item.InventoryItem.InternalID].InventoryNumbers.Add(result.inventoryNumber);
                                        else
                                        {
                                            if (parsedBarcodeData != null)
                                                parsedBarcodeData.SerialNumber = "";
                                            break;
                                        }
                                    }
                                }

                                if (!validateQuantity)
                                    break;

                                // The quantity check here uses the walk-route bin name, which is
                                // empty for non-binned items.
                                if (validationService.ValidateQuantityAvailable(item.LocationID, itemName, binName, inventoryNumber, item.LineItemUnitOfMeasure, defaultInventoryStatus, 1, out string message))
                                {
                                    if (item.InventoryItem.IsBinnedItem)
                                    {
                                        walkRouteGenerator.CurrentLocation = item.LocationID;
                                        walkRouteGenerator.CurrentBin = binName;
                                        walkRouteGenerator.CurrentLicensePlate = "";
                                    }

                                    // Recorded like the selected-row case, except the bin recorded
                                    // is the walk-route bin.
                                    if (ApplicationCommon.WorkingLocationGroup != null)
                                        PickingWorkflowCommon.CreateOrUpdatePickOperation(item, defaultInventoryStatus, item.LineItemUnitOfMeasure, itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID)?.LocationName, "", "", binName,
                                            lotNumber, serialNumber, 1);
                                    else
                                        PickingWorkflowCommon.CreateOrUpdatePickOperation(item, defaultInventoryStatus, item.LineItemUnitOfMeasure, "", "", "", binName, lotNumber, serialNumber, 1);

                                    item.Picked += 1;
                                    item.Remaining -= 1;
                                    messageService.Show("Picked Item: " + item.InventoryItem.Name + Environment.NewLine + "Total Picked: " + item.Picked + Environment.NewLine + "Total Remaining: " + item.Remaining);
                                    retVal = true;
                                }
                                else
                                {
                                    if (parsedBarcodeData != null)
                                    {
                                        parsedBarcodeData.LotNumber = "";
                                        parsedBarcodeData.SerialNumber = "";
                                    }
                                    // The barcode's lot and serial are cleared above before this
                                    // alert so they are not reused.
                                    await ShowAlertDialog("Validation Error", message, "OK");
                                }
                                break;
                            }
                        }
                    }
                }
                // Stopping at the first successful pick keeps each call to exactly one unit.
                if (retVal)
                {
                    break;
                }
            }

            // The bookkeeping below runs only after a pick: logging, kit totals, the local bin
            // quantity cache and the list display.
            if (retVal)
            {
                loggingService.LogEvent($"{GetType().Name}", $"Auto picked item {itemName}", (int)System.Diagnostics.TraceLevel.Info);
                LogCurrentPickingModelInfo();
                // Kit picked quantities are recomputed across all orders now that a line's counts
                // have changed.
                PickingWorkflowCommon.UpdateKitQuantityPicked(orderPickingModels);
                // Every line of the scanned item, in every order, is visited here, not only the
                // line just picked. Each line whose location, bin and item entry resolve lowers
                // that bin's cached available quantity. Lines where any of these is missing only
                // log a warning.
                foreach (OrderPickingModel order in orderPickingModels)
                {
                    foreach (ItemPickingModel pickingModel in order.GetAllItemsToPick())
                    {
                        if (pickingModel.InventoryItem.Name.Equals(itemName))
                        {
                            // The location comes from the line itself, so lines at different
                            // locations update different caches.
                            Location location = itemLocations.FirstOrDefault(x => x.InternalID == pickingModel.LocationID);
                            Bin bin = null;
                            if (location != null)
                            {
                                // Binned items look for the walk route's bin for this item.
                                // Non-binned items use the location's catch-all bin. Either way,
                                // the bin must also match the default status when one is cached.
                                if (pickingModel.InventoryItem.IsBinnedItem)
                                {
                                    if (defaultInventoryStatus != null)
                                    {
                                        // With a default status, the first of the item's bins
                                        // matching both the walk-route name and that status is
                                        // taken. Without one, the first bin of the location with
                                        // that name is used.
                                        foreach (Bin availableBin in location.GetBinsForItem(pickingModel.InventoryItem.InternalID))
                                        {
                                            if (availableBin.BinName == walkRouteGenerator.GetLocationForItem(itemName, pickingModel.LocationID) && availableBin.InventoryStatus.InternalID == defaultInventoryStatus.InternalID)
                                            {
                                                bin = availableBin;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                        bin = location.Bins.FirstOrDefault(x => x.BinName == walkRouteGenerator.GetLocationForItem(itemName, pickingModel.LocationID));
                                }
                                else
                                {
                                    if (defaultInventoryStatus != null)
                                        bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == defaultInventoryStatus.InternalID);
                                    else
                                        bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                                }
                                if (bin != null)
                                {
                                    if (bin.BinData.ContainsKey(pickingModel.InventoryItem.InternalID))
                                    {
                                        // The amount subtracted depends on the units set. With no
                                        // line unit, it is a plain 1. Otherwise, one line unit is
                                        // converted into the item's stock unit, or into its sale
                                        // unit when no stock unit is set. If neither item unit is
                                        // set, nothing changes. Both sides are rounded to the
                                        // configured precision first. Example: with precision 2, a
                                        // cached 10.004 and a converted 0.5 give 9.5.
                                        if (pickingModel.LineItemUnitOfMeasure == null)
                                            bin.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable -= 1;
                                        else if (pickingModel.InventoryItem.StockUnitOfMeasure != null)
                                            bin.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                                Math.Round(ApplicationCommon.CalculateUOMQty(1, pickingModel.InventoryItem.StockUnitOfMeasure, pickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                        else if (pickingModel.InventoryItem.SaleUnitOfMeasure != null)
                                            bin.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                                Math.Round(ApplicationCommon.CalculateUOMQty(1, pickingModel.InventoryItem.SaleUnitOfMeasure, pickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                    }
                                    else
                                        loggingService.LogEvent($"{GetType().Name}", $"AutoPickItem(...) - Bin data dictionary doesn't contain a key for item {pickingModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                                }
                                else
                                    loggingService.LogEvent($"{GetType().Name}", $"AutoPickItem(...) - Unable to find bin object to update item inventory data for auto pick operation for item {pickingModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                            }
                            else
                                loggingService.LogEvent($"{GetType().Name}", $"AutoPickItem(...) - Unable to find location object to update item inventory data for auto pick operation for item {pickingModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                        }
                    }
                }
                // The list is rebuilt so it shows the new counts. Normal mode regroups by the
                // current grouping, and an unknown grouping leaves it as is. Arrival scan mode
                // redraws either the current bin or the non-binned items.
                if (!ArrivalScanMode)
                {
                    switch (itemGrouping)
                    {
                        case PickingItemGrouping.Items:
                        GroupByItems();
                        break;
                        case PickingItemGrouping.Kits:
                        GroupByKits();
                        break;
                        case PickingItemGrouping.Orders:
                        GroupByOrders();
                        break;
                        default:
                        break;
                    }
                }
                else
                {
                    // PopulateBinItems is async void, so this call returns at its first awaited
                    // dialog. AutoPickItem can therefore return before an overpick prompt is
                    // answered.
                    if (!string.IsNullOrWhiteSpace(currentBin))
                        PopulateBinItems(currentBin);
                    else
                        PopulateNonBinnedItems();
                }
            }
            // Submit and Save availability is re-evaluated whether or not a unit was picked.
            SubmitCommand.RaiseCanExecuteChanged();
            SaveCommand.RaiseCanExecuteChanged();
            return retVal;
        }

        /// <summary>
        /// Builds the one group shown in arrival scan mode for the given bin and replaces
        /// ItemsToPick with it. Items come from the walk route's list for its current bin, and only
        /// binned lines are included. Lines of the same item are merged into one row, matched by
        /// name and, when a unit is set, by unit type and unit ID.
        /// </summary>
        async void PopulateBinItems(string bin)
        {
            ItemPickingModelGroup pickingModelGroup = new ItemPickingModelGroup($"Bin: {bin}", $"Bin:{bin}");
            foreach (string itemName in walkRouteGenerator.GenerateItemsToPickForCurrentBin())
            {
                // Each item at the bin gets default overpick state if it has none: prompt pending
                // and overpicking off. Earlier answers are kept.
                if (!showItemOverpickPrompt.ContainsKey(itemName))
                    showItemOverpickPrompt.Add(itemName, true);
                if (!overpickItemSetting.ContainsKey(itemName))
                    overpickItemSetting.Add(itemName, false);
                foreach (OrderPickingModel order in orderPickingModels)
                {
                    foreach (ItemPickingModel item in order.GetAllItemsToPick())
                    {
                        if (item.InventoryItem.IsBinnedItem && item.InventoryItem.Name.Equals(itemName))
                        {
                            // Merging compares only against the first row with this item name. A
                            // line whose unit differs from that first row gets a row of its own,
                            // even if a later row has the same unit.
                            ItemPickingListViewModel existingItemPickingModel = pickingModelGroup.FirstOrDefault(x => x.ItemName.Equals(item.InventoryItem.Name));
                            if (item.LineItemUnitOfMeasure != null)
                            {
                                if (existingItemPickingModel == null)
                                {
                                    pickingModelGroup.Add(new ItemPickingListViewModel(item, configurationService)
                                    {
                                        LocationToPickFrom = bin,
                                        Zone = walkRouteGenerator.GetZoneForItem(itemName, item.LocationID),
                                        ShowOverpickingControls = configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking
                                    });
                                }
                                else
                                {
                                    // Same parent unit type and unit ID: the line's counts are
                                    // added into the row and shown with the unit name. Example:
                                    // rows of 3 and 2 remaining give 5 followed by the unit name.
                                    if (existingItemPickingModel.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType &&
                                        existingItemPickingModel.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID)
                                    {
                                        existingItemPickingModel.Remaining += item.Remaining;
                                        existingItemPickingModel.Picked += item.Picked;
                                        existingItemPickingModel.RemainingDisplayText = $"{existingItemPickingModel.Remaining} {item.LineItemUnitOfMeasure.UnitName}";
                                        existingItemPickingModel.PickedDisplayText = $"{existingItemPickingModel.Picked} {item.LineItemUnitOfMeasure.UnitName}";
                                    }
                                    else
                                    {
                                        pickingModelGroup.Add(new ItemPickingListViewModel(item, configurationService)
                                        {
                                            LocationToPickFrom = bin,
                                            Zone = walkRouteGenerator.GetZoneForItem(itemName, item.LocationID),
                                            ShowOverpickingControls = configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking
                                        });
                                    }
                                }
                            }
                            else
                            {
                                if (existingItemPickingModel == null)
                                {
                                    pickingModelGroup.Add(new ItemPickingListViewModel(item, configurationService)
                                    {
                                        LocationToPickFrom = bin,
                                        Zone = walkRouteGenerator.GetZoneForItem(itemName, item.LocationID),
                                        ShowOverpickingControls = configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking
                                    });
                                }
                                else
                                {
                                    // Lines without a unit of measure merge by name alone and show
                                    // bare numbers.
                                    existingItemPickingModel.Remaining += item.Remaining;
                                    existingItemPickingModel.Picked += item.Picked;
                                    existingItemPickingModel.PickedDisplayText = existingItemPickingModel.Picked.ToString();
                                    existingItemPickingModel.RemainingDisplayText = existingItemPickingModel.Remaining.ToString();
                                }
                            }
                        }
                    }
                }
            }

            // Only rows with nothing remaining are considered for overpicking.
            foreach (ItemPickingListViewModel itemPickingListViewModel in pickingModelGroup.FindAll(x => x.Remaining == 0))
            {
                //If the company is configured to allow over-picking, first check to see if there is an initial prompt that has not
                //been responded to by the worker. If a response has been given once before, then use the same response.  Otherwise
                //prompt the worker once to determine whether to continue picking.
                if (configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking &&
                    showItemOverpickPrompt.ContainsKey(itemPickingListViewModel.ItemName))
                {
                    // After the first answer, the flag is turned off and the answer saved, so
                    // later redraws of this bin take the else branch and reuse it.
                    if (showItemOverpickPrompt[itemPickingListViewModel.ItemName])
                    {
                        itemPickingListViewModel.OverpickItem = await ShowAlertDialog("Overpick Item", $"Overpicking is currently enabled and {itemPickingListViewModel.ItemName}'s quantity to pick has been satisfied. Do you wish to pick the item at other locations? ", "Yes", "No");
                        overpickItemSetting[itemPickingListViewModel.ItemName] = itemPickingListViewModel.OverpickItem;
                        showItemOverpickPrompt[itemPickingListViewModel.ItemName] = false;
                    }
                    else if (overpickItemSetting.ContainsKey(itemPickingListViewModel.ItemName))
                    {
                        itemPickingListViewModel.OverpickItem = overpickItemSetting[itemPickingListViewModel.ItemName];
                    }
                }
            }

            // The current-bin entry is locked and skipping allowed while this bin's items are
            // shown. The list is replaced, not appended to.
            EnableCurrentBin = false;
            SkipEnabled = true;
            ItemsToPick.Clear();
            ItemsToPick.Add(pickingModelGroup);

            // The paper tape group, when enabled, is added before the groups are sorted.
            if (showArrivalScanPaperTapeGroup)
            {
                CreateArrivalScanGlobalPaperTapeGroup();
            }
            SortListViewGroups();
            // The hint names the first row, in the group's order, that still has units remaining,
            // and stores its bin, zone and item in the suggested fields. Rows before it with
            // nothing left set the done text, which that row then overwrites. If no row has units
            // left, or the group is empty, the hint reports the bin as done.
            if (pickingModelGroup.Count > 0)
            {
                foreach(ItemPickingListViewModel itemPickingListViewModel in pickingModelGroup)
                {
                    if(itemPickingListViewModel.Remaining > 0)
                    {
                        suggestedBinOrBinlessLP = itemPickingListViewModel.LocationToPickFrom;
                        suggestedZone = itemPickingListViewModel.Zone;
                        suggestedItem = itemPickingListViewModel.ItemName;
                        // The zone appears in the hint only when the walk route returned one.
                        if (string.IsNullOrWhiteSpace(suggestedZone))
                        {
                            NextItemToPick = $"Pick item: {itemPickingListViewModel.ItemName} from bin: {bin}";
                            break;
                        }
                        NextItemToPick = $"Pick item: {itemPickingListViewModel.ItemName} from bin: {bin} in zone {suggestedZone}";
                        break;
                    }
                    else
                    {
                        NextItemToPick = $"Done at bin: {bin}";
                    }
                }
            }
            else
            {
                NextItemToPick = $"Done at bin: {bin}";
            }

            // The view is told about these three properties only after all of them are set.
            RaisePropertyChanged(nameof(SkipEnabled));
            RaisePropertyChanged(nameof(EnableCurrentBin));
            RaisePropertyChanged(nameof(NextItemToPick));
        }

        #endregion
    }
}
