/*
 * Builds the next-pick instruction for the order picking page, filters the pick list by a search
 * term, lets the user choose among rows that share an item name, and routes barcode scans. All of
 * this works on shared view-model state. ItemsToPick holds the grouped rows the list view shows.
 * orderPickingModels holds the underlying order lines. The suggested* fields, controlWithFocus and
 * selectedItemToPick carry values between calls. FilterItemList and the scan handler read
 * scannedItem, and the scan handler also writes it. Row changes made by a scan are queued to the
 * UI thread, so they happen after BarcodeScanned returns.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Models;
using BrisaRex.DataObjects;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Methods
        /// <summary>
        /// Walks ItemsToPick group by group and stops at the first row with a positive Remaining
        /// whose bin was not skipped. It copies that row's location, zone, bin or plate and item
        /// into the suggested* fields and composes NextItemToPick from them. For example, with
        /// location "Main", no zone, and bin "A1" held by plate "LP7", the text is "Pick item: X",
        /// a new line, then "From location: Main from bin: A1 from LP: LP7". When ItemsToPick is
        /// empty, NextItemToPick keeps its previous value.
        /// </summary>
        private void UpdatePickingInstructions()
        {
            // Both flags live outside the loops, but only the first line with a remaining quantity
            // whose bins were not all skipped ever fills them, because every path through that
            // line ends at the break further down.
            bool isLicensePlatePicking = false;
            string lpLocation = "";
            if (ItemsToPick.Count > 0)
            {
                // Cleared first so the checks after the loops can tell whether any row produced
                // text. A leftover instruction from an earlier call would otherwise end the search
                // at once and hide "Picking Complete".
                NextItemToPick = "";
                foreach (ItemPickingModelGroup list in ItemsToPick)
                {
                    foreach (ItemPickingListViewModel itemPickingModel in list)
                    {
                        // Rows with nothing left are passed over, so the order of groups and rows
                        // in ItemsToPick sets which line is suggested next.
                        if (itemPickingModel.Remaining > 0)
                        {
                            // prefill suggestions
                            if (itemPickingModel.HasLocationToPickFrom)
                            {
                                // This moves on to the next line in the group. NextItemToPick is
                                // still empty, so when no line in the group is found the outer
                                // loop goes on to the next group; if every group ends this way,
                                // the text becomes "Picking Complete".
                                if (itemPickingModel.LocationToPickFrom.Equals("All Bins Skipped"))
                                {
                                   continue;
                                }

                                // These are class fields, so the values stay set after this call
                                // until a later call or the completion branch overwrites them.
                                // suggestedBinOrBinlessLP may hold either a bin name or a license
                                // plate number; the lookup below tells which.
                                suggestedLocation = itemPickingModel.LocationName;
                                suggestedZone = itemPickingModel.Zone;
                                suggestedBinOrBinlessLP = itemPickingModel.LocationToPickFrom;
                                suggestedItem = itemPickingModel.ItemName;

                                // When availableLicensePlates is null, neither plate case is
                                // detected, and the value is shown as a plain bin.
                                if (availableLicensePlates != null)
                                {
                                    // An exact match on plate number means the suggestion is
                                    // itself a license plate. Otherwise the value is treated as a
                                    // bin, and the first plate whose CurrentBin name equals it
                                    // adds "from LP". Plates with no CurrentBin are passed over by
                                    // the null-conditional.
                                    if (availableLicensePlates.Any(x => x.LicensePlateNumber.Equals(suggestedBinOrBinlessLP)))
                                    {
                                        isLicensePlatePicking = true;
                                    }
                                    else
                                    {
                                        // if suggested lp is a valid bin then find lp assigned to it
                                        LicensePlate foundLicencePlate = availableLicensePlates.FirstOrDefault(x => x.CurrentBin?.BinName == suggestedBinOrBinlessLP);
                                        if (foundLicencePlate != null)
                                        {
                                            lpLocation = foundLicencePlate.LicensePlateNumber;
                                        }
                                    }
                                }

                                // The layout depends on three tests: whether there is a location
                                // name, whether there is a zone, and which plate case applies (the
                                // plate itself, a bin holding a plate, or a plain bin). That gives
                                // twelve wordings. With a location the text always spans two
                                // lines, and a zone goes last as "in zone Z".
                                if (!string.IsNullOrWhiteSpace(suggestedLocation))
                                {
                                    if (string.IsNullOrWhiteSpace(suggestedZone))
                                    {
                                        if (isLicensePlatePicking)
                                        {
                                            NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                             $"From location: {suggestedLocation} from license plate: {suggestedBinOrBinlessLP}";
                                        }
                                        else
                                        {
                                            if (string.IsNullOrWhiteSpace(lpLocation))
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $"From location: {suggestedLocation} from bin: {suggestedBinOrBinlessLP}";
                                            }
                                            else
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $"From location: {suggestedLocation} from bin: {suggestedBinOrBinlessLP} from LP: {lpLocation}";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (isLicensePlatePicking)
                                        {
                                            NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                             $"From location: {suggestedLocation} from license plate: {suggestedBinOrBinlessLP} in zone {suggestedZone}";
                                        }
                                        else
                                        {
                                            if (string.IsNullOrWhiteSpace(lpLocation))
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $"From location: {suggestedLocation} from bin: {suggestedBinOrBinlessLP} in zone {suggestedZone}";
                                            }
                                            else
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $"From location: {suggestedLocation} from bin: {suggestedBinOrBinlessLP} from LP: {lpLocation} in zone {suggestedZone}";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a location name, the plate-only and plain-bin cases
                                    // fit on one line. A bin that holds a plate moves to a second
                                    // line that begins with " From bin".
                                    if (string.IsNullOrWhiteSpace(suggestedZone))
                                    {
                                        if (isLicensePlatePicking)
                                        {
                                            NextItemToPick = $"Pick item: {suggestedItem} from license plate: {suggestedBinOrBinlessLP}";
                                        }
                                        else
                                        {
                                            if (string.IsNullOrWhiteSpace(lpLocation))
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem} from bin: {suggestedBinOrBinlessLP}";
                                            }
                                            else
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $" From bin: {suggestedBinOrBinlessLP} from license plate: {lpLocation}";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (isLicensePlatePicking)
                                        {
                                            NextItemToPick = $"Pick item: {suggestedItem} from license plate: {suggestedBinOrBinlessLP} in zone {suggestedZone}";
                                        }
                                        else
                                        {
                                            if (string.IsNullOrWhiteSpace(lpLocation))
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem} from bin: {suggestedBinOrBinlessLP} in zone {suggestedZone}";
                                            }
                                            else
                                            {
                                                NextItemToPick = $"Pick item: {suggestedItem}" + Environment.NewLine +
                                                                 $" From bin: {suggestedBinOrBinlessLP} from LP: {lpLocation} in zone {suggestedZone}";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A row with no location to pick from shows only item and
                                // location. The bin suggestion is cleared, but suggestedZone is
                                // not touched, so it keeps the value it last held.
                                suggestedLocation = itemPickingModel.LocationName;
                                suggestedBinOrBinlessLP = "";
                                suggestedItem = itemPickingModel.ItemName;
                                if (!string.IsNullOrWhiteSpace(suggestedLocation))
                                {
                                    NextItemToPick = $"Pick item: {suggestedItem} from location: {suggestedLocation}";
                                }
                                else
                                {
                                    NextItemToPick = $"Pick item: {suggestedItem}";
                                }
                            }
                            // Both branches end here once text is set, so no later row of this
                            // group is examined. The non-blank check after the inner loop then
                            // stops the outer loop as well.
                            break;
                        }
                    }

                    // This relies on every branch above leaving non-blank text. The skipped-bins
                    // continue leaves it blank, so the search goes on.
                    if (!string.IsNullOrWhiteSpace(NextItemToPick))
                    {
                        // found next item
                        break;
                    }
                }

                // Also reached when there are groups but every row is at zero remaining or has all
                // bins skipped. Only the bin and item suggestions are reset; location and zone
                // keep their last values.
                if (string.IsNullOrWhiteSpace(NextItemToPick))
                {
                    suggestedBinOrBinlessLP = "";
                    suggestedItem = "";
                    NextItemToPick = "Picking Complete";
                }
            }

            // Raised on every call, including when ItemsToPick was empty and the text did not
            // change.
            RaisePropertyChanged("NextItemToPick");
        }

        /// <summary>
        /// Collects every line from every order whose item name or UPC contains scannedItem;
        /// string.Contains is an ordinal, case-sensitive substring test, and scannedItem must be
        /// non-null. It then replaces ItemsToPick with a single "Search Result" group in which
        /// lines sharing an item name collapse into one row with summed Picked, Remaining and
        /// QuantityToPick. For example, "Bolt" with 3 remaining on one order and 2 on another
        /// becomes one row with 5 remaining.
        /// </summary>
        private void FilterItemList()
        {
            List<ItemPickingModel> matchingItemPickingModels = new List<ItemPickingModel>();
            foreach (OrderPickingModel orderPicking in orderPickingModels)
            {
                foreach (ItemPickingModel itemPickingModel in orderPicking.GetAllItemsToPick())
                {
                    if (itemPickingModel.InventoryItem.Name.Contains(scannedItem) || itemPickingModel.InventoryItem.UPC.Contains(scannedItem))
                    {
                        matchingItemPickingModels.Add(itemPickingModel);
                    }
                }
            }

            ItemPickingModelGroup searchResultPickingModelGroup = new ItemPickingModelGroup("Search Result", "Search Result");
            // After clearing, the list holds only the search group. A search with no matches still
            // adds an empty "Search Result" group, so ItemsToPick.Count ends at 1.
            ItemsToPick.Clear();
            foreach (ItemPickingModel itemPickingModel in matchingItemPickingModels)
            {
                // The merge key is the item name alone. Lines with other locations or units under
                // the same name fold into the first line's row, which keeps that first line's bin
                // and sort key.
                ItemPickingListViewModel itemPickingListViewModel = searchResultPickingModelGroup.FirstOrDefault(x => x.ItemName.Equals(itemPickingModel.InventoryItem.Name));
                if (itemPickingListViewModel == null)
                {
                    itemPickingListViewModel = new ItemPickingListViewModel(itemPickingModel, configurationService);
                    if (itemPickingModel.InventoryItem.IsBinnedItem)
                    {
                        // For binned items, the walk route generator picks the bin from item name
                        // and location ID, then the sort key for that bin. This code sets neither
                        // for non-binned lines.
                        itemPickingListViewModel.LocationToPickFrom = walkRouteGenerator.GetLocationForItem(itemPickingModel.InventoryItem.Name, itemPickingModel.LocationID);
                        itemPickingListViewModel.SortKey = walkRouteGenerator.GetSortKeyForBin(itemPickingModel.LocationID, itemPickingListViewModel.LocationToPickFrom);
                    }

                    if (itemPickingModel.LineItemUnitOfMeasure != null)
                    {
                        // On first sight of a serial item, the text uses the base unit name. This
                        // code sets no display text for other first-seen rows.
                        if (itemPickingModel.InventoryItem.IsSerialItem)
                        {
                            //serial items should always display as whole numbers
                            itemPickingListViewModel.RemainingDisplayText = $"{itemPickingListViewModel.Remaining.ToString()} {itemPickingModel.BaseUnitOfMeasure.UnitName}";
                            itemPickingListViewModel.PickedDisplayText = $"{itemPickingListViewModel.Picked.ToString()} {itemPickingModel.BaseUnitOfMeasure.UnitName}";
                        }

                    }

                    searchResultPickingModelGroup.Add(itemPickingListViewModel);
                }
                else
                {
                    // Totals accumulate, and the display text is rebuilt after each merge from the
                    // current line's units. Non-serial lines use the line unit, serial lines use
                    // the base unit, and lines without a line unit show bare numbers. For example,
                    // 3 then 2 of unit "Box" gives "5 Box".
                    itemPickingListViewModel.Picked += itemPickingModel.Picked;
                    itemPickingListViewModel.Remaining += itemPickingModel.Remaining;
                    itemPickingListViewModel.QuantityToPick += itemPickingModel.QuantityToPick;
                    if (itemPickingModel.LineItemUnitOfMeasure != null)
                    {
                        if (!itemPickingModel.InventoryItem.IsSerialItem)
                        {
                            itemPickingListViewModel.RemainingDisplayText = $"{itemPickingListViewModel.Remaining.ToString()} {itemPickingModel.LineItemUnitOfMeasure.UnitName}";
                            itemPickingListViewModel.PickedDisplayText = $"{itemPickingListViewModel.Picked.ToString()} {itemPickingModel.LineItemUnitOfMeasure.UnitName}";
                        }
                        else
                        {
                            //serial items should always display as whole numbers
                            itemPickingListViewModel.RemainingDisplayText = $"{itemPickingListViewModel.Remaining.ToString()} {itemPickingModel.BaseUnitOfMeasure.UnitName}";
                            itemPickingListViewModel.PickedDisplayText = $"{itemPickingListViewModel.Picked.ToString()} {itemPickingModel.BaseUnitOfMeasure.UnitName}";
                        }
                    }
                    else
                    {
                        itemPickingListViewModel.PickedDisplayText = itemPickingListViewModel.Picked.ToString();
                        itemPickingListViewModel.RemainingDisplayText = itemPickingListViewModel.Remaining.ToString();
                    }
                }
            }

            // The group is added only after it is fully built.
            ItemsToPick.Add(searchResultPickingModelGroup);
        }

        /// <summary>
        /// Gathers every row, across all groups, whose ItemName equals itemName exactly, and offers
        /// one action-sheet button per row. For Orders or Kits grouping, the label adds the group
        /// title and any unit. Otherwise, with a working location group, it adds the location and
        /// any unit; if neither applies, it adds only the unit. Returns true only when a listed
        /// label is picked, in which case selectedItemToPick is set to that row.
        /// </summary>
        private async Task<bool> PromptForItemToPick(string itemName)
        {
            List<string> buttonArray = new List<string>();
            Dictionary<string, ItemPickingListViewModel> buttonToItemMap = new Dictionary<string, ItemPickingListViewModel>();
            foreach (ItemPickingModelGroup list in ItemsToPick)
            {
                foreach (ItemPickingListViewModel item in list)
                {
                    if (item.ItemName.Equals(itemName))
                    {
                        string itemDisplay = item.ItemName;
                        if (itemGrouping == ApplicationCommon.PickingItemGrouping.Orders || itemGrouping == ApplicationCommon.PickingItemGrouping.Kits)
                        {
                            if (!string.IsNullOrWhiteSpace(item.UnitOfMeasureName))
                            {
                                itemDisplay += Environment.NewLine + list.Title;
                                itemDisplay += Environment.NewLine + "Unit Of Measure: " + item.UnitOfMeasureName;
                            }
                            else
                            {
                                itemDisplay += Environment.NewLine + list.Title;
                            }
                        }
                        else if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            if (!string.IsNullOrWhiteSpace(item.UnitOfMeasureName))
                            {
                                itemDisplay += Environment.NewLine + "Location: " + item.LocationName;
                                itemDisplay += Environment.NewLine + " Unit Of Measure: " + item.UnitOfMeasureName;
                            }
                            else
                            {
                                itemDisplay += Environment.NewLine + "Location: " + item.LocationName;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(item.UnitOfMeasureName))
                        {
                            itemDisplay += " Unit Of Measure: " + item.UnitOfMeasureName;
                        }


                        // Labels are dictionary keys, so they must be unique; repeats get a
                        // counter that starts at 2. Three rows labeled "Bolt" become "Bolt", "Bolt
                        // (2)" and "Bolt (3)". The loop also steps past a numbered label that is
                        // already taken.
                        string baseDisplay = itemDisplay;
                        int displayIndex = 2;
                        while (buttonToItemMap.ContainsKey(itemDisplay))
                        {
                            itemDisplay = baseDisplay + " (" + displayIndex++ + ")";
                        }

                        buttonArray.Add(itemDisplay);
                        buttonToItemMap.Add(itemDisplay, item);
                    }
                }
            }

            // On "Cancel" the short-circuit leaves selectedItemToPick unchanged. Any other label
            // missing from the map returns false and, through the out parameter, sets
            // selectedItemToPick to null.
            string action = await ShowActionSheetDialog("Select Item", "Cancel", null, buttonArray.ToArray());
            return !action.Equals("Cancel") && buttonToItemMap.TryGetValue(action, out selectedItemToPick);
        }

        /// <summary>
        /// Scans are ignored while either dialog flag is set. A barcode that maps to a page button
        /// runs that button's action. Any other scan goes to the bin or item handling, chosen by
        /// controlWithFocus.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // Once a barcode maps to a button, handling always ends here, even for a button name
            // not listed below. The text is then never read as a bin or an item.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string button))
            {
                switch (button)
                {
                    case "Submit":
                        // Submit runs only when the command allows it, just as a tap on a disabled
                        // button would do nothing.
                        if (SubmitCommand.CanExecute())
                        {
                            SubmitPick();
                        }
                        return;
                    case "Cancel":
                        CancelPick();
                        return;
                    case "Complete":
                        DoneAtBin();
                        return;
                }

                return;
            }

            // The scan can name its own target. Writing it into controlWithFocus makes that target
            // stick for later scans too.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            switch (controlWithFocus)
            {
                // Only a single-part barcode equal to binToPickFrom, compared case-sensitively,
                // sets the current bin. Any other bin scan is dropped without a message.
                // CheckListViewCount is queued to the UI thread.
                case 0:
                    // stop processing because don't bother parsing id from bin barcode
                    if (barcodeScanData.MultiPartData == null && barcodeScanData.BarcodeData.Equals(binToPickFrom))
                    {
                        currentBin = binToPickFrom;
                        RaisePropertyChanged(nameof(CurrentBin));
                        Device.BeginInvokeOnMainThread(CheckListViewCount);
                    }
                    break;
                // Every focus value other than 0 is treated as an item scan. A multi-part barcode
                // with a blank item identifier is dropped silently.
                case 1:
                default:
                    string itemId;
                    if (barcodeScanData.MultiPartData != null)
                    {
                        itemId = barcodeScanData.MultiPartData.ItemIdentifier;
                        if (string.IsNullOrWhiteSpace(itemId))
                        {
                            break;
                        }
                    }
                    else
                    {
                        itemId = barcodeScanData.BarcodeData;
                    }

                    int listViewCount = 0;
                    AlternateLookup lookup = null;
                    InventoryItem item = null;
                    List<ItemPickingModel> itemModels = new List<ItemPickingModel>();
                    Dictionary<string, string> assignedTotes = new Dictionary<string, string>();
                    List<AlternateLookup> alternateLookups = new List<AlternateLookup>();
                    // Each pickable line of every order is tested against the scanned code. Only
                    // that item's alternate lookups are passed in, so a lookup for one item cannot
                    // match another. Every matching line is kept, in order then line order.
                    foreach (OrderPickingModel orderPickingModel in orderPickingModels)
                    {
                        foreach (ItemPickingModel itemModel in orderPickingModel.GetAllItemsToPick())
                        {
                            if (itemModel.CanPick)
                            {
                                if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, itemModel.LocationID, itemModel.InventoryItem, allAlternateLookups?.Where(x => x.ItemID == itemModel.InventoryItem.InternalID), out lookup))
                                {
                                    itemModels.Add(itemModel);

                                    if (lookup != null)
                                    {
                                        alternateLookups.Add(lookup);
                                    }

                                    if (!string.IsNullOrWhiteSpace(orderPickingModel.ToteNumber) && !assignedTotes.ContainsKey(orderPickingModel.OrderNumber))
                                    {
                                        assignedTotes.Add(orderPickingModel.OrderNumber, orderPickingModel.ToteNumber);
                                    }
                                }
                            }
                        }
                    }

                    // The first matching line's item stands for the whole scan. If the code
                    // matches lines of several items, only the first item is handled below.
                    item = itemModels.FirstOrDefault()?.InventoryItem;
                    // A scan that matches no line gets PickItem's "Item Not Found" message.
                    if (item == null)
                    {
                        scannedItem = itemId;
                        PickItem(null, null);
                        break;
                    }

                    // This work is queued to the UI thread because it changes rows and
                    // ItemsListView. It runs after BarcodeScanned returns and uses the item and
                    // itemModels captured here. Only the first group, ItemsToPick[0], is searched,
                    // and only the first row with the item's name is changed.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        foreach (ItemPickingListViewModel viewModel in ItemsToPick[0])
                        {
                            listViewCount++;
                            if (viewModel.ItemName.Equals(item.Name))
                            {
                                // picking by serial so expand out all lines by quantity
                                if (item.IsSerialItem)
                                {
                                    viewModel.IsExpanded = true;
                                    viewModel.AlternateLookup = null;
                                    // Each matched line's Remaining is truncated to int before
                                    // summing. The row is picked in full only when its truncated
                                    // QuantityToPick equals that sum. For example, QuantityToPick
                                    // 4 with matched lines of 3 and 1 remaining gets picked;
                                    // otherwise the row is only expanded.
                                    int remaining = 0;
                                    foreach (ItemPickingModel itemModel in itemModels)
                                    {
                                        remaining += (int)itemModel.Remaining;
                                    }

                                    if ((int)viewModel.QuantityToPick == remaining)
                                    {
                                        // the count of all items to pick exceeds the remaining so the entire remaining is always selected
                                        viewModel.IsSelected = true;
                                        viewModel.Picked = viewModel.Remaining;
                                        viewModel.Remaining = 0.0;
                                    }
                                }
                                else
                                {
                                    // if it is a lot item or has more than 1 bin in the list then expand
                                    viewModel.IsExpanded = true;
                                    viewModel.AlternateLookup = null;
                                    // With the best-fit setting on, the row's whole remaining
                                    // quantity moves to picked, whether or not Remaining still
                                    // equals QuantityToPick.
                                    if (ApplicationCommon.AppSettings.UseQuantityBestFit)
                                    {
                                        if (viewModel.Remaining != viewModel.QuantityToPick)
                                        {
                                            // the count of all items to pick exceeds the remaining so the entire remaining is always selected
                                            viewModel.IsSelected = true;
                                            viewModel.Picked = viewModel.Remaining;
                                            viewModel.Remaining = 0.0;
                                        }
                                        else
                                        {
                                            // exact match select entire remaining
                                            viewModel.IsSelected = true;
                                            viewModel.Picked = viewModel.Remaining;
                                            viewModel.Remaining = 0.0;
                                        }
                                    }
                                    else
                                    {
                                        // With the setting off, the row is filled only when its
                                        // QuantityToPick is strictly greater than the matched
                                        // lines' total remaining. For example, 10 against 4 + 3 =
                                        // 7 moves the row's Remaining into Picked and sets
                                        // Remaining to 0. An equal or smaller quantity leaves the
                                        // row expanded but unpicked.
                                        double totalRemaining = 0.0;
                                        foreach (ItemPickingModel itemModel in itemModels)
                                        {
                                            totalRemaining += itemModel.Remaining;
                                        }

                                        if (viewModel.QuantityToPick > totalRemaining)
                                        {
                                            // the count of all items to pick exceeds the remaining so the entire remaining is always selected
                                            viewModel.IsSelected = true;
                                            viewModel.Picked = viewModel.Remaining;
                                            viewModel.Remaining = 0.0;
                                        }
                                    }
                                }

                                break;
                            }
                        }

                        // ItemsSource is reassigned so the list view shows the changed rows. This
                        // happens even when no row in the first group matched.
                        ItemsListView.ItemsSource = ItemsToPick;
                    });
                    break;
            }
        }
        #endregion
    }
}
