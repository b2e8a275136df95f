/*
 * Builds the grouped pick list for the picking page and gathers label data for printing.
 * GroupByKits rebuilds ItemsToPick from orderPickingModels. It makes one group per kit that has
 * pickable items, then one shared non-kit group where repeated items are merged, and it orders
 * each group by walk-route direction. The arrival-scan toggle adds or removes an "All Other Items"
 * group and finds it again by its title. SortListViewGroups moves finished rows to the end of each
 * group. Print walks every picking operation, collects order, item and lot or serial label data,
 * and then opens the label page with those lists.
 */
using MisaVio.Comparers;
using MisaVio.Common;
using static MisaVio.Common.ApplicationCommon;
using MisaVio.Models;
using BrisaRex;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;
using MidaDor;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = BrisaRex.DataObjects.Location;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
#region Private Methods

        /// <summary>
        /// Clears ItemsToPick first, so calling this again replaces the groups instead of adding to
        /// them. Kit groups come first, in order-then-kit sequence, and a kit group is added only
        /// if it holds at least one row. The non-kit group is always added last, even when empty.
        /// UpdatePickingInstructions runs only after every group is in place.
        /// </summary>
        private void GroupByKits()
        {
            itemGrouping = PickingItemGrouping.Kits;
            ItemsToPick.Clear();
            foreach (var orderModel in orderPickingModels)
            {
                foreach (var kitModel in orderModel.KitPickingModels)
                {
                    // The title gets a "KIT: " prefix and the second argument is the bare kit
                    // name. Groups are never merged across orders, so the same kit name in two
                    // orders gives two separate groups.
                    ItemPickingModelGroup group = new ItemPickingModelGroup("KIT: " + kitModel.KitName, kitModel.KitName);
                    foreach (var itemModel in kitModel.ItemPickingModels)
                    {
                        // Items that cannot be picked are left out of the list entirely rather
                        // than shown.
                        if (itemModel.CanPick)
                        {
                            ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                            item.KitName = kitModel.KitName;
                            item.LocationID = itemModel.LocationID;
                            // Zone, bin and sort key all come from walkRouteGenerator, keyed by
                            // item name and location ID.
                            item.Zone = walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                            item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                            item.Tote = orderModel.ToteNumber;
                            // The sort key is built from the bin resolved just above, so
                            // LocationToPickFrom must be set before this line.
                            item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                            // LocationName is filled only when a working location group is set and
                            // contains the item's location; otherwise the row keeps the value the
                            // constructor gave it.
                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                Location itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                                if (itemLocation != null)
                                {
                                    item.LocationName = itemLocation.LocationName;
                                }
                            }
                            group.Add(item);
                        }
                    }
                    if (group.Count > 0)
                    {
                        // If the direction is neither forward nor reverse, the group keeps the
                        // order in which items were added.
                        if (walkRouteDirection == WalkRouteDirection.ForwardWalkRoute)
                        {
                            group.Sort(new ItemGroupByComparer());
                        }
                        else if (walkRouteDirection == WalkRouteDirection.ReverseWalkRoute)
                        {
                            group.Sort(new ReverseItemGroupByComparer());
                        }
                        ItemsToPick.Add(group);
                    }
                }
            }
            // Every order's non-kit items share this one group, so rows for the same item can be
            // merged across orders.
            ItemPickingModelGroup nonKitGroup = new ItemPickingModelGroup("Non-Kit Items", "Non-Kit Items");
            foreach (var orderModel in orderPickingModels)
            {
                foreach (var itemModel in orderModel.ItemPickingModels)
                {
                    if (itemModel.CanPick)
                    {
                        ItemPickingListViewModel duplicatedItem = null;
                        // With a working location group, a match needs the same item name and
                        // location ID, so one item stocked in two locations gives two rows.
                        // Without a group, the name alone matches. For example, item A at location
                        // 1 and then at location 2 folds into the first row and keeps location 1.
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            duplicatedItem = nonKitGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
                        }
                        else
                        {
                            duplicatedItem = nonKitGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name));
                        }
                        // When the line has a unit of measure, a row is merged only if its parent
                        // unit type and unit internal ID also match. Only the first row found by
                        // name (and location) is compared.
                        if (itemModel.LineItemUnitOfMeasure != null)
                        {
                            if (duplicatedItem == null)
                            {
                                ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                                item.LocationID = itemModel.LocationID;
                                item.Zone = walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                item.Tote = orderModel.ToteNumber;
                                item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                                if (ApplicationCommon.WorkingLocationGroup != null)
                                {
                                    Location itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                                    if (itemLocation != null)
                                    {
                                        item.LocationName = itemLocation.LocationName;
                                    }
                                }
                                nonKitGroup.Add(item);
                            }
                            else
                            {
                                // Example: the existing row is in one unit and this line is in
                                // another unit of the same item, so the units differ and the line
                                // becomes its own row in the else branch.
                                if (duplicatedItem.ParentUnitOfMeasureType == itemModel.LineItemUnitOfMeasure.ParentUnitType
                                    && duplicatedItem.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID)
                                {
                                    // Picked, Remaining and QuantityToPick are summed. For
                                    // example, a row with picked 2 and remaining 3, plus a line
                                    // with picked 1 and remaining 4, becomes picked 3 and
                                    // remaining 7. Its texts become "3" and "7" followed by this
                                    // line's unit name.
                                    duplicatedItem.Picked += itemModel.Picked;
                                    duplicatedItem.Remaining += itemModel.Remaining;
                                    duplicatedItem.QuantityToPick += itemModel.QuantityToPick;
                                    duplicatedItem.PickedDisplayText = duplicatedItem.Picked.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                                    duplicatedItem.RemainingDisplayText = duplicatedItem.Remaining.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                                }
                                else
                                {
                                    // A same-item line with a different unit is shown as its own
                                    // row, resolved like a new row.
                                    ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                                    item.LocationID = itemModel.LocationID;
                                    item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                    item.Tote = orderModel.ToteNumber;
                                    item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                                    if (ApplicationCommon.WorkingLocationGroup != null)
                                    {
                                        Location itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                                        if (itemLocation != null)
                                        {
                                            item.LocationName = itemLocation.LocationName;
                                        }
                                    }
                                    nonKitGroup.Add(item);
                                }
                            }
                        }
                        else
                        {
                            // Without a line unit, any name (and location) match is merged,
                            // whatever the unit of the existing row.
                            if (duplicatedItem == null)
                            {
                                ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                                item.LocationID = itemModel.LocationID;
                                item.Zone = walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                item.Tote = orderModel.ToteNumber;
                                item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                                if (ApplicationCommon.WorkingLocationGroup != null)
                                {
                                    Location itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                                    if (itemLocation != null)
                                    {
                                        item.LocationName = itemLocation.LocationName;
                                    }
                                }
                                nonKitGroup.Add(item);
                            }
                            else
                            {
                                duplicatedItem.Picked += itemModel.Picked;
                                duplicatedItem.Remaining += itemModel.Remaining;
                                duplicatedItem.QuantityToPick += itemModel.QuantityToPick;
                                // With no unit there is no unit name, so the display texts are the
                                // bare summed numbers.
                                duplicatedItem.PickedDisplayText = duplicatedItem.Picked.ToString();
                                duplicatedItem.RemainingDisplayText = duplicatedItem.Remaining.ToString();
                            }
                        }
                    }
                }
            }
            // The non-kit group follows the same direction rule as the kit groups and stays in
            // insertion order for any other direction.
            if (walkRouteDirection == WalkRouteDirection.ForwardWalkRoute)
            {
                nonKitGroup.Sort(new ItemGroupByComparer());
            }
            else if (walkRouteDirection == WalkRouteDirection.ReverseWalkRoute)
            {
                nonKitGroup.Sort(new ReverseItemGroupByComparer());
            }
            ItemsToPick.Add(nonKitGroup);
            UpdatePickingInstructions();
        }

        /// <summary>
        /// The flag and the menu text are flipped together, and the text names the next action.
        /// While the extra group is shown, the menu offers "Hide Other Items". The change
        /// notification is raised by name after either branch so the bound menu text refreshes.
        /// </summary>
        private void ArrivalScanGlobalPaperTapeGroup()
        {
            if (showArrivalScanPaperTapeGroup)
            {
                GlobalPaperTapeMenuText = "Show Other Items";
                showArrivalScanPaperTapeGroup = false;
                RemoveArrivalScanGlobalPaperTapeGroup();
            }
            else
            {
                GlobalPaperTapeMenuText = "Hide Other Items";
                showArrivalScanPaperTapeGroup = true;
                CreateArrivalScanGlobalPaperTapeGroup();
            }
            RaisePropertyChanged("GlobalPaperTapeMenuText");
        }

        /// <summary>
        /// Rearranges rows inside each existing group in place; ItemsToPick itself is not changed.
        /// Groups with no finished rows, or with only finished rows, are skipped because moving
        /// would not change their order. Example: [A(0), B(2), C(0)] becomes [B, A, C], so both the
        /// unfinished and finished rows keep their relative order.
        /// </summary>
        private void SortListViewGroups()
        {
            foreach (var group in ItemsToPick)
            {
                List<ItemPickingListViewModel> itemsToMove = group.FindAll(x => x.Remaining == 0);
                if (itemsToMove.Count > 0 && itemsToMove.Count != group.Count)
                {
                    // Removal runs from the last index down, so each RemoveAt leaves the indexes
                    // still to be visited unchanged.
                    for (int i = group.Count - 1; i > -1; i--)
                    {
                        if (group[i].Remaining == 0)
                        {
                            group.RemoveAt(i);
                        }
                    }
                    // itemsToMove was captured before removal and keeps the original order, so
                    // finished rows are appended in the order they had.
                    foreach (ItemPickingListViewModel item in itemsToMove)
                    {
                        group.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every pickable item from each order through GetAllItemsToPick, including kit
        /// items. When binToPickFrom is set, binned items whose resolved bin equals it are left out
        /// and non-binned items are always included. When it is blank or whitespace, only binned
        /// items are included. Rows are marked PaperTapeViewEntry, get no zone or location name,
        /// and the group is appended unsorted at the end of ItemsToPick.
        /// </summary>
        private void CreateArrivalScanGlobalPaperTapeGroup()
        {
            ItemPickingModelGroup group = new ItemPickingModelGroup("All Other Items", "All Other Items");
            if (!string.IsNullOrWhiteSpace(binToPickFrom))
            {
                foreach (var orderModel in orderPickingModels)
                {
                    foreach (var itemModel in orderModel.GetAllItemsToPick())
                    {
                        if (itemModel.CanPick)
                        {
                            if (itemModel.InventoryItem.IsBinnedItem)
                            {
                                // The test is exact, case-sensitive string equality between the
                                // walk-route bin and binToPickFrom.
                                if (!walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID).Equals(binToPickFrom))
                                {
                                    ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                                    item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                    item.Tote = orderModel.ToteNumber;
                                    item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                                    item.PaperTapeViewEntry = true;
                                    group.Add(item);
                                }
                            }
                            else
                            {
                                ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                                item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                                item.Tote = orderModel.ToteNumber;
                                item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                                item.PaperTapeViewEntry = true;
                                group.Add(item);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var orderModel in orderPickingModels)
                {
                    foreach (var itemModel in orderModel.GetAllItemsToPick())
                    {
                        if (itemModel.InventoryItem.IsBinnedItem && itemModel.CanPick)
                        {
                            ItemPickingListViewModel item = new ItemPickingListViewModel(itemModel, configurationService);
                            item.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
                            item.Tote = orderModel.ToteNumber;
                            item.SortKey = walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, item.LocationToPickFrom);
                            item.PaperTapeViewEntry = true;
                            group.Add(item);
                        }
                    }
                }
            }
            ItemsToPick.Add(group);
        }

        private void RemoveArrivalScanGlobalPaperTapeGroup()
        {
            // Finds the group by exact title, so this string must stay equal to the one used in
            // CreateArrivalScanGlobalPaperTapeGroup; if no such group exists, nothing is removed.
            ItemPickingModelGroup group = ItemsToPick.FirstOrDefault(x => x.Title.Equals("All Other Items"));
            if (group != null)
            {
                ItemsToPick.Remove(group);
            }
        }

        /// <summary>
        /// Builds one order entry per distinct order number, one item entry per picking operation,
        /// and lot or serial entries keyed by number. If a binned item's bin cannot be resolved, an
        /// alert is shown and the method returns before navigating, so no label page opens with
        /// partial data.
        /// </summary>
        private async void Print()
        {
            Location itemLocation;
            Bin itemBin = null;
            InventoryNumber inventoryNumber = null;
            NavigationParameters parameters = new NavigationParameters();

            List<TransactionPrintData> availableOrderPrintData = new List<TransactionPrintData>();
            List<InventoryItemPrintData> availableInventoryItemPrintData = new List<InventoryItemPrintData>();
            List<InventoryNumberPrintData> availableInventoryNumberPrintData = new List<InventoryNumberPrintData>();
            List<BinPrintData> availableBinPrintData = new List<BinPrintData>();

            foreach (var orderModel in orderPickingModels)
            {
                // Orders are matched by order number. When several picking models share a number,
                // the first model's tote, company and custom fields are kept, and items from all
                // of them are still added.
                TransactionPrintData orderPrintData = availableOrderPrintData.FirstOrDefault(x => x.TransactionNumber.Equals(orderModel.OrderNumber));
                if (orderPrintData == null)
                {
                    orderPrintData = new TransactionPrintData();
                    orderPrintData.TransactionNumber = orderModel.OrderNumber;
                    orderPrintData.ToteNumber = orderModel.ToteNumber;
                    orderPrintData.Company = orderModel.Company;
                    orderPrintData.CustomFields = orderModel.OrderCustomFields;
                    // An order type other than these two leaves TransactionType unset.
                    switch (orderModel.OrderType)
                    {
                        case PickableOrder.PickableOrderType.SalesOrder:
                            orderPrintData.TransactionType = "Sales Order";
                            break;
                        case PickableOrder.PickableOrderType.TransferOrder:
                            orderPrintData.TransactionType = "Transfer Order";
                            break;
                    }
                    availableOrderPrintData.Add(orderPrintData);
                }

                foreach (var itemModel in orderModel.GetAllItemsToPick())
                {
                    // The location comes from itemLocations by the item's location ID and is used
                    // for every bin lookup below.
                    itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                    // Item entries are not merged, so an item picked in two operations, such as
                    // two lots, yields two item entries with their own quantity and status.
                    foreach (var operationModel in itemModel.PickingOperations)
                    {
                        InventoryItemPrintData inventoryItemData = new InventoryItemPrintData();
                        inventoryItemData.OrderNumber = itemModel.PickableOrderNumber;
                        inventoryItemData.Name = itemModel.InventoryItem.Name;
                        inventoryItemData.Description = itemModel.InventoryItem.Description;
                        inventoryItemData.UPC = itemModel.InventoryItem.UPC;
                        inventoryItemData.InventoryStatus = operationModel.StatusName;
                        inventoryItemData.Quantity = operationModel.Quantity;
                        inventoryItemData.CustomFields = itemModel.InventoryItem.CustomFields;
                        // Unit data and the company's unit precision are attached only when both
                        // the picked unit and the line unit exist; otherwise the entry has no unit
                        // fields.
                        if (operationModel.PickedUnitOfMeasure != null && itemModel.LineItemUnitOfMeasure != null)
                        {
                            inventoryItemData.UnitOfMeasure = operationModel.PickedUnitOfMeasure;
                            inventoryItemData.LineItemUnitOfMeasure = itemModel.LineItemUnitOfMeasure;
                            inventoryItemData.UnitOfMeasurePrecision = configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision;
                        }
                        availableInventoryItemPrintData.Add(inventoryItemData);

                        if (itemModel.InventoryItem.IsBinnedItem)
                        {
                            // The bin is resolved in this order: the operation's bin, then the
                            // license plate's current bin, then its virtual bin. For example, an
                            // operation with no bin but plate P sitting in bin X prints with X.
                            string pickedFromBin = operationModel.Bin;
                            // A license plate is looked up only when the operation has no bin name
                            // but does name a plate.
                            if (string.IsNullOrWhiteSpace(pickedFromBin) && !string.IsNullOrWhiteSpace(operationModel.LicensePlate))
                            {
                                LicensePlate itemLicensePlate = availableLicensePlates.FirstOrDefault(x => x.LicensePlateNumber == operationModel.LicensePlate);
                                if (itemLicensePlate != null)
                                {
                                    pickedFromBin = (itemLicensePlate.CurrentBin?.BinName) ?? (itemLicensePlate.VirtualBin?.BinName);
                                }
                            }
                            // A binned item with no resolvable bin cancels the whole print, not
                            // just this item.
                            if (string.IsNullOrWhiteSpace(pickedFromBin))
                            {
                                await ShowAlertDialog("Cannot Print", "Cannot print because no bin data could be found for " + itemModel.InventoryItem.Name + ".", "OK");
                                return;
                            }
                            // itemBin is also read by the lot and serial lookups below, so it
                            // has to be assigned on every path that reaches them.
                            itemBin = itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(pickedFromBin));
                            if (itemBin == null)
                            {
                                await ShowAlertDialog("Cannot Print", "Cannot print because no bin data could be found for " + itemModel.InventoryItem.Name + ".", "OK");
                                return;
                            }
                            // Bin entries are keyed by bin name alone, so a bin shared by two
                            // items keeps the first item's name.
                            if (!availableBinPrintData.Any(x => x.Name.Equals(pickedFromBin)))
                            {
                                availableBinPrintData.Add(new BinPrintData
                                {
                                    Name = pickedFromBin,
                                    Location = itemLocation.LocationName,
                                    ItemName = itemModel.InventoryItem.Name,
                                    CustomFields = itemBin.CustomFields
                                });
                            }
                        }
                        else
                        {
                            // Non-binned items use the location's bin flagged for non-binned
                            // items, so lot and serial data can still be read from its BinData.
                            itemBin = itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
                        }

                        // An item that is both lot and serial runs both blocks. The serial block
                        // then reuses inventoryNumberData and inventoryNumber, replacing what the
                        // lot block found.
                        if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
                        {
                            InventoryNumberPrintData inventoryNumberData = null;

                            if (itemModel.InventoryItem.IsLotItem)
                            {
                                // Lot entries are keyed by number and item, across all orders. A
                                // repeated lot number of the same item adds to the quantity of the
                                // first entry and keeps its bin, status and unit.
                                inventoryNumberData = availableInventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber) && x.ItemName.Equals(itemModel.InventoryItem.Name));
                                // Lot details come from the bin's data for this item's internal
                                // ID, matched by lot name. If no number matches, the entry is
                                // still added but has no dates or custom fields.
                                inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
                                if (inventoryNumberData == null)
                                {
                                    inventoryNumberData = new InventoryNumberPrintData();
                                    inventoryNumberData.ItemName = itemModel.InventoryItem.Name;
                                    inventoryNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                    inventoryNumberData.InventoryStatus = operationModel.StatusName;
                                    inventoryNumberData.Number = operationModel.LotNumber;
                                    inventoryNumberData.Quantity = operationModel.Quantity;
                                    if (inventoryNumber != null)
                                    {
                                        // ToShortDateString formats the dates in the device's
                                        // current culture.
                                        inventoryNumberData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
                                        inventoryNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                        inventoryNumberData.CustomFields = inventoryNumber.CustomFields;
                                    }
                                    if (itemModel.InventoryItem.IsBinnedItem)
                                    {
                                        // BinName is the operation's own bin, not the
                                        // license-plate fallback, so it stays empty for operations
                                        // that only named a plate.
                                        inventoryNumberData.BinName = operationModel.Bin;
                                    }
                                    availableInventoryNumberPrintData.Add(inventoryNumberData);
                                }
                                else
                                {
                                    inventoryNumberData.Quantity += operationModel.Quantity;
                                }
                            }
                            if (itemModel.InventoryItem.IsSerialItem)
                            {
                                // Serial entries are matched by number alone, regardless of item.
                                // A serial already present is neither added again nor given more
                                // quantity.
                                inventoryNumberData = availableInventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber));
                                inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
                                if (inventoryNumberData == null)
                                {
                                    inventoryNumberData = new InventoryNumberPrintData();
                                    inventoryNumberData.ItemName = itemModel.InventoryItem.Name;
                                    inventoryNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                    inventoryNumberData.InventoryStatus = operationModel.StatusName;
                                    inventoryNumberData.Number = operationModel.SerialNumber;
                                    inventoryNumberData.Quantity = operationModel.Quantity;
                                    if (inventoryNumber != null)
                                    {
                                        // Serial entries get a receipt date but no expiration
                                        // date, unlike lot entries.
                                        inventoryNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                        inventoryNumberData.CustomFields = inventoryNumber.CustomFields;
                                    }
                                    if (itemModel.InventoryItem.IsBinnedItem)
                                    {
                                        inventoryNumberData.BinName = operationModel.Bin;
                                    }
                                    availableInventoryNumberPrintData.Add(inventoryNumberData);
                                }
                            }
                        }
                    }
                }
            }

            // The label list and default label come from the company picking configuration,
            // unchanged.
            parameters.Add("AvailableLabels", configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels);
            parameters.Add("DefaultLabel", configurationService.CompanyConfiguration.PickingConfiguration.DefaultLabel);
            // The Tote print option is offered only in tote-based picking; both lists include
            // order, item, inventory number and submit result.
            if (toteBasedPicking)
            {
                parameters.Add("SupportedPrintingData", new List<PrintingDataSupport>() { PrintingDataSupport.Order, PrintingDataSupport.Tote, PrintingDataSupport.InventoryItem, PrintingDataSupport.InventoryNumber, PrintingDataSupport.SubmitResult });
            }
            else
            {
                parameters.Add("SupportedPrintingData", new List<PrintingDataSupport>() { PrintingDataSupport.Order, PrintingDataSupport.InventoryItem, PrintingDataSupport.InventoryNumber, PrintingDataSupport.SubmitResult });
            }
            parameters.Add("AvailableOrderPrintData", availableOrderPrintData);
            parameters.Add("AvailableInventoryItemPrintData", availableInventoryItemPrintData);
            parameters.Add("AvailableInventoryNumberPrintData", availableInventoryNumberPrintData);

            // Navigation happens only after every order and operation has been processed without
            // an early return.
            await NavigateToNewPage("PrintLabelPage", parameters);
        }

#endregion
    }
}
