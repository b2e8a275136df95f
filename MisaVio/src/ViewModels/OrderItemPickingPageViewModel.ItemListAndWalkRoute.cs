/*
 * Builds the grouped rows that the picking page lists from the order picking models and the walk
 * route generator's route, and changes the walk route direction. PopulateNonBinnedItems merges
 * every order's non-binned lines into a single group and sets the next-item prompt. GroupByItems
 * and GroupByOrders ask the walk route generator for a route and fill groups through
 * PopulateListViewItemGroup. That method hands each line to CreateOrUpdateItemListViewModel, first
 * for lines that lie on the route and then for every pickable line, so later lines add their
 * quantities into rows made earlier. ForwardWalkRoute and ReverseWalkRoute set the direction,
 * re-sort the route and rebuild the list for the current itemGrouping, all working on ItemsToPick,
 * orderPickingModels and walkRouteGenerator.
 */
using Microsoft.AppCenter.Crashes;
using MisaVio.Common;
using static MisaVio.Common.ApplicationCommon;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using MidaDor;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Merges the non-binned lines of all orders into one group, replaces ItemsToPick with it
        /// and sets NextItemToPick. For example, two orders that each have 3 remaining of the same
        /// item in the same unit give one row with Remaining 6 and the text "6" plus the unit name.
        /// </summary>
        private void PopulateNonBinnedItems()
        {
            // The same string serves as the group's title and its key.
            var groupDisplayString = "Non-Binned Items";
            var nonBinnedItemGroup = new ItemPickingModelGroup(groupDisplayString, groupDisplayString);

            foreach (var pickModel in this.orderPickingModels)
            {
                foreach (var item in pickModel.GetAllItemsToPick())
                {
                    if (!item.InventoryItem.IsBinnedItem)
                    {
                        // The match is by item name only, so FirstOrDefault always returns the
                        // earliest row with that name, whatever its unit.
                        var existingListViewItem = nonBinnedItemGroup.FirstOrDefault(x => x.ItemName.Equals(item.InventoryItem.Name));

                        if (item.LineItemUnitOfMeasure != null)
                        {
                            if (existingListViewItem == null)
                            {
                                var listViewItem = new ItemPickingListViewModel(item, this.configurationService);
                                nonBinnedItemGroup.Add(listViewItem);
                            }
                            else if (existingListViewItem.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType && existingListViewItem.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID)
                            {
                                // Quantities are merged only when the first row with this name has
                                // the same parent unit type and unit internal ID as the line; a
                                // different unit falls through to the branch that adds a separate
                                // row.
                                existingListViewItem.Remaining += item.Remaining;
                                existingListViewItem.Picked += item.Picked;
                                // The display text is rebuilt from the running totals rather than
                                // appended, so after 3 + 3 it reads "6" followed by the line's
                                // unit name.
                                existingListViewItem.RemainingDisplayText = existingListViewItem.Remaining.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
                                existingListViewItem.PickedDisplayText = existingListViewItem.Picked.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
                            }
                            else
                            {
                                // Same item name but a different unit of measure, so it gets its
                                // own row beside the first.
                                var listViewItem = new ItemPickingListViewModel(item, this.configurationService);
                                nonBinnedItemGroup.Add(listViewItem);
                            }

                        }
                        else
                        {
                            // Without a line unit of measure, lines with the same name always
                            // merge, and the display texts carry bare numbers with no unit.
                            if (existingListViewItem == null)
                            {
                                var listViewItem = new ItemPickingListViewModel(item, this.configurationService);
                                nonBinnedItemGroup.Add(listViewItem);
                            }
                            else
                            {
                                existingListViewItem.Remaining += item.Remaining;
                                existingListViewItem.Picked += item.Picked;
                                existingListViewItem.PickedDisplayText = existingListViewItem.Picked.ToString();
                                existingListViewItem.RemainingDisplayText = existingListViewItem.Remaining.ToString();
                            }
                        }
                    }
                }
            }

            // The group is added after every order has been walked, and clearing first makes it
            // the only group before the optional paper tape group joins.
            this.ItemsToPick.Clear();
            this.ItemsToPick.Add(nonBinnedItemGroup);

            // Now populate Arrival Scan Paper Tape Group (if applicable)
            if (this.showArrivalScanPaperTapeGroup)
            {
                // Called after the clear, so the paper tape group is not wiped along with the old
                // groups.
                this.CreateArrivalScanGlobalPaperTapeGroup();
            }

            // Sorting runs once, after every group has been added.
            this.SortListViewGroups();

            if (nonBinnedItemGroup.Count > 0)
            {
                // The prompt names the first row, in the group's current order, that still has
                // something remaining; the loop stops there.
                foreach (var pickItem in nonBinnedItemGroup)
                {
                    if (pickItem.Remaining > 0)
                    {
                        this.NextItemToPick = "Pick item: " + pickItem.ItemName;
                        break;
                    }
                    else
                    {
                        // Set for each finished row and then overwritten if a later row still has
                        // something remaining; if every row is at 0, the prompt ends as "Picking
                        // Complete".
                        this.NextItemToPick = "Picking Complete";
                    }
                }
            }
            else
            {
                // An empty group, for example an order with only binned items, counts as complete.
                this.NextItemToPick = "Picking Complete";
            }

            // Raised once, after the final prompt value is settled.
            this.RaisePropertyChanged("NextItemToPick");
        }

        /// <summary>
        /// Fills one group from the lines of every order in three passes. The first pass decides
        /// whether any binned item is still outstanding, the second adds a row for each line that
        /// sits on a walk route stop, and the third merges quantities for every pickable line or
        /// adds rows for lines not yet listed.
        /// </summary>
        private void PopulateListViewItemGroup(ItemPickingModelGroup listViewGroup, IEnumerable<WalkRouteLocation> walkRoute)
        {
            ItemPickingListViewModel itemExists;
            // Maps each binned item name to true only while every binned line with that name has
            // Remaining 0.
            var binnedItemCompletionStatus = new Dictionary<string, bool>();

            foreach (var pickModel in this.orderPickingModels)
            {
                foreach (var item in pickModel.GetAllItemsToPick())
                {
                    if (item.InventoryItem.IsBinnedItem)
                    {
                        if (binnedItemCompletionStatus.ContainsKey(item.InventoryItem.Name))
                        {
                            // Once a name is false it stays false; lines with 0 and then 2
                            // remaining turn true into false, and a later 0 does not change it
                            // back.
                            if (item.Remaining > 0 && binnedItemCompletionStatus[item.InventoryItem.Name])
                            {
                                binnedItemCompletionStatus[item.InventoryItem.Name] = false;
                            }
                        }
                        else
                        {
                            if (item.Remaining > 0)
                            {
                                binnedItemCompletionStatus.Add(item.InventoryItem.Name, false);
                            }
                            else
                            {
                                binnedItemCompletionStatus.Add(item.InventoryItem.Name, true);
                            }
                        }
                    }
                }
            }

            // When no binned item has anything outstanding, including when there are no binned
            // lines and the map is empty, CurrentBin is cleared.
            if (!binnedItemCompletionStatus.Values.Contains(false))
            {
                this.walkRouteGenerator.CurrentBin = String.Empty;
            }

            // Populate List View items (first those that are on the walk route)
            foreach (var itemLocation in walkRoute)
            {
                // For each route stop, every order's lines whose item name and LocationID equal
                // the stop are taken, so a line whose location is not on the route is not handled
                // in this pass.
                foreach (var pickModel in this.orderPickingModels)
                {
                    foreach (var itemModel in pickModel.GetAllItemsToPick().Where(x => x.InventoryItem.Name.Equals(itemLocation.InventoryItem.Name) && x.LocationID == itemLocation.LocationID))
                    {
                        if (itemModel.LineItemUnitOfMeasure != null)
                        {
                            // This lookup matches name, location and unit internal ID but not
                            // parent unit type, unlike the lookup in the merge pass below.
                            itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID && x.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID);
                        }
                        else
                        {
                            itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
                        }

                        // initialCreate true only adds a missing row and never changes an existing
                        // one, so no quantities are summed in this pass.
                        CreateOrUpdateItemListViewModel(listViewGroup, itemExists, itemModel, itemLocation, true);
                    }
                }
            }

            // Populate List View items that are not necessarily on the walk route (Non-Binned Items)
            foreach (var pickModel in this.orderPickingModels)
            {
                foreach (var itemModel in pickModel.GetAllItemsToPick())
                {
                    // Only lines that can be picked take part in the merge pass, so their
                    // quantities are the ones summed into the rows.
                    if (itemModel.CanPick)
                    {
                        if (itemModel.LineItemUnitOfMeasure != null)
                        {
                            // The parent unit type is part of this match; rows made in the first
                            // pass carry it, so the matching line's quantities go into that row.
                            itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID && x.ParentUnitOfMeasureType == itemModel.LineItemUnitOfMeasure.ParentUnitType && x.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID);
                        }
                        else
                        {
                            itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
                        }

                        // No route stop is passed; rows created from here take their zone, bin and
                        // sort key from the walk route generator instead.
                        CreateOrUpdateItemListViewModel(listViewGroup, itemExists, itemModel, null, false);
                    }
                }
            }
        }

        /// <summary>
        /// The same three passes as the overload above, limited to the lines of one order.
        /// </summary>
        private void PopulateListViewItemGroup(ItemPickingModelGroup listViewGroup, OrderPickingModel orderModel, IEnumerable<WalkRouteLocation> walkRoute)
        {
            ItemPickingListViewModel itemExists;
            var binnedItemCompletionStatus = new Dictionary<string, bool>();

            foreach (var item in orderModel.GetAllItemsToPick())
            {
                if (item.InventoryItem.IsBinnedItem)
                {
                    if (binnedItemCompletionStatus.ContainsKey(item.InventoryItem.Name))
                    {
                        if (item.Remaining > 0 && binnedItemCompletionStatus[item.InventoryItem.Name])
                        {
                            binnedItemCompletionStatus[item.InventoryItem.Name] = false;
                        }
                    }
                    else
                    {
                        if (item.Remaining > 0)
                        {
                            binnedItemCompletionStatus.Add(item.InventoryItem.Name, false);
                        }
                        else
                        {
                            binnedItemCompletionStatus.Add(item.InventoryItem.Name, true);
                        }
                    }
                }
            }

            // Because this runs once per order, in GroupByOrders any order with no binned item
            // outstanding clears CurrentBin, even if other orders still have binned work.
            if (!binnedItemCompletionStatus.Values.Contains(false))
            {
                this.walkRouteGenerator.CurrentBin = String.Empty;
            }

            // Populate List View items (first those that are on the walk route)
            foreach (var itemLocation in walkRoute)
            {
                // Only this order's lines at the stop's item and location are taken, so other
                // orders at the same bin do not add rows to this group.
                foreach (var itemModel in orderModel.GetAllItemsToPick().Where(x => x.InventoryItem.Name.Equals(itemLocation.InventoryItem.Name) && x.LocationID == itemLocation.LocationID))
                {
                    if (itemModel.LineItemUnitOfMeasure != null)
                    {
                        itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID && x.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID);
                    }
                    else
                    {
                        itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
                    }

                    // Adds a row only if the group has none for this item, location and unit;
                    // existing rows are left for the merge pass.
                    CreateOrUpdateItemListViewModel(listViewGroup, itemExists, itemModel, itemLocation, true);
                }
            }

            // Populate List View items that are not necessarily on the walk route (Non-Binned Items)
            foreach (var itemModel in orderModel.GetAllItemsToPick())
            {
                // The merge pass covers every pickable line of the order, on the route or not, and
                // sums its quantities into the matching row or adds a new row.
                if (itemModel.CanPick)
                {
                    if (itemModel.LineItemUnitOfMeasure != null)
                    {
                        itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID && x.ParentUnitOfMeasureType == itemModel.LineItemUnitOfMeasure.ParentUnitType && x.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID);
                    }
                    else
                    {
                        itemExists = listViewGroup.FirstOrDefault(x => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
                    }

                    // initialCreate false makes the callee add this line's quantities to an
                    // existing row or create one from the line itself.
                    CreateOrUpdateItemListViewModel(listViewGroup, itemExists, itemModel, null, false);
                }
            }
        }

        /// <summary>
        /// Adds or updates one row for a single line. With initialCreate true it only creates a
        /// missing row from the route stop, leaving quantities at their defaults. With
        /// initialCreate false it adds the line's Remaining, Picked and QuantityToPick into the
        /// matched row, or builds a new row from the line. Either way it leaves out rows for lines
        /// with nothing remaining when HideFullyPickedItems is set.
        /// </summary>
        private void CreateOrUpdateItemListViewModel(ItemPickingModelGroup listViewGroup, ItemPickingListViewModel listViewModel, ItemPickingModel itemModel, WalkRouteLocation itemLocation, bool initialCreate)
        {
            // itemLocation is only read in this branch, where the callers always pass a route
            // stop.
            if (initialCreate)
            {
                if (this.configurationService.AppSettings.Picking.HideFullyPickedItems)
                {
                    // The check comes before any row lookup, so a fully picked line adds nothing;
                    // the merge pass applies the same rule again.
                    if (itemModel.Remaining == 0)
                    {
                        return; // Hide this item, don't add it to the list
                    }
                }

                // item is initially created here so create a complete new ItemPickingListViewModel
                if (itemModel.LineItemUnitOfMeasure != null || itemModel.LocationID != 0)
                {
                    // Item has a UOM and is binned so add a listview item of it as such, otherwise if serialized item we don't have a base UOM
                    if (listViewModel == null)
                    {
                        // Quantities stay at their defaults here; the merge pass adds each
                        // matching line's quantities into this row.
                        listViewModel = new ItemPickingListViewModel()
                        {
                            OrderNumber = itemModel.PickableOrderNumber,
                            ItemName = itemModel.InventoryItem.Name,
                            ItemDescription = itemModel.InventoryItem.Description,
                            LocationID = itemModel.LocationID,
                            Zone = itemLocation.ZoneName,
                            LocationToPickFrom = itemLocation.LocationName,
                            SortKey = itemLocation.SortKey
                        };

                        // The unit fields are copied so that the merge pass lookup, which matches
                        // parent type and internal ID, finds this row.
                        if (itemModel.LineItemUnitOfMeasure != null)
                        {
                            listViewModel.ParentUnitOfMeasureType = itemModel.LineItemUnitOfMeasure.ParentUnitType;
                            listViewModel.UnitOfMeasureInternalID = itemModel.LineItemUnitOfMeasure.InternalID;
                            listViewModel.UnitOfMeasureName = itemModel.LineItemUnitOfMeasure.UnitName;
                        }

                        // With no working location group, or no location with this ID,
                        // LocationName is left unset.
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                            if (location != null)
                            {
                                listViewModel.LocationName = location.LocationName;
                            }
                        }

                        // For each custom control marked to show on this page, the matching
                        // company field is found by ID and then the item's value by FieldID. Each
                        // non-blank value is appended as "Label: value", and entries are separated
                        // by Environment.NewLine, so Color/Red and Size/L give "Color: Red" and
                        // "Size: L" on two lines.
                        if (this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Count > 0)
                        {
                            var customControlData = string.Empty;
                            foreach (var control in this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls)
                            {
                                if (control.ShowFieldOnOrderItemPage)
                                {
                                    var customField = this.configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);
                                    if (customField != null)
                                    {
                                        var customData = itemModel.InventoryItem.CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));
                                        if (customData != null && !string.IsNullOrWhiteSpace(customData.FieldValue))
                                        {
                                            if (!string.IsNullOrWhiteSpace(customControlData))
                                            {
                                                customControlData += Environment.NewLine;
                                            }

                                            customControlData += control.LabelText;
                                            customControlData += ": ";
                                            customControlData += customData.FieldValue;
                                        }
                                    }
                                }
                            }

                            // Assigned whenever at least one custom control exists, even if no
                            // value qualified and the text stays empty.
                            listViewModel.CustomControlData = customControlData;
                        }

                        listViewGroup.Add(listViewModel);
                    }
                }
                else
                {
                    // Non Binned Item or a item that is not UOM specific
                    if (listViewModel == null)
                    {
                        // Reached when the line has no unit of measure and LocationID is 0;
                        // LocationID and the unit fields are not set on this row.
                        var newListViewModel = new ItemPickingListViewModel()
                        {
                            OrderNumber = itemModel.PickableOrderNumber,
                            ItemName = itemModel.InventoryItem.Name,
                            ItemDescription = itemModel.InventoryItem.Description,
                            Zone = itemLocation.ZoneName,
                            LocationToPickFrom = itemLocation.LocationName,
                            SortKey = itemLocation.SortKey
                        };

                        // The same "Label: value" text is built as in the branch above.
                        if (this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Count > 0)
                        {
                            var customControlData = string.Empty;
                            foreach (var control in this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls)
                            {
                                if (control.ShowFieldOnOrderItemPage)
                                {
                                    var customField = this.configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);
                                    if (customField != null)
                                    {
                                        var customData = itemModel.InventoryItem.CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));
                                        if (customData != null && !string.IsNullOrWhiteSpace(customData.FieldValue))
                                        {
                                            if (!string.IsNullOrWhiteSpace(customControlData))
                                            {
                                                customControlData += Environment.NewLine;
                                            }

                                            customControlData += control.LabelText;
                                            customControlData += ": ";
                                            customControlData += customData.FieldValue;
                                        }
                                    }
                                }
                            }

                            newListViewModel.CustomControlData = customControlData;
                        }

                        // Only added when no row was found; an existing row is left unchanged in
                        // this pass.
                        listViewGroup.Add(newListViewModel);
                    }
                }
            }
            else
            {
                // The merge pass: an existing row has this line's quantities added, and otherwise
                // a new row is built.
                if (listViewModel != null)
                {
                    // Item has a UOM
                    if (itemModel.LineItemUnitOfMeasure != null)
                    {
                        // The matched row's position, kept for inserting a new row right after it.
                        var index = listViewGroup.IndexOf(listViewModel);
                        if (listViewModel != null)
                        {
                            // Totals accumulate across lines and orders, so a row created with
                            // zero quantities ends with the sum of every matching line, for
                            // example 2 + 5 remaining giving 7.
                            listViewModel.Remaining += itemModel.Remaining;
                            listViewModel.Picked += itemModel.Picked;
                            listViewModel.QuantityToPick += itemModel.QuantityToPick;

                            // Serial items show the base unit name after the totals, and other
                            // items show the line's unit name.
                            if (!itemModel.InventoryItem.IsSerialItem)
                            {
                                listViewModel.RemainingDisplayText = listViewModel.Remaining.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                                listViewModel.PickedDisplayText = listViewModel.Picked.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                            }
                            else
                            {
                                listViewModel.RemainingDisplayText = listViewModel.Remaining.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                                listViewModel.PickedDisplayText = listViewModel.Picked.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                            }
                        }
                        else
                        {
                            // new entry for UOM so create and add to list
                            listViewModel = new ItemPickingListViewModel(itemModel, this.configurationService)
                            {
                                LocationID = itemModel.LocationID,
                                Zone = this.walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID),
                                LocationToPickFrom = this.walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID)
                            };

                            listViewModel.SortKey = this.walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, listViewModel.LocationToPickFrom);
                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                                if (location != null)
                                {
                                    listViewModel.LocationName = location.LocationName;
                                }
                            }

                            // don't show if hideFullyPickedItems is set to true and remaining = 0
                            if (!this.configurationService.AppSettings.Picking.HideFullyPickedItems || itemModel.Remaining != 0)
                            {
                                // Placed right after the matched row so that both units of the
                                // same item sit together.
                                listViewGroup.Insert(index + 1, listViewModel);
                            }
                        }
                    }
                    else
                    {
                        // just update existing item
                        listViewModel.Remaining += itemModel.Remaining;
                        // A row without a unit of measure gets bare numeric display text after its
                        // totals grow.
                        listViewModel.Picked += itemModel.Picked;
                        listViewModel.QuantityToPick += itemModel.QuantityToPick;

                        listViewModel.PickedDisplayText = listViewModel.Picked.ToString();
                        listViewModel.RemainingDisplayText = listViewModel.Remaining.ToString();
                    }
                }
                else
                {
                    // A missing row here is usually a line not on the walk route; a route line
                    // skipped earlier because it was fully picked meets the same hide rule below
                    // and stays out.
                    if (itemModel.LineItemUnitOfMeasure != null)
                    {
                        // Item doesn't exist in list add it at this point
                        listViewModel = new ItemPickingListViewModel(itemModel, this.configurationService)
                        {
                            LocationID = itemModel.LocationID,
                            Zone = this.walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID),
                            LocationToPickFrom = this.walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID)
                        };

                        // The sort key comes from the walk route generator for this location and
                        // the bin name it returned, so the row sorts among the route's bins.
                        listViewModel.SortKey = this.walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, listViewModel.LocationToPickFrom);
                        // For serial items the display text is rebuilt with the base unit name
                        // instead of the line unit.
                        if (itemModel.InventoryItem.IsSerialItem)
                        {
                            listViewModel.RemainingDisplayText = listViewModel.Remaining.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                            listViewModel.PickedDisplayText = listViewModel.Picked.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                        }

                        // don't show if hideFullyPickedItems is set to true and remaining = 0
                        if (!this.configurationService.AppSettings.Picking.HideFullyPickedItems || itemModel.Remaining != 0)
                        {
                            listViewGroup.Add(listViewModel);
                        }
                    }
                    else
                    {
                        // Item doesn't exist, so add it
                        listViewModel = new ItemPickingListViewModel(itemModel, this.configurationService)
                        {
                            LocationID = itemModel.LocationID,
                            Zone = this.walkRouteGenerator.GetZoneForItem(itemModel.InventoryItem.Name, itemModel.LocationID),
                            LocationToPickFrom = this.walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, itemModel.LocationID)
                        };

                        // As for the unit branch, the sort key is looked up from the location and
                        // the returned bin.
                        listViewModel.SortKey = this.walkRouteGenerator.GetSortKeyForBin(itemModel.LocationID, listViewModel.LocationToPickFrom);
                        // LocationName is filled only when the working location group holds a
                        // location with this ID.
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                            if (location != null)
                            {
                                listViewModel.LocationName = location.LocationName;
                            }
                        }

                        // don't show if hideFullyPickedItems is set to true and remaining = 0
                        if (!this.configurationService.AppSettings.Picking.HideFullyPickedItems || itemModel.Remaining != 0)
                        {
                            listViewGroup.Add(listViewModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the route to run forward, then re-sorts it and rebuilds the list. It is async void
        /// and awaits the dialog, so the caller continues before the rest of the method runs.
        /// </summary>
        private async void ForwardWalkRoute()
        {
            ApplicationCommon.LogAppCenterEvent("WalkRouteDirectionChange", new Dictionary<string, string> { { "Workflow", "Picking" }, { "Direction", "Forward" } });

            // The question is only asked while a current bin is set; answering No keeps that bin,
            // and only Yes clears it.
            if (!string.IsNullOrWhiteSpace(this.walkRouteGenerator.CurrentBin))
            {
                if (await this.ShowAlertDialog("Reset Current Bin", "Do you want to reset the current bin and start picking based upon first item to pick based upon selected walk route direction?", "Yes", "No"))
                {
                    this.walkRouteGenerator.CurrentBin = String.Empty;
                }
            }

            // The direction changes whatever the answer to the dialog was.
            this.walkRouteDirection = WalkRouteDirection.ForwardWalkRoute;

            // The route is re-sorted before regrouping so that GenerateItemGatherWalkRoute, called
            // by the group methods, returns stops in the new order.
            this.walkRouteGenerator.SortWalkRoute(this.walkRouteDirection);

            // Lists are only rebuilt in standard item picking mode. In other modes the route is re-sorted
            // but the visible list is unchanged until the next regroup.
            if (this.configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
            {
                // itemGrouping holds the last grouping chosen by a group method; any other value
                // leaves the list as it is.
                switch (this.itemGrouping)
                {
                    case PickingItemGrouping.Items:
                        this.GroupByItems();
                        break;
                    case PickingItemGrouping.Orders:
                        this.GroupByOrders();
                        break;
                    case PickingItemGrouping.Kits:
                        this.GroupByKits();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors ForwardWalkRoute with the reverse direction: it logs the change, may clear the
        /// current bin, re-sorts the route and rebuilds the list.
        /// </summary>
        private async void ReverseWalkRoute()
        {
            ApplicationCommon.LogAppCenterEvent("WalkRouteDirectionChange", new Dictionary<string, string> { { "Workflow", "Picking" }, { "Direction", "Reverse" } });


            if (!string.IsNullOrWhiteSpace(this.walkRouteGenerator.CurrentBin))
            {
                if (await this.ShowAlertDialog("Reset Current Bin", "Do you want to reset the current bin and start picking based upon first item to pick based upon selected walk route direction?", "Yes", "No"))
                {
                    this.walkRouteGenerator.CurrentBin = String.Empty;
                }
            }

            this.walkRouteDirection = WalkRouteDirection.ReverseWalkRoute;

            // Sorted before the rebuild below, for the same reason as in ForwardWalkRoute.
            this.walkRouteGenerator.SortWalkRoute(this.walkRouteDirection);

            // As in ForwardWalkRoute, the visible list is only rebuilt in standard item picking
            // mode.
            if (this.configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
            {
                switch (this.itemGrouping)
                {
                    case PickingItemGrouping.Items:
                        this.GroupByItems();
                        break;
                    case PickingItemGrouping.Orders:
                        this.GroupByOrders();
                        break;
                    case PickingItemGrouping.Kits:
                        this.GroupByKits();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows every line from every order in a single "All Items" group, ordered by the current
        /// walk route, and records the Items grouping for later direction changes.
        /// </summary>
        private void GroupByItems()
        {
            this.itemGrouping = PickingItemGrouping.Items;

            var title = "All Items";
            var allItemGroup = new ItemPickingModelGroup(title, title);
            // The route is generated after any re-sort, so it reflects the current direction.
            var walkRoute = this.walkRouteGenerator.GenerateItemGatherWalkRoute();

            this.PopulateListViewItemGroup(allItemGroup, walkRoute);

            // The single group replaces all existing groups, including any order groups.
            this.ItemsToPick.Clear();
            this.ItemsToPick.Add(allItemGroup);

            this.SortListViewGroups();

            // Instructions are updated after sorting, so they follow the final order of the rows.
            this.UpdatePickingInstructions();
        }

        /// <summary>
        /// Builds one group per order number, each filled only from that order's lines against a
        /// single shared walk route, and records the Orders grouping.
        /// </summary>
        private void GroupByOrders()
        {
            this.itemGrouping = PickingItemGrouping.Orders;

            // Groups are collected in a local list and only added to ItemsToPick once every order
            // has been populated.
            this.ItemsToPick.Clear();
            ItemPickingModelGroup orderGroup;
            var itemPickingModelGroupList = new List<ItemPickingModelGroup>();
            var walkRoute = this.walkRouteGenerator.GenerateItemGatherWalkRoute();
            foreach (var orderModel in this.orderPickingModels)
            {
                // The lookup matches the whole title, which is "Order # " plus the number, so
                // only a group for the same order number is reused.
                orderGroup = itemPickingModelGroupList.FirstOrDefault(x => x.Title == "Order # " + orderModel.OrderNumber);
                if (orderGroup == null)
                {
                    // The order number is the group's key and "Order # " plus the number its
                    // title.
                    orderGroup = new ItemPickingModelGroup("Order # " + orderModel.OrderNumber, orderModel.OrderNumber);
                }

                // Each call may also clear CurrentBin, depending on whether this order still has
                // binned lines outstanding.
                this.PopulateListViewItemGroup(orderGroup, orderModel, walkRoute);

                // A group reused for a repeated order number is already in the list, so this
                // reference check keeps it from being added twice while its rows take in the
                // second model's lines.
                if (!itemPickingModelGroupList.Contains(orderGroup))
                {
                    itemPickingModelGroupList.Add(orderGroup);
                }
            }

            foreach (var orderPickGroup in itemPickingModelGroupList)
            {
                this.ItemsToPick.Add(orderPickGroup);
            }

            // Sorting and instruction updates run once, after all order groups are in ItemsToPick.
            this.SortListViewGroups();

            this.UpdatePickingInstructions();
        }
    }
}
