/*
 * Sets up the item picking screen from navigation parameters and works out which location fields
 * and inventory numbers the picker offers. Initialize reads the items, locations, walk route
 * generator, license plates and company configuration, then sets visibility and edit flags, tote,
 * unit of measure and starting quantity. It calls ToggleControlVisibilityForLicensePlates when
 * plates are passed, and UpdateAvailableInventoryNumbers for lot or serial items when the list
 * setting is on. UpdateAvailableInventoryNumbers reads the Show*Controls flags and the entered bin
 * or plate text, so those flags must be set before it runs. OnNavigatedTo stores the chosen
 * container and, on forward or back navigation, subscribes to scan, focus and entry-complete
 * events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Private Methods

        /// <summary>
        /// Rebuilds AvailableInventoryNumbers as the distinct lot or serial names with stock for
        /// the first item to pick, then decides whether the user may choose one. It auto-selects a
        /// number when one is pre-assigned or only one candidate exists. The lookup runs only when
        /// the location fields on screen have input; otherwise the list stays empty and selection
        /// is locked.
        /// </summary>
        private void UpdateAvailableInventoryNumbers()
        {
            // updateNumbers records whether there is enough location input to look up stock.
            // isAlsoPickingFromLicensePlate sends the lookup through the license plate helper
            // instead of reading the location's bins directly.
            var updateNumbers = false;
            var isAlsoPickingFromLicensePlate = false;
            Location location = null;
            (List<LicensePlate>, List<Bin>) defaultBinInformationValues = (null, null);

            // Cleared first so an old list never survives when the new input is not enough; an
            // empty list makes CanSelectInventoryNumber false at the end.
            AvailableInventoryNumbers.Clear();

            // When both bin and plate fields are shown, text in either one is enough. Example:
            // EnteredBin "A1" with an empty plate still runs the lookup.
            if (ShowBinControls && ShowLicensePlateControls)
            {
                isAlsoPickingFromLicensePlate = true;

                if (!string.IsNullOrWhiteSpace(EnteredBin) || !string.IsNullOrWhiteSpace(EnteredLicensePlate))
                {
                    updateNumbers = true;
                }
            }
            else if (ShowBinControls)
            {
                if (!string.IsNullOrWhiteSpace(EnteredBin))
                {
                    updateNumbers = true;
                }
            }
            else if (ShowLicensePlateControls)
            {
                isAlsoPickingFromLicensePlate = true;

                if (!string.IsNullOrWhiteSpace(EnteredLicensePlate))
                {
                    updateNumbers = true;
                }
            }
            else if (ShowBinOrLPControls)
            {
                isAlsoPickingFromLicensePlate = true;

                if (!string.IsNullOrWhiteSpace(EnteredBinOrLicensePlate))
                {
                    updateNumbers = true;
                }
            }
            else
            {
                // No bin or plate field is shown, so there is no input to wait for and the lookup
                // always runs.
                updateNumbers = true;
            }

            if (updateNumbers)
            {
                // Only the first item's location and inventory item are used throughout this
                // method. If no location matches, nothing is added and selection ends up locked.
                location = itemLocations
                    .FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                if (location != null)
                {
                    if (isAlsoPickingFromLicensePlate)
                    {
                        // True means the numbers are read from a license plate (the first entry of
                        // Item1); false reads them from the bins in Item2.
                        var nonZeroBalanceLicensePlate = false;

                        if (ShowBinControls && ShowLicensePlateControls)
                        {
                            // The helper returns a pair: Item1 is a list of license plates and
                            // Item2 a list of bins, computed from the location, item, plates and
                            // the entered bin and plate text.
                            defaultBinInformationValues =
                                PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
                                    location, itemsToPick.First().InventoryItem, licensePlates, null,
                                    ShowInventoryStatusControls, EnteredBin, EnteredLicensePlate, "");

                            // Exactly one returned plate is read directly; several plates, or
                            // none, use the bin data instead. Example: 1 plate and 3 bins takes
                            // the plate path, 2 plates and 3 bins the bin path.
                            if (defaultBinInformationValues.Item1.Count > 0 &&
                                defaultBinInformationValues.Item2.Count > 0)
                            {
                                if (defaultBinInformationValues.Item1.Count == 1)
                                {
                                    nonZeroBalanceLicensePlate = true;
                                }
                                else
                                {
                                    nonZeroBalanceLicensePlate = false;
                                }
                            }
                            else if (defaultBinInformationValues.Item1.Count > 0)
                            {
                                if (defaultBinInformationValues.Item1.Count == 1)
                                {
                                    nonZeroBalanceLicensePlate = true;
                                }
                            }
                            else
                            {
                                nonZeroBalanceLicensePlate = false;
                            }
                        }
                        else if (ShowBinOrLPControls)
                        {
                            // In the combined field the text may be a bin or a plate, so it goes
                            // in the last argument and the separate bin and plate arguments are
                            // empty.
                            defaultBinInformationValues =
                                PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
                                    location, itemsToPick.First().InventoryItem, licensePlates, null,
                                    ShowInventoryStatusControls, "", "", EnteredBinOrLicensePlate);

                            if (defaultBinInformationValues.Item1.Count > 0 &&
                                defaultBinInformationValues.Item2.Count > 0)
                            {
                                // When bins also came back, the plate path is taken only if a
                                // returned plate number equals the typed text exactly; otherwise
                                // the text is treated as a bin. When only plates came back, the
                                // plate path is used whatever their count.
                                if (defaultBinInformationValues.Item1.Any(x => x.LicensePlateNumber == EnteredBinOrLicensePlate))
                                {
                                    nonZeroBalanceLicensePlate = true;
                                }
                                else
                                {
                                    nonZeroBalanceLicensePlate = false;
                                }
                            }
                            else if (defaultBinInformationValues.Item1.Count > 0)
                            {
                                nonZeroBalanceLicensePlate = true;
                            }
                            else
                            {
                                nonZeroBalanceLicensePlate = false;
                            }
                        }
                        else
                        {
                            // Plate-only screen: exactly one returned plate takes the plate path;
                            // any other count leaves the flag false and reads the Item2 bins.
                            defaultBinInformationValues =
                                PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
                                    location, itemsToPick.First().InventoryItem, licensePlates, null,
                                    ShowInventoryStatusControls, "", EnteredLicensePlate, "");

                            if (defaultBinInformationValues.Item1.Count == 1)
                            {
                                nonZeroBalanceLicensePlate = true;
                            }
                        }

                        if (nonZeroBalanceLicensePlate)
                        {
                            // Numbers come from the first returned plate only. Entries with zero
                            // or negative quantity are skipped, and Contains keeps each name once.
                            // Lot items add lot numbers, serial items serial numbers; an item that
                            // is neither adds nothing.
                            foreach (var licensePlateItem in defaultBinInformationValues.Item1.First().LicensePlateItems)
                            {
                                if (licensePlateItem.Quantity > 0)
                                {
                                    if (IsLotItem)
                                    {
                                        if (!AvailableInventoryNumbers.Contains(licensePlateItem.LotNumber))
                                        {
                                            AvailableInventoryNumbers.Add(licensePlateItem.LotNumber);
                                        }
                                    }
                                    else if (IsSerialItem)
                                    {
                                        if (!AvailableInventoryNumbers.Contains(licensePlateItem.SerialNumber))
                                        {
                                            AvailableInventoryNumbers.Add(licensePlateItem.SerialNumber);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (var returnedBin in defaultBinInformationValues.Item2)
                            {
                                // Each bin's BinData is looked up by the item's InternalID, and
                                // only numbers with QuantityAvailable above zero are added, each
                                // name once across all bins.
                                foreach (var inventoryNumber in returnedBin.BinData[
                                        itemsToPick.First().InventoryItem.InternalID]
                                    .InventoryNumbers)
                                {
                                    if (inventoryNumber.QuantityAvailable > 0 &&
                                        !AvailableInventoryNumbers.Contains(inventoryNumber.Name))
                                    {
                                        AvailableInventoryNumbers.Add(inventoryNumber.Name);
                                    }
                                }
                            }
                        }
                    }
                    else /*Not also picking from a License Plate*/
                    {
                        // Without license plates the bins come straight from the location. For a
                        // binned item only the bin whose name equals EnteredBin is read; a
                        // non-binned item reads every bin returned for it.
                        foreach (var bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            //Only items that do not contain Bins will contain the NonBinned Bin.
                            if (itemsToPick.First().InventoryItem.IsBinnedItem && bin.BinName != EnteredBin)
                            {
                                continue;
                            }

                            foreach (var inventoryNumber in bin.BinData[itemsToPick.First().InventoryItem.InternalID]
                                .InventoryNumbers)
                            {
                                if (inventoryNumber.QuantityAvailable > 0 &&
                                    !AvailableInventoryNumbers.Contains(inventoryNumber.Name))
                                {
                                    AvailableInventoryNumbers.Add(inventoryNumber.Name);
                                }
                            }
                        }
                    }
                }
            }

            // Selection rules in order: a pre-assigned number wins, then a single candidate is
            // chosen automatically, otherwise the user picks from the list.
            if (AvailableInventoryNumbers.Any())
            {
                // If a pre-assigned number exists but none is found below,
                // CanSelectInventoryNumber keeps its current value; Initialize sets it true just
                // before calling this method.
                if (itemsToPick.First().PreAssignedInventoryNumbers.Count() > 0)
                {
                    string preAssignedInventoryNumber = null;

                    // Binned items get their number from the walk route generator, keyed by the
                    // first item's name and location.
                    if (itemsToPick.First().InventoryItem.IsBinnedItem)
                    {
                        preAssignedInventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(
                                itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
                    }
                    else
                    {
                        // Non-binned items scan every item's pre-assigned numbers and take the
                        // first whose stored value is below its Quantity. Example: Quantity 5 with
                        // stored value 2 is chosen; stored value 5 is skipped. The inner break and
                        // the check below stop at the first hit across all items.
                        foreach (var item in itemsToPick)
                        {
                            if (item.PreAssignedInventoryNumbers.Count > 0)
                            {
                                foreach (var inventoryNumber in item.PreAssignedInventoryNumbers.Keys)
                                {
                                    if (item.PreAssignedInventoryNumbers[inventoryNumber] < inventoryNumber.Quantity)
                                    {
                                        preAssignedInventoryNumber = inventoryNumber.Name;
                                        break;
                                    }
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(preAssignedInventoryNumber))
                            {
                                break;
                            }
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(preAssignedInventoryNumber))
                    {
                        // A found number becomes the selection and the picker is locked so it
                        // cannot be changed.
                        CanSelectInventoryNumber = false;
                        SelectedInventoryNumber = preAssignedInventoryNumber;
                        RaisePropertyChanged("SelectedInventoryNumber");
                    }
                }
                else if (AvailableInventoryNumbers.Count == 1)
                {
                    // Example: one lot with stock gives a list of one, which is selected and
                    // locked; two lots leave the picker open for the user.
                    CanSelectInventoryNumber = false;
                    SelectedInventoryNumber = AvailableInventoryNumbers.First();
                    RaisePropertyChanged("SelectedInventoryNumber");
                }
                else
                {
                    CanSelectInventoryNumber = true;
                }
            }
            else
            {
                // Nothing in stock for the given input, so there is nothing to choose.
                CanSelectInventoryNumber = false;
            }

            // Raised once here because every branch above may change the flag.
            RaisePropertyChanged("CanSelectInventoryNumber");
        }

        /// <summary>
        /// Sets ShowBinControls, ShowLicensePlateControls or ShowBinOrLPControls when license
        /// plates are passed in, by comparing the bins that hold plates with the item's bins that
        /// still hold stock. Flags are only ever set true here, so one not reached keeps its
        /// earlier value, and non-binned items set none.
        /// </summary>
        private void ToggleControlVisibilityForLicensePlates()
        {
            // Holds the current bin ID of every plate with repeats: a bin holding two plates
            // appears twice, which the Distinct comparisons below rely on.
            var binsWithAssignedLPs = new List<int>();

            // Holds the item's non-virtual bins, across all locations, whose remaining quantity is
            // above zero, each ID once.
            var binsWithAssignedLPsForItem = new List<int>();

            foreach (var licensePlate in licensePlates)
            {
                if (licensePlate.CurrentBin != null)
                {
                    binsWithAssignedLPs.Add(licensePlate.CurrentBin.InternalID);
                }
            }

            foreach (var location in itemLocations)
            {
                foreach (var bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                {
                    // Remaining quantity is computed from the plates and the configured
                    // unit-of-measure precision; zero or less excludes the bin, and the Contains
                    // check keeps an ID once when several locations return the same bin.
                    if (bin.Virtual ||
                        ApplicationCommon.GetRemainingQuantityInBin(
                            licensePlates, bin, itemsToPick.First().InventoryItem, "",
                            configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) <= 0 ||
                        binsWithAssignedLPsForItem.Contains(bin.InternalID))
                    {
                        continue;
                    }

                    binsWithAssignedLPsForItem.Add(bin.InternalID);
                }
            }

            //It's a Binned Item
            if (itemsToPick.First().InventoryItem.IsBinnedItem)
            {
                //There are no Bins/License Plates assigned to this item.  We have to pick from both.
                if (binsWithAssignedLPsForItem.Count == 0)
                {
                    // No item bin qualifies. If some plates sit in bins, the Distinct check
                    // decides the layout; if no plate has a bin, only the plate field is shown.
                    if (binsWithAssignedLPs.Count > 0)
                    {
                        //If all the bins are LP only, don't show bin field.
                        if (binsWithAssignedLPs.Count == binsWithAssignedLPs.Distinct().Count())
                        {
                            // Equal counts mean no bin holds more than one plate. Example: plate
                            // bins [4, 9] give 2 == 2, so one combined field is shown; [4, 4, 9]
                            // give 3 != 2, so separate bin and plate fields are shown.
                            ShowBinOrLPControls = true;
                        }
                        else
                        {
                            //One of the bins has Bins Assigned to it.  Show the Bin field.
                            ShowBinControls = true;
                            //Show the License Plate field.
                            ShowLicensePlateControls = true;
                        }
                    }
                    else
                    {
                        ShowLicensePlateControls = true;
                    }
                }
                //There are bins/License Plates assigned to this item.  Check if any of the bins match the bins with assigned LPs
                else
                {
                    // Item bins qualify. A bin holding more than one plate, or a qualifying bin
                    // that also holds a plate, shows both fields; otherwise, or when no plate has
                    // a bin, the combined field is shown.
                    if (binsWithAssignedLPs.Count > 0)
                    {
                        //If any of the bins are LPs, show bin field.
                        if (binsWithAssignedLPs.Count != binsWithAssignedLPs.Distinct().Count())
                        {
                            ShowBinControls = true;
                            ShowLicensePlateControls = true;
                        }
                        else
                        {
                            // Example: qualifying bins [3, 5] and plate bins [5, 8] share bin 5,
                            // so both fields are shown; plate bins [8] match nothing and the
                            // combined field is used.
                            foreach (var bin in binsWithAssignedLPsForItem)
                            {
                                if (binsWithAssignedLPs.Contains(bin))
                                {
                                    ShowBinControls = true;
                                    ShowLicensePlateControls = true;
                                }
                            }

                            if (!ShowBinControls && !ShowLicensePlateControls)
                            {
                                ShowBinOrLPControls = true;
                            }
                        }
                    }
                    else
                    {
                        ShowBinOrLPControls = true;
                    }
                }
            }

            // All three are raised together so the view re-evaluates its layout; Initialize raises
            // ShowBinControls again afterwards.
            RaisePropertyChanged("ShowBinControls");
            RaisePropertyChanged("ShowBinOrLPControls");
            RaisePropertyChanged("ShowLicensePlateControls");
        }
        #endregion

        #region IInitialize Implementations

        /// <inheritdoc />
        /// <summary>
        /// Initialize is intended to be called after the constructor. This allows
        /// you to pass parameters from a caller into your ViewModel without the constructor.
        /// You can be guaranteed that this will be called before 
        /// <see cref="M:Prism.Mvvm.BindableBase.OnPropertyChanged(System.String)" />
        /// </summary>
        /// <param name="parameters">The parameters passed from the caller</param>
        public void Initialize(INavigationParameters parameters)
        {
            setBinFocus = true;
            setLicensePlateFocus = true;
            // These lookups are optional; when absent, alternateLookup is null, which later picks
            // the line's unit of measure and the scan-mode quantity instead of the lookup's unit
            // and quantity.
            parameters.TryGetValue("AlternateLookup", out alternateLookup);
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            if (parameters.TryGetValue("KitsToPick", out IEnumerable<KitPickingModel> kitPickingModels))
            {
                kitsToPick = kitPickingModels;
            }


            if (parameters.TryGetValue("MaximumKitPickQuantities", out Dictionary<int, double> quantities))
            {
                maximumKitPickQuantities = quantities;
            }

            // Item setup runs only when both ItemsToPick and ItemLocations are present; because of
            // &&, itemLocations is read only after ItemsToPick was found.
            if (parameters.TryGetValue("ItemsToPick", out IEnumerable<ItemPickingModel> itemPickingModels) &&
                parameters.TryGetValue("ItemLocations", out itemLocations))
            {
                // The generator gives the suggested location, which becomes the locked bin in
                // non-standard picking modes, and, with zones enabled, the suggested zone; without
                // it neither is assigned here.
                if (parameters.TryGetValue("WalkRouteGenerator", out WalkRouteGenerator generator))
                {
                    walkRouteGenerator = generator;

                    suggestedLocationName = walkRouteGenerator.GetLocationForItem(itemPickingModels.First().InventoryItem.Name, itemPickingModels.First().LocationID);

                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                    {
                        suggestedZoneName = walkRouteGenerator.GetZoneForItem(itemPickingModels.First().InventoryItem.Name,
                            itemPickingModels.First().LocationID);
                    }
                }

                itemsToPick = itemPickingModels;

                ItemName = itemsToPick.First().InventoryItem.Name;
                ItemDescription = itemsToPick.First().InventoryItem.Description;
                
                // A stored encoded image is decoded, and only a non-null result makes it visible.
                // Without encoded data the image is hidden, and a positive StoreDisplayImageID
                // changes the menu text to offer showing it.
                if (!String.IsNullOrWhiteSpace(itemsToPick.First().InventoryItem.EncodedStoreDisplayImage))
                {
                    var (imageSource, imageWidth, imageHeight) = 
                        ApplicationCommon.GetImageSourceFromInventoryItem(itemsToPick.First().InventoryItem, loggingService);

                    if (imageSource != null)
                    {
                        ItemImageSource = imageSource;
                        ItemImageWidth = imageWidth;
                        ItemImageHeight = imageHeight;
                        ImageVisible = true;
                        RaisePropertyChanged("ItemImageSource");
                        RaisePropertyChanged("ItemImageWidth");
                        RaisePropertyChanged("ItemImageHeight");
                    }
                }
                else
                {
                    ImageVisible = false;

                    if (itemsToPick.First().InventoryItem.StoreDisplayImageID > 0)
                    {
                        HideShowImageMenuText = "Show Image";
                    }
                }

                IsLotItem = itemsToPick.First().InventoryItem.IsLotItem;
                IsSerialItem = itemsToPick.First().InventoryItem.IsSerialItem;

                // Status controls appear only for items with inventory data that are not serial
                // items, and then only when the company enables inventory status.
                if (itemsToPick.First().InventoryItem.HasInventoryData)
                {
                    if (IsSerialItem)
                    {
                        //Disable changing status
                        ShowInventoryStatusControls = false;
                    }
                    else
                    {
                        ShowInventoryStatusControls = configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled;
                    }
                }
                else
                {
                    ShowInventoryStatusControls = false;
                }

                // Passed license plates decide the location fields through
                // ToggleControlVisibilityForLicensePlates; otherwise only a bin field is shown,
                // and only for binned items.
                if (parameters.TryGetValue("LicensePlatesToPickFrom", out licensePlates))
                {
                    ToggleControlVisibilityForLicensePlates();
                }
                else
                {
                    ShowBinControls = itemsToPick.First().InventoryItem.IsBinnedItem;
                }

                // Only standard item picking lets the user type a bin. Any other mode fills in the suggested
                // location and locks the field.
                if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
                {
                    if (ShowBinControls)
                    {
                        CanEnterBin = true;
                    }
                }
                else
                {
                    EnteredBin = suggestedLocationName;
                    CanEnterBin = false;
                }

                RaisePropertyChanged("ShowBinControls");

                // Statuses are loaded after ShowInventoryStatusControls is set, only when the
                // feature is on and the item is an inventory item.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled &&
                    !itemsToPick.First().InventoryItem.IsNonInventoryItem())
                {
                    UpdateAvailableInventoryStatuses();
                }

                if (IsLotItem)
                {
                    CanEnterLot = true;
                }

                if (IsSerialItem)
                {
                    CanEnterSerialNumber = true;
                }

                if (!IsSerialItem)
                {
                    IsNonSerial = true;
                }

                // The company setting turns unit selection on; a serial item whose line already
                // has a unit of measure cannot change it.
                CanSelectUnitOfMeasure = configurationService.CompanyConfiguration.PickingConfiguration.CanSelectUnitOfMeasure;

                if (CanSelectUnitOfMeasure)
                {
                    if (!itemsToPick.First().InventoryItem.IsSerialItem)
                    {
                        CanSelectUnitOfMeasure = true;
                    }
                    else if (itemsToPick.First().LineItemUnitOfMeasure == null)
                    {
                        CanSelectUnitOfMeasure = true;
                    }
                    else
                    {
                        CanSelectUnitOfMeasure = false;
                    }
                }

                // Operations from every item are gathered into one PickingOperations collection.
                foreach (var item in itemsToPick)
                {
                    foreach (var operation in item.PickingOperations)
                    {
                        PickingOperations.Add(operation);
                    }
                }

                // Tote picking needs every item to have a tote. With one item its tote is fixed.
                // With several, the totes are joined with "|" and each item's tote is tested as a
                // substring of that text; a tote not found there lets the user enter one. Example:
                // totes "T1", "T1" stay fixed; "T1", "T2" allow entry.
                if (itemsToPick.All(x => !string.IsNullOrWhiteSpace(x.Tote)))
                {
                    TotePicking = true;

                    if (itemsToPick.Count() == 1)
                    {
                        CanEnterTote = false;

                        DestinationTote = itemsToPick.First().Tote;

                        RaisePropertyChanged("DestinationTote");
                    }
                    else
                    {
                        var totes = itemsToPick.First().Tote;

                        foreach (var item in itemsToPick)
                        {
                            if (!totes.Contains(item.Tote))
                            {
                                CanEnterTote = true;
                                break;
                            }

                            totes = totes + "|" + item.Tote;
                        }

                        // All totes matched, so the first tote is the destination and Tote shows
                        // it with a label.
                        if (!CanEnterTote)
                        {
                            Tote = "Tote: " + itemsToPick.First().Tote;
                            DestinationTote = itemsToPick.First().Tote;
                            RaisePropertyChanged("DestinationTote");
                        }
                    }
                }
                else
                {
                    TotePicking = false;
                    CanEnterTote = false;
                }

                // Units of measure are set up only when the first item's line carries one. The
                // choice is written to the backing field and announced later as
                // SelectedUnitOfMeasure.
                if (itemsToPick.First().LineItemUnitOfMeasure != null)
                {
                    HasUnitOfMeasure = true;

                    AvailableUnitsOfMeasure =
                        new ObservableCollection<UnitOfMeasure>(itemsToPick.First().InventoryItem
                            .AvailableUnitOfMeasures);

                    // Without an alternate lookup, non-serial items start on the line's unit,
                    // matched by InternalID and ParentUnitType, and serial items on the base unit.
                    // With a lookup, its unit is matched by InternalID alone. If nothing matches,
                    // the selection is left unchanged.
                    if (alternateLookup == null)
                    {
                        if (IsNonSerial)
                        {
                            foreach (var unit in AvailableUnitsOfMeasure)
                            {
                                if (unit.InternalID == itemsToPick.First().LineItemUnitOfMeasure.InternalID && unit.ParentUnitType == itemsToPick.First().LineItemUnitOfMeasure.ParentUnitType)
                                {
                                    selectedUnitOfMeasure = unit;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (var unit in AvailableUnitsOfMeasure)
                            {
                                if (unit.IsBaseUnit)
                                {
                                    selectedUnitOfMeasure = unit;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var unit in AvailableUnitsOfMeasure)
                        {
                            if (unit.InternalID == alternateLookup.UnitOfMeasure.InternalID)
                            {
                                selectedUnitOfMeasure = unit;
                                break;
                            }
                        }
                    }
                }
            }

            // Barcode data fills the lot into the backing field and the serial through its
            // property; LotNumber is announced at the end.
            if (parameters.TryGetValue<ParsedBarcodeData>("ParsedBarcodeData", out var data))
            {
                lotNumber = data.LotNumber;
                SerialNumber = data.SerialNumber;
            }

            if (parameters.TryGetValue("ValidationService", out IValidationService service))
            {
                validationService = service;
            }

            // The presence of the CanPickItem parameter locks bin, tote, lot, serial, unit and
            // quantity entry.
            if (parameters.TryGetValue("CanPickItem", out bool canPickItemValue))
            {
                CanEnterBin = false;
                CanEnterTote = false;
                CanEnterLot = false;
                CanEnterSerialNumber = false;
                CanSelectUnitOfMeasure = false;
                CanEnterQuantityToPick = false;
            }

            // With a unit of measure the list and selection are announced; otherwise
            // UpdateUIQuantities refreshes the quantities instead.
            if (HasUnitOfMeasure)
            {
                RaisePropertyChanged("AvailableUnitsOfMeasure");
                RaisePropertyChanged("SelectedUnitOfMeasure");
            }
            else
            {
                UpdateUIQuantities();
            }

            // Without an alternate lookup, fast-scan and single-scan modes start at 1. With a
            // lookup, its quantity is used, capped at quantityRemaining unless over-picking is
            // allowed. Example: lookup quantity 12 with 5 remaining gives 5, or 12 when
            // over-picking is allowed.
            if (alternateLookup == null)
            {
                if (configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.FastScanScanningMode || 
                    configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.SingleScanScanningMode)
                {
                    quantityToPick = 1;
                }
            }
            else
            {
                if (configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                {
                    quantityToPick = alternateLookup.Quantity;
                }
                else
                {
                    if (alternateLookup.Quantity > quantityRemaining)
                    {
                        quantityToPick = quantityRemaining;
                    }
                    else
                    {
                        quantityToPick = alternateLookup.Quantity;
                    }
                }
            }

            // This runs after the CanPickItem block, so here the scanning mode alone decides
            // whether quantity entry is enabled.
            if (configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.FastScanScanningMode ||
                configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.SingleScanScanningMode)
            {
                CanEnterQuantityToPick = false;
            }
            else
            {
                CanEnterQuantityToPick = true;
            }

            // For lot or serial items the picker is shown only when the company asks for a list of
            // available numbers. CanSelectInventoryNumber is set true first because
            // UpdateAvailableInventoryNumbers can leave it unchanged when a pre-assigned number is
            // not found.
            if (IsLotItem || IsSerialItem)
            {
                if (configurationService.CompanyConfiguration.GeneralConfiguration.ShowListOfAvailableInventoryNumbers)
                {
                    CanSelectInventoryNumber = true;
                    ShowInventoryNumberPicker = true;
                    UpdateAvailableInventoryNumbers();
                }
                else
                {
                    CanSelectInventoryNumber = false;
                    ShowInventoryNumberPicker = false;
                }
            }

            // Rules match "All Locations" or the first item's location and apply in list order, so
            // a later matching rule overwrites an earlier one. A bin default goes to the bin field
            // or the combined field, whichever is shown, written to the backing field and raised
            // by hand.
            foreach (var item in configurationService.CompanyConfiguration.PickingConfiguration.DefaultWorkflowFieldValues)
            {
                if (item.LocationName == "All Locations" || item.LocationId == itemsToPick.FirstOrDefault().LocationID)
                {
                    if (item.WorkflowField == "Bin")
                    {
                        if (ShowBinControls)
                        {
                            defaultBinFieldValue = item.DefaultValue;
                            enteredBin = defaultBinFieldValue;
                            RaisePropertyChanged("EnteredBin");
                        }
                        else if (ShowBinOrLPControls)
                        {
                            defaultBinFieldValue = item.DefaultValue;
                            enteredBinOrLicensePlate = defaultBinFieldValue;
                            RaisePropertyChanged("EnteredBinOrLicensePlate");
                        }
                    }

                    // A default quantity applies only in standard scanning mode and only if it parses as
                    // a number. When it applies, it replaces any quantity set above.
                    if (item.WorkflowField == "Quantity" &&
                        double.TryParse(item.DefaultValue, out defaultQuantityFieldValue) &&
                        configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.StandardScanningMode)
                    {
                        quantityToPick = defaultQuantityFieldValue;
                    }
                }
            }

            // Announces the remaining properties in one batch so the bound page refreshes once
            // initialization is done.
            RaisePropertyChanged("PickingSuggestion");
            RaisePropertyChanged("ShowInventoryStatusControls");
            RaisePropertyChanged("Tote");
            RaisePropertyChanged("TotePicking");
            RaisePropertyChanged("CanEnterTote");
            RaisePropertyChanged("DestinationTote");
            RaisePropertyChanged("ItemName");
            RaisePropertyChanged("ItemDescription");
            RaisePropertyChanged("ItemImageSource");
            RaisePropertyChanged("ImageVisible");
            RaisePropertyChanged("IsNonSerial");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("EnteredBin");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("QuantityToPick");
            RaisePropertyChanged("CanEnterBin");
            RaisePropertyChanged("CanEnterLot");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("CanEnterSerialNumber");
            RaisePropertyChanged("CanEnterQuantityToPick");
            RaisePropertyChanged("HasUnitOfMeasure");
            RaisePropertyChanged("CanSelectUnitOfMeasure");
            RaisePropertyChanged("HideShowImageMenuText");
            RaisePropertyChanged("ShowInventoryNumberPicker");
            RaisePropertyChanged("CanSelectInventoryNumber");
            RaisePropertyChanged("ShowLotNumberEntry");
            RaisePropertyChanged("ShowSerialNumberEntry");
            RaisePropertyChanged("InventoryNumberPickerLabelText");
        }

        #endregion

        #region INavigatedAware Implementations

        /// <inheritdoc />
        /// <summary>
        /// Method called when the implementing object is navigated to via the NavigationService
        /// </summary>
        /// <param name="parameters">Parameters used by the implementing class to determine the navigation conditions</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // A SelectedContainer parameter replaces the stored picking container; without it the
            // earlier container is kept.
            if (parameters.TryGetValue("SelectedContainer", out PickingContainer container))
            {
                pickingContainer = container;
            }

            // Subscriptions are made only on forward or back navigation, and each token is queued
            // in a collection held by ApplicationCommon.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Subscribe to the broadcast event for scanned barcodes
                if (!CameraScannerEnabled)
                {
                    // The broadcast scan event is subscribed only when the camera scanner is
                    // turned off.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                        eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                //Subscribe to broadcasted control change event
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                //Subscribe to broadcasted data entry complete event
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
            }
        }
        #endregion
    }
}
