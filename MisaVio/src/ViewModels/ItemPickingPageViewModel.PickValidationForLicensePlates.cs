/*
 * Validates one pick of the current item from a location whose stock is held in bins and on
 * license plates, and records the pick only if every check passes. It first works out which bin,
 * and sometimes which license plate, the item comes from. Which inputs it reads depends on the
 * entry controls the page shows: separate bin and plate fields, one combined field, or a plate
 * field alone. It then checks the pick quantity, with separate rules for lot-tracked,
 * serial-tracked and plain items, and asks the server about unknown serials when real-time
 * validation is on. Each failure shows an alert, clears the bad entry, asks the view to refocus
 * that control and returns false. Success updates the walk route, lowers the cached bin quantity
 * and updates the picking models.
 */
using MisaVio.Common;
using BrisaRex;
using BrisaRex.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MelnoVan;
using MidaDor;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Returns true only after all checks pass and the shared view-model state has been
        /// changed; every false return leaves that state as it was, apart from cleared entry
        /// fields. Every path calls itemsToPick.First(), so itemsToPick must not be empty, or
        /// First() throws. The location parameter drives the filtering and the walk route, while
        /// the plate's bin is looked up in initialLocation.
        /// </summary>
        private async Task<bool> PickValidationForLicensePlates(Location location)
        {
            // Holds the remaining quantity that quantityToPick is compared against, for plain
            // items as well as lot items. It stays 0 on the serial path, which compares against
            // the serial's own available quantity instead.
            double remainingLotNumberQty = 0;
            // Must be resolved by the bin and plate section below; if it is still null at the
            // first check after that section, the pick is rejected.
            Bin bin = null;
            // Stays null for plain items and for serials whose validation was skipped; it is
            // passed to ReduceAvailableBinQuantity at the end either way.
            InventoryNumber inventoryNumber = null;
            // Stays null when the pick is taken straight from a bin, so later steps use bin-based
            // quantities and messages instead of plate-based ones.
            LicensePlate licensePlate = null;

            // Used only to map a chosen plate's current or virtual bin id to a Bin object with a
            // status. It may differ from the location parameter.
            Location initialLocation;

            // Prefers the app-wide working location. Otherwise it uses the location recorded on
            // the first item to pick, matched by InternalID in itemLocations.
            if (ApplicationCommon.WorkingLocation != null)
                initialLocation = itemLocations.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
            else
                initialLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

            (List<LicensePlate> filteredLPs, List<Bin> filteredBins) = (null, null);

            //Location can pick only by LP or can pick by bin or LP
            if (ShowBinControls && ShowLicensePlateControls)
            {
                // In this mode either field alone is enough; only both being blank is rejected. No
                // focus request is sent here because either control could be the one to fill.
                if (String.IsNullOrWhiteSpace(EnteredBin) && String.IsNullOrWhiteSpace(EnteredLicensePlate))
                {
                    // Validation ends at the first failure, so the user sees one alert per
                    // attempt.
                    await ShowAlertDialog("Validation Error", "You must provide a bin, license plate, or both to pick the item from.", "OK");
                    return false;
                }

                (filteredLPs, filteredBins) = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem,
                    licensePlates, SelectedStatus, ShowInventoryStatusControls, EnteredBin, EnteredLicensePlate, "");

                // Nothing matched. The alert and the fields to clear depend on which inputs were
                // given: both fields, bin only, or plate only.
                if (filteredBins.Count == 0 && filteredLPs.Count == 0)
                {
                    // With both fields filled, both are cleared, but no focus request is sent
                    // because it is unclear which value was wrong.
                    if (!String.IsNullOrWhiteSpace(EnteredBin) && !String.IsNullOrWhiteSpace(EnteredLicensePlate))
                    {
                        await ShowAlertDialog("Validation Error", "Item does not exist on the provide license plate in the provided bin.", "OK");

                        // Writes the backing fields and raises the change notifications by hand so
                        // the bound entries show empty.
                        enteredBin = "";
                        enteredLicensePlate = "";
                        RaisePropertyChanged("EnteredBin");
                        RaisePropertyChanged("EnteredLicensePlate");
                    }
                    else if (!String.IsNullOrWhiteSpace(EnteredBin))
                    {
                        // Only the bin was typed, so only the bin is cleared and its control
                        // refocused.
                        await ShowAlertDialog("Validation Error", "Item does not exist in the provided bin.", "OK");

                        enteredBin = "";
                        RaisePropertyChanged("EnteredBin");
                        // The event payload is the control's enum value as an int plus true,
                        // asking the view to move focus to that entry.
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.BinEntryControl, true));
                    }
                    else if (!String.IsNullOrWhiteSpace(EnteredLicensePlate))
                    {
                        // Only the plate was typed, so only the plate is cleared and its control
                        // refocused.
                        await ShowAlertDialog("Validation Error", "Item does not exist on the provide license plate.", "OK");

                        enteredLicensePlate = "";
                        RaisePropertyChanged("EnteredLicensePlate");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.LicensePlateEntryControl, true));
                    }

                    // Shared exit for all three no-match cases above.
                    return false;
                }
                else
                {
                    // Bin typed without a plate: the first filtered bin is used. With status
                    // controls it is the first one in the selected status, which may be null and
                    // is then caught by the bin check below.
                    if (!String.IsNullOrWhiteSpace(EnteredBin) && String.IsNullOrWhiteSpace(EnteredLicensePlate))
                    {
                        // FirstOrDefault here can return null when no filtered bin carries the
                        // selected status; First() in the other arm relies on filteredBins being
                        // non-empty.
                        if (ShowInventoryStatusControls)
                            bin = filteredBins.FirstOrDefault(x => x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                        else
                            bin = filteredBins.First();
                        
                    }
                    else if (filteredLPs.Count == 1)
                    {
                        // Exactly one matching plate is needed. With two or more matches neither
                        // this branch nor the bin branch sets bin, so it stays null and the pick
                        // fails with the generic bin error below.
                        licensePlate = filteredLPs.First();
                        // The plate's bin has to be found in initialLocation.Bins. With status
                        // controls shown, it must also carry the selected status.
                        if (ShowInventoryStatusControls)
                        {
                            // A plate sitting in a physical bin uses CurrentBin. Otherwise its
                            // VirtualBin id is used, so a plate with no current bin still maps to
                            // a Bin record.
                            if (licensePlate.CurrentBin != null)
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                            else
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                        }
                        else
                        {
                            // Same lookup without the status filter, so the first bin with the
                            // plate's bin id is taken whatever its status.
                            if (licensePlate.CurrentBin != null)
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID);
                            else
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID);
                        }   
                    }
                }
            }
            else if (ShowBinOrLPControls)
            {
                // Combined mode uses a single entry that may hold either a bin name or a plate
                // number, so only that field is checked and passed to the filter; the separate bin
                // and plate arguments are empty strings.
                if (String.IsNullOrWhiteSpace(EnteredBinOrLicensePlate))
                {
                    // The combined entry is refocused so the user can type straight away.
                    await ShowAlertDialog("Validation Error", "You must enter a bin or license plate to pick the item from.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.BinOrLicensePlateEntryControl, true));
                    return false;
                }

                (filteredLPs, filteredBins) = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem,
                    licensePlates, SelectedStatus, ShowInventoryStatusControls, "", "", EnteredBinOrLicensePlate);

                // The value matched neither a bin nor a plate holding this item.
                if (filteredBins.Count == 0 && filteredLPs.Count == 0)
                {
                    // The alert adds "in the selected status" only when a status is chosen, since
                    // the filter also used SelectedStatus.
                    if (SelectedStatus == null)
                        await ShowAlertDialog("Validation Error", "Item does not exists on the provided license plate or in the provided bin.", "OK");
                    else
                        await ShowAlertDialog("Validation Error", "Item does not exists on the provided license plate or in the provided bin in the selected status.", "OK");

                    // Clears the backing field and notifies the view, then refocuses the combined
                    // entry.
                    enteredBinOrLicensePlate = "";
                    RaisePropertyChanged("EnteredBinOrLicensePlate");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.BinOrLicensePlateEntryControl, true));
                    // Returning here skips the bin check, so no error is logged for this case.
                    return false;
                }
                else
                {
                    // A single matching plate takes priority: the bin comes from the plate even if
                    // bins also matched. If zero or several plates matched, the first filtered bin
                    // is used instead.
                    if (filteredLPs.Count == 1)
                    {
                        // From here on licensePlate is set, so quantities come from the plate and
                        // the walk route records the plate.
                        licensePlate = filteredLPs.First();
                        // With status controls shown, the plate's bin must also carry
                        // SelectedStatus.
                        if (ShowInventoryStatusControls)
                        {
                            // CurrentBin is used when the plate is in a physical bin, VirtualBin
                            // otherwise; both are matched by InternalID in initialLocation.Bins.
                            if (licensePlate.CurrentBin != null)
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                            else
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                        }
                        else
                        {
                            // Without status controls the first bin in initialLocation with the
                            // plate's bin id is taken.
                            if (licensePlate.CurrentBin != null)
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID);
                            else
                                bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID);
                        }  
                    }
                    else if (ShowInventoryStatusControls)
                    {
                        // No single plate matched, so the first filtered bin in the selected
                        // status is used. It may be null, which the bin check below handles.
                        bin = filteredBins.FirstOrDefault(x => x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                    }
                    else
                        bin = filteredBins.First();
                }
            }
            else if (ShowLicensePlateControls)
            {
                // Plate-only mode: a plate number is required, and no bin can be entered.
                if (String.IsNullOrWhiteSpace(EnteredLicensePlate))
                {
                    // Refocuses the plate entry after the alert so the user can scan or type a
                    // plate.
                    await ShowAlertDialog("Validation Error", "You must enter a license plate to pick the item from.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.LicensePlateEntryControl, true));
                    return false;
                }

                (filteredLPs, filteredBins) = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem,
                    licensePlates, SelectedStatus, ShowInventoryStatusControls, "", EnteredLicensePlate, "");

                // Only the plate list matters in this mode; filteredBins is not consulted.
                if (filteredLPs.Count == 0)
                {
                    // The message names the entered plate, and the selected status when there is
                    // one.
                    if (SelectedStatus == null)
                        await ShowAlertDialog("Validation Error", "Item does not exist on license plate " + EnteredLicensePlate + ".", "OK");
                    else
                        await ShowAlertDialog("Validation Error", "Item does not exist on license plate " + EnteredLicensePlate + " in a status of " + SelectedStatus.Name + ".", "OK");

                    // Clears the entry, notifies the view and refocuses the plate control.
                    enteredLicensePlate = "";
                    RaisePropertyChanged("EnteredLicensePlate");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.LicensePlateEntryControl, true));
                    // Returning here skips the bin check, so no error is logged for this case.
                    return false;
                }
                else if (filteredLPs.Count == 1)
                {
                    // With several matching plates this branch is skipped, bin stays null, and the
                    // generic bin error below follows.
                    licensePlate = filteredLPs.First();
                    // With status controls shown, the plate's bin must also be in SelectedStatus.
                    if (ShowInventoryStatusControls)
                    {
                        // The plate's physical bin is used when it has one, otherwise its virtual
                        // bin; both are matched by id in initialLocation.Bins.
                        if (licensePlate.CurrentBin != null)
                            bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                        else
                            bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                    }
                    else
                    {
                        // The same lookup without a status filter, taking the first bin with the
                        // matching id.
                        if (licensePlate.CurrentBin != null)
                            bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID);
                        else
                            bin = initialLocation.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID);
                    }  
                }
            }

            // This catches every route that ended without a bin. Examples are: no control mode
            // shown, several plates matching, no filtered bin in the selected status, or the
            // plate's bin missing from initialLocation. Unlike the earlier failures, it is also
            // logged.
            if (bin == null)
            {
                // The user sees a generic message; the item name goes only to the log.
                await ShowAlertDialog("Validation Error", "Unable to retrieve bin data to pick item.", "OK");
                // The trace level is passed to the logging service as an int.
                loggingService.LogEvent(nameof(ItemPickingPageViewModel), "PickValidationForLicensePlates(...) - Bin object not found for item " +
                    itemsToPick.First().InventoryItem.Name, (int)System.Diagnostics.TraceLevel.Error);
                return false;
            }

            #region Quantity Validation

            // Exactly one of three paths runs: lot items, then serial items, then all other items.
            // Each path checks the quantity in its own way before the shared success steps.
            if (IsLotItem)
            {
                // quantityToPick is the numeric value and QuantityToPick its text form. Blank text
                // gives the "missing" message; any other value that is not above zero gives the
                // "invalid" message.
                if (quantityToPick <= 0)
                {
                    if (String.IsNullOrWhiteSpace(QuantityToPick))
                        await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");
                    else
                        await ShowAlertDialog("Invalid Pick", "A positive numeric quantity must be provided when picking this item.", "OK");

                    // Resets the number, notifies the bound text and refocuses the quantity entry.
                    quantityToPick = 0;
                    RaisePropertyChanged("QuantityToPick");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.QuantityToPickEntryControl, true));
                    // Returning here means the lot lookup below only runs with a positive
                    // quantity.
                    return false;
                }

                //Check lot number existance and associated quantity.
                string inventoryNumberName = "";
                // The lot name comes from the picker selection when the picker is shown, otherwise
                // from the typed lot number.
                if (ShowInventoryNumberPicker)
                {
                    inventoryNumberName = SelectedInventoryNumber;
                }
                else
                {
                    // The typed lot number is used as entered; the lookup below matches it
                    // exactly.
                    inventoryNumberName = LotNumber;
                }


                // Looks the lot up in the cached data this bin holds for the item, keyed by the
                // item's InternalID. String.Equals is ordinal and case-sensitive, so "lot1" does
                // not match "LOT1".
                inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumberName));
                // A found lot has its available quantity checked; a missing lot gets a not-found
                // alert and clears the lot entry.
                if (inventoryNumber != null)
                {
                    // Without a plate, the available quantity comes from the bin's lot record. It
                    // is converted to the selected unit of measure from the stock unit and
                    // rounded to the configured precision.
                    if (licensePlate == null)
                    {
                        // With no unit selected, the stock-unit quantity is used as is. Math.Round
                        // with the precision rounds the converted value, for example 3.14159 to
                        // 3.14 with a precision of 2.
                        if (SelectedUnitOfMeasure == null)
                            remainingLotNumberQty = inventoryNumber.QuantityAvailable;
                        else
                            remainingLotNumberQty = Math.Round(ApplicationCommon.CalculateUOMQty(inventoryNumber.QuantityAvailable, SelectedUnitOfMeasure,
                                itemsToPick.First().InventoryItem.StockUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                    }
                    else
                    {
                        // On a plate, the helper works out what is left for this lot, given the
                        // operations already recorded, the status, the unit and the precision.
                        remainingLotNumberQty = PickingWorkflowCommon.GetRemainingQuantityOnLicensePlate(licensePlate, PickingOperations, itemsToPick.First().InventoryItem,
                            inventoryNumberName, SelectedStatus, SelectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                    }

                    // The check is strict: with 5 remaining, a pick of 5 passes and a pick of 6 is
                    // rejected. It happens in the selected unit, since both sides are in that
                    // unit.
                    if (quantityToPick > remainingLotNumberQty)
                    {
                        // The alert text changes with three things: whether a plate is involved,
                        // whether a status is selected, and whether the plate or item sits in a
                        // bin. Each text reports the remaining quantity.
                        if (licensePlate != null)
                        {
                            // Without a selected status the message leaves out any status wording.
                            if (SelectedStatus == null)
                            {
                                // A plate without a current bin is described by its number alone.
                                if (licensePlate.CurrentBin == null)
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                        " on license plate " + licensePlate.LicensePlateNumber + ". Remaining quantity for the lot number is " + remainingLotNumberQty.ToString() + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                        " on license plate " + licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ". Remaining quantity for the lot number is " + remainingLotNumberQty.ToString() + ".", "OK");
                            }
                            else
                            {
                                // With a status, the message says the remaining quantity is the
                                // quantity in that status.
                                if (licensePlate.CurrentBin == null)
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                        " in a status of " + SelectedStatus.Name + " on license plate " + licensePlate.LicensePlateNumber + ". Remaining quantity for the lot number in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                        " in a status of " + SelectedStatus.Name + " on license plate " + licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName +
                                        ". Remaining quantity for the lot number in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                            }
                        }
                        else
                        {
                            // Without a plate, the bin is named only for binned items.
                            if (SelectedStatus == null)
                            {
                                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName + " in bin " +
                                        bin.BinName + ". Remaining quantity for lot number is " + remainingLotNumberQty.ToString() + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName + ". Remaining quantity for lot number is " + remainingLotNumberQty.ToString() + ".", "OK");
                            }
                            else
                            {
                                // With a status, the message names it and says the remaining
                                // quantity is counted in that status.
                                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                       " in a status of " + SelectedStatus.Name + " in bin " + bin.BinName + ". Remaining quantity for the lot number in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity of lot number " + inventoryNumberName +
                                       " in a status of " + SelectedStatus.Name + ". Remaining quantity for the lot number in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                            }
                        }

                        // Clears the over-large quantity and refocuses the quantity entry so the
                        // user can type a smaller one; the lot entry is kept.
                        quantityToPick = 0;
                        RaisePropertyChanged("QuantityToPick");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.QuantityToPickEntryControl, true));
                        return false;
                    }
                }
                else
                {
                    // The lot is not in this bin's cached data. The alert names the plate and its
                    // bin, or the bin for binned items, with the status when one is selected.
                    if (licensePlate != null)
                    {
                        // The status wording is added only when a status is selected.
                        if (SelectedStatus == null)
                        {
                            // The plate's bin is named only when the plate has a current bin.
                            if (licensePlate.CurrentBin == null)
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ".", "OK");
                        }
                        else
                        {
                            // The same plate messages with the selected status included.
                            if (licensePlate.CurrentBin == null)
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " in a status of " + SelectedStatus.Name + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " in a status of " + SelectedStatus.Name + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ".", "OK");
                        }
                    }
                    else
                    {
                        // Without a plate, the bin name is given only for binned items.
                        if (SelectedStatus == null)
                        {
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " doesn't exist in bin " + bin.BinName + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " doesn't exist.", "OK");
                        }
                        else
                        {
                            // The same bin messages with the selected status included.
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " in a status of " + SelectedStatus.Name + " doesn't exist in bin " + bin.BinName + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Lot number " + inventoryNumberName + " in a status of " + SelectedStatus.Name + " doesn't exist.", "OK");
                        }
                    }

                    // Clears whichever lot input was used, picker or typed entry, and refocuses
                    // it.
                    if (ShowInventoryNumberPicker)
                    {
                        SelectedInventoryNumber = "";
                        RaisePropertyChanged("SelectedInventoryNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.InventoryNumberPickerControl, true));
                    }
                    else
                    {
                        // The typed lot is cleared through its backing field, then the change is
                        // raised by hand.
                        lotNumber = "";
                        RaisePropertyChanged("LotNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.LotNumberEntryControl, true));
                    }

                    // A missing lot always rejects the pick, so the lot-item path has no
                    // skip-validation case like the serial path.
                    return false;
                }
            }
            else if (IsSerialItem)
            {
                //Check serial number existance and associated quantity.
                bool ignoreValdiation = false;
                // The serial name comes from the picker when it is shown, otherwise from the typed
                // serial number.
                string inventoryNumberName = "";

                // The same input rule as the lot path.
                if (ShowInventoryNumberPicker)
                {
                    inventoryNumberName = SelectedInventoryNumber;
                }
                else
                {
                    // Matched exactly against recorded operations and bin data below.
                    inventoryNumberName = SerialNumber;
                }

                // Checks every item in itemsToPick, not just the first. Any recorded operation
                // with the same serial, compared case-sensitively, rejects the pick. This runs
                // before the bin lookup, so a serial already picked is caught even if it is in no
                // local data.
                foreach (ItemPickingModel i in itemsToPick)
                {
                    // Each operation's SerialNumber is dereferenced, so every recorded operation
                    // must carry a non-null SerialNumber.
                    if (i.PickingOperations.Any(x => x.SerialNumber.Equals(inventoryNumberName)))
                    {
                        // A serial can be picked only once across all items on this page.
                        await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " has already been picked.", "OK");
                        
                        // The same clear-and-refocus step as the other serial failures, chosen by
                        // whether the picker is shown.
                        if (ShowInventoryNumberPicker)
                        {
                            SelectedInventoryNumber = "";
                            RaisePropertyChanged("SelectedInventoryNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.InventoryNumberPickerControl, true));
                        }
                        else
                        {
                            // Sets the property, then raises the notification again.
                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.SerialNumberEntryControl, true));
                        }

                        // Returning here skips both the local lookup and the server check.
                        return false;
                    }
                }

                // Local lookup of the serial in this bin's cached data for the item, by exact
                // name.
                inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumberName));

                //Validate serial existence against the server if real time validation is enabled and the serial number wasn't found in the local bin data.
                if (inventoryNumber == null && configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
                {
                    (bool continueWithPick, bool serialExists, InventoryNumberValidationBinData binValidationData, InventoryNumber validatedSerialNumber) =
                            await ValidateSerialNumberExists(itemsToPick.First().InventoryItem.InternalID, itemsToPick.First().InventoryItem.ItemType, 0,
                                inventoryNumberName, itemsToPick.First().InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);

                    // A server check runs only when the serial is missing locally and real-time
                    // validation is on. If continueWithPick is false, the checks below are skipped
                    // and the pick goes on with inventoryNumber still null.
                    if (continueWithPick)
                    {
                        // The serial exists on the server. It is added to the bin's cached list so
                        // later lookups in this session find it, and the returned record is used
                        // for the quantity check.
                        if (serialExists)
                        {
                            bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Add(validatedSerialNumber);
                            inventoryNumber = validatedSerialNumber;
                        }
                        else
                        {
                            // The server says the serial does not exist. This method shows no
                            // alert of its own here; it only clears and refocuses the serial input
                            // and returns false.
                            if (ShowInventoryNumberPicker)
                            {
                                SelectedInventoryNumber = "";
                                RaisePropertyChanged("SelectedInventoryNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.InventoryNumberPickerControl, true));
                            }
                            else
                            {
                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.SerialNumberEntryControl, true));
                            }

                            // Returning here leaves the bin's cached list unchanged.
                            return false;
                        }
                    }
                    else
                    {
                        // The pick is allowed to go on without a local record; the availability
                        // check below is skipped.
                        ignoreValdiation = true;
                    }
                }

                // Runs unless the server check asked to skip it.
                if (!ignoreValdiation)
                {
                    // inventoryNumber is non-null here if the serial was found locally or returned
                    // by the server.
                    if (inventoryNumber != null)
                    {
                        // The serial path has no positive-quantity check of its own. It rejects
                        // the pick when quantityToPick is larger than the serial's available
                        // quantity in the bin data. For example, 1 against an available 0 fails.
                        if (quantityToPick > inventoryNumber.QuantityAvailable)
                        {
                            // With a plate, the plate and its bin are named; without one, the bin
                            // is named only for binned items.
                            if (licensePlate != null)
                            {
                                // A plate without a current bin is named alone.
                                if (licensePlate.CurrentBin == null)
                                    await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName +
                                        " has no available quantity remaining on license plate " + licensePlate.LicensePlateNumber + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName +
                                        " has no available quantity remaining on license plate " + licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ".", "OK");
                            }
                            else
                            {
                                // The bin is named only when the item is binned.
                                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                    await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " has no available quantity remaining in bin " +
                                        bin.BinName + ".", "OK");
                                else
                                    await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " has no available quantity remaining.", "OK");
                            }

                            // Clears the serial input that was used and refocuses it; the quantity
                            // is left as entered.
                            if (ShowInventoryNumberPicker)
                            {
                                SelectedInventoryNumber = "";
                                RaisePropertyChanged("SelectedInventoryNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.InventoryNumberPickerControl, true));
                            }
                            else
                            {
                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.SerialNumberEntryControl, true));
                            }

                            // Returns before any pick state changes.
                            return false;
                        }
                    }
                    else
                    {
                        // Reached only when the serial is not in local data and real-time
                        // validation is off, because the server branch either fills
                        // inventoryNumber or returns.
                        if (licensePlate != null)
                        {
                            // The message names the plate, and its current bin when it has one.
                            if (licensePlate.CurrentBin == null)
                                await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " doesn't exist on license plate " +
                                    licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ".", "OK");
                        }
                        else
                        {
                            // Without a plate, the bin is named only for binned items.
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " doesn't exist in bin " + bin.BinName + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Serial number " + inventoryNumberName + " doesn't exist.", "OK");
                        }

                        // Clears whichever serial input was used and moves focus back to it.
                        if (ShowInventoryNumberPicker)
                        {
                            SelectedInventoryNumber = "";
                            RaisePropertyChanged("SelectedInventoryNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.InventoryNumberPickerControl, true));
                        }
                        else
                        {
                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.SerialNumberEntryControl, true));
                        }

                        // Rejects the pick; the bin and walk route are left unchanged.
                        return false;
                    }
                }
            }
            else
            {
                // Plain items get the same blank or not-positive quantity check as lot items.
                if (quantityToPick <= 0)
                {
                    if (String.IsNullOrWhiteSpace(QuantityToPick))
                        await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");
                    else
                        await ShowAlertDialog("Invalid Pick", "A positive numeric quantity must be provided when picking this item.", "OK");

                    // Resets the quantity and refocuses its entry before returning.
                    quantityToPick = 0;
                    RaisePropertyChanged("QuantityToPick");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.QuantityToPickEntryControl, true));
                    return false;
                }

                // Without a chosen plate, if the filter matched both plates and bins, the
                // remaining bin quantity comes from GetRemainingQuantityInBin, given all plates,
                // the bin and no lot name. Otherwise the bin's available quantity is used in stock
                // units, or converted and rounded when a unit is selected.
                if (licensePlate == null)
                {
                    if (filteredLPs.Count > 0 && filteredBins.Count > 0)
                        remainingLotNumberQty = ApplicationCommon.GetRemainingQuantityInBin(licensePlates, bin, itemsToPick.First().InventoryItem, "",
                            configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                    else if (SelectedUnitOfMeasure == null)
                        remainingLotNumberQty = bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable;
                    else
                        remainingLotNumberQty = Math.Round(ApplicationCommon.CalculateUOMQty(bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable, SelectedUnitOfMeasure,
                            itemsToPick.First().InventoryItem.StockUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                }
                else
                {
                    // With a plate, the remaining quantity comes from the same helper as lot
                    // items, with an empty lot name.
                    remainingLotNumberQty = PickingWorkflowCommon.GetRemainingQuantityOnLicensePlate(licensePlate, PickingOperations, itemsToPick.First().InventoryItem,
                        "", SelectedStatus, SelectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                }

                // A strict comparison: a pick equal to the remaining quantity passes, and a larger
                // pick is rejected.
                if (quantityToPick > remainingLotNumberQty)
                {
                    // The alert names the plate, or the bin for binned items, adds the status when
                    // one is selected, and reports the remaining quantity.
                    if (licensePlate != null)
                    {
                        // Without a status the message says only "remaining quantity".
                        if (SelectedStatus == null)
                        {
                            // A plate without a current bin is named alone.
                            if (licensePlate.CurrentBin == null)
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity on license plate " +
                                    licensePlate.LicensePlateNumber + ". Remaining quantity is " + remainingLotNumberQty.ToString() + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity on license plate " +
                                    licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ". Remaining quantity is " + remainingLotNumberQty.ToString() + ".", "OK");
                        }
                        else
                        {
                            // With a status the message names it.
                            if (licensePlate.CurrentBin == null)
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity in a status of " + SelectedStatus.Name +
                                    " on license plate " + licensePlate.LicensePlateNumber + ". Remaining quantity for the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity in a status of " + SelectedStatus.Name +
                                    " on license plate " + licensePlate.LicensePlateNumber + " in bin " + licensePlate.CurrentBin.BinName + ". Remaining quantity in the selected status is " +
                                    remainingLotNumberQty.ToString() + ".", "OK");
                        }
                    }
                    else
                    {
                        // Without a plate, the bin is named only for binned items.
                        if (SelectedStatus == null)
                        {
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity in bin " + bin.BinName +
                                    ". Remaining quantity is " + remainingLotNumberQty.ToString() + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity. Remaining quantity is " +
                                    remainingLotNumberQty.ToString() + ".", "OK");
                        }
                        else
                        {
                            // The same bin messages with the selected status included.
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity in a status of " + SelectedStatus.Name + " in bin " + bin.BinName +
                                    ". Remaining quantity in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                            else
                                await ShowAlertDialog("Validation Error", "Quantity to pick is greater than the remaining quantity in a status of " + SelectedStatus.Name +
                                    ". Remaining quantity in the selected status is " + remainingLotNumberQty.ToString() + ".", "OK");
                        }
                    }
                    // Clears the quantity and refocuses its entry so a smaller amount can be
                    // typed.
                    quantityToPick = 0;
                    RaisePropertyChanged("QuantityToPick");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.ItemPickingPageControls.QuantityToPickEntryControl, true));
                    return false;
                }
            }
            #endregion

            // Set only on this success path, after all checks have passed.
            goBack = true;

            // The walk route now records this location as the current position.
            walkRouteGenerator.CurrentLocation = location.InternalID;

            // A plate in a bin records the bin name and clears the plate; a plate without a
            // current bin records the plate number and clears the bin. A non-binned item without a
            // plate leaves both values as they were.
            if (licensePlate != null)
            {
                if (licensePlate.CurrentBin == null)
                {
                    walkRouteGenerator.CurrentLicensePlate = licensePlate.LicensePlateNumber;
                    walkRouteGenerator.CurrentBin = "";
                }
                else
                {
                    walkRouteGenerator.CurrentBin = licensePlate.CurrentBin.BinName;
                    walkRouteGenerator.CurrentLicensePlate = "";
                }
            }
            else
            {
                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                {
                    // A binned item picked straight from a bin records that bin and clears any
                    // earlier plate.
                    walkRouteGenerator.CurrentBin = bin.BinName;
                    walkRouteGenerator.CurrentLicensePlate = "";
                }
            }

            // Lowers the cached quantity for the item in this bin by quantityToPick, in the
            // selected unit, with the lot or serial record when there is one. This runs after all
            // checks, so a failed pick never changes the cache.
            ApplicationCommon.ReduceAvailableBinQuantity(itemsToPick.First().InventoryItem, bin, selectedUnitOfMeasure, inventoryNumber,
                configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision, quantityToPick);

            // Both update methods get the bin name and the plate, which may be null.
            // HasUnitOfMeasure decides which one records the pick.
            if (HasUnitOfMeasure)
                UpdatePickingModelsForUnitOfMeasure(bin.BinName, licensePlate);
            else
                UpdatePickingModels(bin.BinName, licensePlate);

            // Reached only after the cache and picking models have been updated.
            return true;
        }
    }
}
