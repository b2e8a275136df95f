using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Essentials;
using MisaVio.Common;
using MisaVio.Services;
using Location = BrisaRex.DataObjects.Location;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        // Repeats of members that are built in ItemPickingPageViewModel.cs (the same fields and UI properties).
#if ITEM_PICKING_REPEATED_MEMBERS
        #region Private Variables

        int controlWithFocus;

        private string enteredBin;

        private string enteredBinOrLicensePlate;

        private string enteredLicensePlate;

        private string lotNumber;

        private double suggestedAmount;

        private double quantityPicked;

        private double quantityRemaining;

        private double quantityToPick;

        private string overPickedTote;

        private string overPickedBin;

        private string overPickedLotNumber;

        private string overPickedSerialNumber;

        private AlternateLookup alternateLookup;

        private IEnumerable<Location> itemLocations;

        private IEnumerable<ItemPickingModel> itemsToPick;

        private UnitOfMeasure selectedUnitOfMeasure;

        private WalkRouteGenerator walkRouteGenerator;

        private readonly IMessageService messageService;

        #endregion

        #region UI Properties

        public string QuantityToPick { get; set; }

        public string EnteredBin { get; set; }

        public bool ShowBinOrLPControls { get; set; }

        public string EnteredBinOrLicensePlate { get; set; }

        public bool ShowLicensePlateControls { get; set; }

        public string EnteredLicensePlate { get; set; }

        public string DestinationTote { get; set; }

        public InventoryStatus SelectedStatus { get; set; }

        public string LotNumber { get; set; }

        public string SerialNumber { get; set; }

        public string SelectedInventoryNumber { get; set; }

        #endregion
#endif

        /// <summary>
        /// Records one pick operation for the given line and quantity. Values from an over-pick,
        /// the overPicked* fields, take precedence over what the user entered. An empty string
        /// stands for a field that does not apply.
        /// </summary>
        private void UpdatePickingOperations(ItemPickingModel itemPickingModel, double quantity, LicensePlate pickedFromLP)
        {
            string destinationTote = "";
            string bin = "";
            string licensePlate = "";
            string newLotNumber = "";
            string newSerialNumber = "";
            // This lookup is only used on the non-binned path. There, a missing location would
            // throw when LocationName is read.
            Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemPickingModel.LocationID);

            //Determine ToTe
            if (TotePicking)
            {
                if (String.IsNullOrWhiteSpace(overPickedTote))
                {
                    //Set DestinationTote to Correct value
                    destinationTote = DestinationTote;
                }
                else
                {
                    destinationTote = overPickedTote;
                }
            }
            else
            {
                destinationTote = "";
            }

            //Determine Bin In, LP In
            if (ShowBinControls && ShowLicensePlateControls)
            {
                // With both bin and LP controls shown, a pick from an LP also records the bin, but
                // only when the plate's current bin matches the entered bin.
                if (pickedFromLP == null)
                {
                    //Pulled From a Bin
                    if (String.IsNullOrWhiteSpace(overPickedBin))
                    {
                        //Set Bin to Correct value
                        bin = EnteredBin;
                    }
                    else
                    {
                        bin = overPickedBin;
                    }
                }
                else
                {
                    //Pulled From LP
                    licensePlate = pickedFromLP.LicensePlateNumber;

                    if (pickedFromLP.CurrentBin != null && pickedFromLP.CurrentBin.BinName == EnteredBin)
                    {
                        bin = EnteredBin;
                    }
                }
            }
            else if (ShowBinOrLPControls)
            {
                if (pickedFromLP == null)
                {
                    //Pulled From a Bin
                    if (String.IsNullOrWhiteSpace(overPickedBin))
                    {
                        //Set Bin to Correct value
                        bin = EnteredBinOrLicensePlate;
                    }
                    else
                    {
                        bin = overPickedBin;
                    }
                }
                else
                {
                    //Pulled From LP
                    licensePlate = pickedFromLP.LicensePlateNumber;
                }
            }
            else if (ShowBinControls)
            {
                if (String.IsNullOrWhiteSpace(overPickedBin))
                {
                    //Set Bin to Correct value
                    bin = EnteredBin;
                }
                else
                {
                    bin = overPickedBin;
                }
            }
            else if (ShowLicensePlateControls)
            {
                // pickedFromLP is dereferenced unchecked here, so this branch expects an LP to
                // always be passed.
                licensePlate = pickedFromLP.LicensePlateNumber;
            }

            //Determine Lot Number
            if (IsLotItem)
            {
                if (String.IsNullOrWhiteSpace(overPickedLotNumber))
                {
                    // When the picker is shown, its selection wins over the free-text lot field.
                    if (ShowInventoryNumberPicker)
                    {
                        newLotNumber = SelectedInventoryNumber;
                    }
                    else
                    {
                        newLotNumber = LotNumber;
                    }
                }
                else
                {
                    newLotNumber = overPickedLotNumber;
                }
            }

            //Determine Serial Number
            if (IsSerialItem)
            {
                if (String.IsNullOrWhiteSpace(overPickedSerialNumber))
                {
                    if (ShowInventoryNumberPicker)
                    {
                        newSerialNumber = SelectedInventoryNumber;
                    }
                    else
                    {
                        newSerialNumber = SerialNumber;
                    }
                }
                else
                {
                    newSerialNumber = overPickedSerialNumber;
                }
            }

            PickOperationModel newPickOperation;

            // The item type is taken from the first line, so every line is expected to be the same
            // item.
            if (itemsToPick.First().InventoryItem.IsBinnedItem)
            {
                // On this path licence plate is passed before bin, with no location name. The
                // non-binned call below uses the reverse order and passes the location name.
                newPickOperation = PickingWorkflowCommon.CreateOrUpdatePickOperation(itemPickingModel, SelectedStatus, selectedUnitOfMeasure, "", destinationTote, licensePlate, bin, newLotNumber, newSerialNumber, quantity);
            }
            else
            {
                newPickOperation = PickingWorkflowCommon.CreateOrUpdatePickOperation(itemPickingModel, SelectedStatus, selectedUnitOfMeasure, itemLocation.LocationName, destinationTote, bin, licensePlate, newLotNumber, newSerialNumber, quantity);
            }

            // CreateOrUpdatePickOperation may return an existing operation that was updated in
            // place. It is added only when new, to avoid duplicates.
            if (!PickingOperations.Contains(newPickOperation))
            {
                PickingOperations.Add(newPickOperation);
            }
        }

        /// <summary>
        /// async void handler. Scans are ignored while any dialog is open, so input cannot land
        /// behind a dialog.
        /// </summary>
        private async void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            string itemId;
            string lot;
            string serial;

            if (DialogShown || pageDialogShown)
            {
                return;
            }

            //Check For Button Trigger Action
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggerAction))
            {
                // Scanned trigger codes act like buttons. Only Cancel and Complete leave the page,
                // and every trigger stops normal handling.
                if ((triggerAction == "Cancel") || (triggerAction == "Complete"))
                {
                    await NavigateToPreviousPage();
                }

                return;
            }

            // The scan may name the control it came from. This overrides the tracked focus for the
            // switch below.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Field updates and the automatic pick touch bound properties, so they run on the UI
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (barcodeScanData.MultiPartData != null)
                {
                    itemId = barcodeScanData.MultiPartData.ItemIdentifier;
                    lot = barcodeScanData.MultiPartData.LotNumber;
                    serial = barcodeScanData.MultiPartData.SerialNumber;

                    if (IsLotItem && !String.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
                    {
                        // A lot from a multi-part barcode only fills an empty lot field, never
                        // replacing one already entered.
                        if (String.IsNullOrWhiteSpace(lotNumber))
                        {
                            lotNumber = barcodeScanData.MultiPartData.LotNumber;
                            RaisePropertyChanged(nameof(LotNumber));
                        }
                    }
                    else if (IsSerialItem && !String.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber) && String.IsNullOrWhiteSpace(SerialNumber))
                    {
                        SerialNumber = barcodeScanData.MultiPartData.SerialNumber;
                        RaisePropertyChanged(nameof(SerialNumber));
                    }
                }
                else
                {
                    // Plain barcode. The same text is tried as item, lot and serial so the checks
                    // below can match any of them.
                    itemId = barcodeScanData.BarcodeData;
                    lot = barcodeScanData.BarcodeData;
                    serial = barcodeScanData.BarcodeData;
                }

                // Control IDs: 1 bin, 2 bin or LP, 3 LP, 4 tote, 6 lot, 7 serial, 8 quantity, 9
                // inventory-number picker. The tuple published with each field moves focus.
                switch (controlWithFocus)
                {
                    case 2:
                        enteredBinOrLicensePlate = barcodeScanData.BarcodeData;
                        RaisePropertyChanged(nameof(EnteredBinOrLicensePlate));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, false));
                        break;
                    case 1:
                        enteredBin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged(nameof(EnteredBin));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                        break;
                    case 3:
                        enteredLicensePlate = barcodeScanData.BarcodeData;
                        RaisePropertyChanged(nameof(EnteredLicensePlate));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, false));
                        break;
                    case 6:
                        // Focus only advances when the value changed, so rescanning the same lot
                        // does not skip a field.
                        if(lotNumber != lot)
                        {
                            lotNumber = lot;
                            RaisePropertyChanged(nameof(LotNumber));
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, false));
                        }
                        break;
                    case 7:
                        if(SerialNumber != serial)
                        { 
                            SerialNumber = serial;
                            RaisePropertyChanged(nameof(SerialNumber));
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, false));
                        }
                        break;
                    case 9:
                        // Scans not in the available list are ignored for the picker.
                        if (AvailableInventoryNumbers.Contains(barcodeScanData.BarcodeData))
                        {
                            SelectedInventoryNumber = barcodeScanData.BarcodeData;
                            RaisePropertyChanged(nameof(SelectedInventoryNumber));
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, false));
                        }
                        break;
                    case 4:
                        DestinationTote = barcodeScanData.BarcodeData;
                        RaisePropertyChanged(nameof(DestinationTote));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, false));
                        break;
                    case 8:
                        // A non-numeric quantity scan becomes 0 rather than keeping the previous
                        // value.
                        if (!Double.TryParse(barcodeScanData.BarcodeData, out quantityToPick))
                        {
                            quantityToPick = 0;
                        }
                        RaisePropertyChanged(nameof(QuantityToPick));
                        break;
                }

                //Set Control Focus
                if (!SetControlFocus())
                {
                    var scanMode = configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode;
                    if (scanMode == PickingConfiguration.FastScanScanningMode)
                    {
                        if (!IsNonSerial)
                        {
                            Pick();
                        }
                        else
                        {
                            //Verify a NonSerialControl
                            if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, itemsToPick.First().LocationID, itemsToPick.First().InventoryItem, alternateLookup)
                                || barcodeScanData.BarcodeData.Equals(EnteredBin) 
                                || barcodeScanData.BarcodeData.Equals(DestinationTote)
                                || lotNumber == lot)
                            {
                                Pick();
                            }
                        }
                    }
                    else if(scanMode != PickingConfiguration.StandardScanningMode)
                    {
                        Pick();
                    }
                }
            });


            return;
        }

        /// <summary>
        /// Totals in the lines' own units. Picked and remaining are summed over all lines, then
        /// per-tote remaining is listed.
        /// </summary>
        private void UpdateUIQuantities()
        {
            quantityPicked = 0;
            quantityRemaining = 0;
            suggestedAmount = 0;

            foreach (var item in itemsToPick)
            {
                quantityPicked += item.Picked;
                quantityRemaining += item.Remaining;
            }

            foreach (var item in itemsToPick)
            {
                // A finished line still short on pre-assigned numbers adds the unpicked part back,
                // so the screen does not show nothing left. Example: assigned 5, picked 3 adds 2.
                if (item.Remaining == 0 && item.PreAssignedInventoryNumbers.Count > 0)
                {
                    foreach (var preAssignedInventoryNumber in item.PreAssignedInventoryNumbers)
                    {
                        var available = preAssignedInventoryNumber.Key.Quantity - preAssignedInventoryNumber.Value;
                        quantityRemaining += available;
                    }
                }
            }

            if (CanEnterTote)
            {
                var tempToteList = new Dictionary<string, double>();
                Tote = "";
                foreach (var toteFromOrder in itemsToPick)
                {
                    // Lines that share a tote are combined. Example: two lines in tote A with 2
                    // and 3 remaining show "Tote: A    Remaining: 5".
                    if (!tempToteList.ContainsKey(toteFromOrder.Tote))
                    {
                        tempToteList.Add(toteFromOrder.Tote, toteFromOrder.Remaining);
                    }
                    else
                    {
                        tempToteList[toteFromOrder.Tote] += toteFromOrder.Remaining;
                    }
                }

                foreach (var tote in tempToteList)
                {
                    if (tote.Value > 0)
                    {
                        Tote += "Tote: " + tote.Key + "    Remaining: " + tote.Value.ToString();
                    }
                    else
                    {
                        Tote += "Tote: " + tote.Key;
                    }

                    Tote += Environment.NewLine;
                }
                RaisePropertyChanged(nameof(Tote));
            }

            QuantityPicked = quantityPicked.ToString();
            QuantityRemaining = quantityRemaining.ToString();

            UpdatePickingSuggestion();
            RaisePropertyChanged(nameof(QuantityPicked));
            RaisePropertyChanged(nameof(QuantityRemaining));
        }

        private void UpdatePickingModels(string binToPickFrom, LicensePlate pickedFromLP)
        {
            var inventoryNumber = "";
            var pickedInventoryNumber = "";
            // Working copy of the scanned quantity. It is drawn down as it is spread over the
            // order lines, and whatever is left after the loop is handed to OverPickItem. Example:
            // 10 scanned against lines with 4 and 3 remaining leaves 3 over-picked.
            double quantityToAld = quantityToPick;
            double amountAvailable;
            bool found = false;
            bool canComplete = true;
            InventoryNumber newInventoryNumber;
            PreAssignedInventoryNumber preAssignedInventoryNumber = null;
            Location itemLocation = null;

            if (IsLotItem)
            {
                if (ShowInventoryNumberPicker)
                {
                    pickedInventoryNumber = SelectedInventoryNumber;
                }
                else
                {
                    pickedInventoryNumber = this.LotNumber;
                }
            }

            if (IsSerialItem)
            {
                if (ShowInventoryNumberPicker)
                {
                    pickedInventoryNumber = SelectedInventoryNumber;
                }
                else
                {
                    pickedInventoryNumber = this.SerialNumber;
                }
            }

            IEnumerable<ItemPickingModel> itemPickingModels;

            //If No Destination tote or destination tote matches the orders tote, continue to pick.
            if (String.IsNullOrWhiteSpace(DestinationTote))
            {
                itemPickingModels = itemsToPick;
            }
            else
            {
                // A destination tote limits the spread to lines bound for that tote.
                itemPickingModels = itemsToPick.Where(x => x.Tote == DestinationTote);
            }

            // Lines are filled in sequence. Each line takes what it can before the rest moves on
            // to the next line, and a break stops the spreading once nothing is left.
            foreach (var order in itemPickingModels)
            {
                if (IsNonSerial)
                {
                    if (quantityToAld == 0)
                    {
                        break;
                    }
                    else if (order.PreAssignedInventoryNumbers.Count > 0)
                    {
                        // A line with pre-assigned inventory numbers is skipped only when every
                        // number is fully picked and nothing remains. A number that is still short
                        // keeps the line open even at zero remaining.
                        bool notReadyToComplete = false;

                        foreach (var inventory in order.PreAssignedInventoryNumbers)
                        {
                            if (inventory.Key.Quantity != inventory.Value)
                            {
                                notReadyToComplete = true;
                                break;
                            }
                        }

                        if (!notReadyToComplete && order.Remaining == 0)
                        {
                            continue;
                        }
                    }
                    else if (order.Remaining == 0)
                    {
                        continue;
                    }

                    found = false;
                    preAssignedInventoryNumber = null;

                    //Check if the location the item in question is in has the corresponding lot number we are looking for.
                    if (order.InventoryItem.IsBinnedItem)
                    {
                        inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(order.InventoryItem.Name, order.LocationID);

                        // The pre-assigned lookup is only tried when both the walk route and the
                        // scan supplied an inventory number.
                        if (!String.IsNullOrWhiteSpace(inventoryNumber) && !String.IsNullOrWhiteSpace(pickedInventoryNumber))
                        {
                            preAssignedInventoryNumber = order.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));
                            if (preAssignedInventoryNumber != null)
                            {
                                if (order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] < preAssignedInventoryNumber.Quantity)
                                {
                                    found = true;
                                }
                            }
                            else
                            {
                                //UpdateOrderLotComplete
                                itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == order.LocationID);

                                if (itemLocation != null)
                                {
                                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                                    {
                                        var zonesForItem = itemLocation.GetZonesForItem(order.InventoryItem.InternalID);
                                        foreach (var zone in zonesForItem)
                                        {
                                            var binsForItem = zone.GetBinsForItem(order.InventoryItem.InternalID);
                                            foreach (var bin in binsForItem)
                                            {
                                                newInventoryNumber = bin.BinData[order.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                                                if (newInventoryNumber != null && newInventoryNumber.QuantityAvailable == 0)
                                                {
                                                    //Rebuild Waltroute
                                                    walkRouteGenerator.GenerateItemGatherWalkRoute();
                                                    // Stops the zone scan and also skips the plain bin
                                                    // scan below, since the route has already been
                                                    // rebuilt.
                                                    canComplete = false;
                                                    break;
                                                }
                                            }

                                            if (!canComplete)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    if (canComplete)
                                    {
                                        var binsForItem = itemLocation.GetBinsForItem(order.InventoryItem.InternalID);
                                        foreach (var bin in binsForItem)
                                        {
                                            // Only the bin actually picked from is checked, so
                                            // other bins with an exhausted number do not trigger a
                                            // rebuild.
                                            if (bin.BinName.Equals(binToPickFrom))
                                            {
                                                newInventoryNumber = bin.BinData[order.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                                                if (newInventoryNumber != null && newInventoryNumber.QuantityAvailable == 0)
                                                {
                                                    //Rebuild Waltroute
                                                    walkRouteGenerator.GenerateItemGatherWalkRoute();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-binned lot or serial item. The scanned number must be pre-assigned
                        // to this line and still have quantity open before it counts as found.
                        preAssignedInventoryNumber = order.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                        if (preAssignedInventoryNumber != null && order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] < preAssignedInventoryNumber.Quantity)
                        {
                            found = true;
                            inventoryNumber = pickedInventoryNumber;
                        }
                    }

                    if (found && preAssignedInventoryNumber != null)
                    {
                        // Open quantity on this pre-assigned number. Example: assigned 5, already
                        // picked 2, gives 3 available.
                        amountAvailable = preAssignedInventoryNumber.Quantity - (order.PreAssignedInventoryNumbers[preAssignedInventoryNumber]);
                        // The scan covers the whole open amount. The number is marked complete,
                        // the route is rebuilt, and the surplus carries on to the next line.
                        if (quantityToAld >= amountAvailable)
                        {
                            walkRouteGenerator.SetInventoryNumberComplete(order.InventoryItem.Name, inventoryNumber, true);
                            walkRouteGenerator.GenerateItemGatherWalkRoute();
                            order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] = preAssignedInventoryNumber.Quantity;
                            order.Picked += amountAvailable;
                            order.Remaining -= amountAvailable;
                            // Remaining is clamped because the pre-assigned amount can exceed what
                            // the line still needs.
                            if (order.Remaining < 0)
                            {
                                order.Remaining = 0;
                            }
                            
                            UpdatePickingOperations(order, amountAvailable, pickedFromLP);

                            quantityToAld -= amountAvailable;

                            continue;
                        }
                        else
                        {
                            order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] += quantityToAld;
                            order.Picked += quantityToAld;
                            order.Remaining -= quantityToAld;
                            if (order.Remaining < 0)
                            {
                                order.Remaining = 0;
                            }
                            UpdatePickingOperations(order, quantityToAld, pickedFromLP);
                            quantityToAld = 0;
                            break;
                        }
                    }

                    //If we cant compete, we should add the remainder to the next item or a overpick

                    if (quantityToAld >= order.QuantityToPick || quantityToAld > order.Remaining) //Note comparisons against order QuantityToPick and Remaining to make sure we dont send a negative
                    {
                        //We still have more Quantity to Subtract!
                        quantityToAld -= order.Remaining;

                        // The operation is recorded before Remaining is zeroed, since it needs the
                        // amount still open.
                        UpdatePickingOperations(order, order.Remaining, pickedFromLP);

                        order.Picked = order.QuantityToPick;
                        order.Remaining = 0;
                    }
                    else
                    {
                        UpdatePickingOperations(order, quantityToAld, pickedFromLP);
                        order.Picked += quantityToAld;
                        order.Remaining -= quantityToAld;
                        if (order.Remaining < 0)
                        {
                            order.Remaining = 0;
                        }

                        quantityToAld = 0;
                        break;
                    }
                }
                else
                {
                    // Serial path. Each scan books exactly one unit against the first line that
                    // still has quantity remaining.
                    if (order.Remaining != 0)
                    {
                        if (order.InventoryItem.IsBinnedItem)
                        {
                            inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(order.InventoryItem.Name, order.LocationID);
                        }
                        else
                        {
                            preAssignedInventoryNumber = order.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));
                            if (preAssignedInventoryNumber != null)
                            {
                                if (order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] < preAssignedInventoryNumber.Quantity)
                                {
                                    inventoryNumber = pickedInventoryNumber;
                                }
                                else
                                {
                                    walkRouteGenerator.SetInventoryNumberComplete(order.InventoryItem.Name, pickedInventoryNumber, true);
                                }
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(inventoryNumber) && !String.IsNullOrWhiteSpace(pickedInventoryNumber))
                        {
                            preAssignedInventoryNumber = order.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));
                            if (preAssignedInventoryNumber != null)
                            {
                                //UpdateOrderSerialComplete

                                order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] = 1;
                                if (order.PreAssignedInventoryNumbers[preAssignedInventoryNumber] >= preAssignedInventoryNumber.Quantity)
                                {
                                    walkRouteGenerator.SetInventoryNumberComplete(order.InventoryItem.Name, inventoryNumber, true);
                                    walkRouteGenerator.GenerateItemGatherWalkRoute();
                                }

                                UpdatePickingOperations(order, 1, pickedFromLP);

                                order.Picked += 1;
                                order.Remaining -= 1;

                                quantityToAld = 0;
                                break;
                            }

                            // The inventory number did not match a pre-assignment on this line, so
                            // the unit is tried against the next line.
                            continue;
                        }

                        UpdatePickingOperations(order, 1, pickedFromLP);

                        order.Picked += 1;
                        order.Remaining -= 1;

                        // Zeroing the remaining amount here prevents a serial scan from reaching
                        // OverPickItem.
                        quantityToAld = 0;
                        break;
                    }
                }
            }

            // Anything left means the scan exceeded what the filtered lines needed. The over-pick
            // path handles it, and the UI refresh and confirmation are skipped.
            if (quantityToAld > 0)
            {
                OverPickItem(quantityToAld, pickedFromLP);
            }
            else
            {
                UpdateUIQuantities();
                messageService.Show("Item Picked");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    // The debug dump runs off the UI thread. It reads itemsToPick while it may be
                    // changing.
                    Task.Run(() =>
                    {
                        foreach (var item in itemsToPick)
                        {
                            loggingService.LogDebugEvent(nameof(ItemPickingPageViewModel), "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber + " after picking the item. Picked: " + item.Picked.ToString() + " Remaining: " + item.Remaining.ToString(), ApplicationCommon.MajorDebugLogEvent);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Same totals as UpdateUIQuantities, converted to the selected unit of measure. Each term
        /// is rounded to the configured precision before summing so the displayed total matches the
        /// parts.
        /// </summary>
        private void UpdateUIQuantitiesForUnitOfMeasure()
        {
            double temp = 0;
            quantityPicked = 0;
            quantityRemaining = 0;
            suggestedAmount = 0;

            foreach (var operation in PickingOperations)
            {
                // Serial quantities are counted in units and never converted.
                if (IsSerialItem)
                {
                    quantityPicked += operation.Quantity;
                }
                else
                {
                    quantityPicked = Math.Round(quantityPicked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                        Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, selectedUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                }
            }

            foreach (var item in itemsToPick)
            {
                if (IsSerialItem)
                {
                    temp += item.QuantityToPick;
                }
                else
                {
                    temp = Math.Round(temp, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                        Math.Round(ApplicationCommon.CalculateUOMQty(item.QuantityToPick, selectedUnitOfMeasure, item.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                }
            }

            // Tote picking sums each line's remaining amount. Otherwise remaining is the total
            // required minus picked. It is clamped at 0 because an over-pick can make it negative.
            if (TotePicking)
            {
                foreach (var item in itemsToPick)
                {
                    quantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                        Math.Round(ApplicationCommon.CalculateUOMQty(item.Remaining, selectedUnitOfMeasure, item.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                }
            }
            else
            {
                quantityRemaining = temp - quantityPicked;
            }

            if (quantityRemaining < 0)
            {
                quantityRemaining = 0;
            }

            foreach (var item in itemsToPick)
            {
                if (item.Remaining == 0 && item.PreAssignedInventoryNumbers.Count > 0)
                {
                    foreach (var preAssignedInventoryNumber in item.PreAssignedInventoryNumbers)
                    {
                        var available = preAssignedInventoryNumber.Key.Quantity - preAssignedInventoryNumber.Value;
                        // Pre-assigned amounts are converted from the item's stock unit, while
                        // line quantities use the line's unit.
                        available = Math.Round(ApplicationCommon.CalculateUOMQty(available, selectedUnitOfMeasure, item.InventoryItem.StockUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                        quantityRemaining += available;
                    }
                }
            }

            if (CanEnterTote)
            {
                var tempToteList = new Dictionary<string, double>();
                Tote = "";
                foreach (var toteFromOrder in itemsToPick)
                {
                    if (!tempToteList.ContainsKey(toteFromOrder.Tote))
                    {
                        tempToteList.Add(toteFromOrder.Tote, toteFromOrder.Remaining);
                    }
                    else
                    {
                        tempToteList[toteFromOrder.Tote] += toteFromOrder.Remaining;
                    }
                }

                foreach (var tote in tempToteList)
                {
                    if (tote.Value > 0)
                    {
                        if (IsSerialItem)
                        {
                            Tote += "Tote: " + tote.Key + "    Remaining: " + tote.Value.ToString();
                        }
                        else
                        {
                            // Per-tote remaining is converted with the first line's unit, on the
                            // assumption that all lines share it.
                            Tote += "Tote: " + tote.Key + "    Remaining: " + Math.Round(ApplicationCommon.CalculateUOMQty(tote.Value,
                                selectedUnitOfMeasure, itemsToPick.First().LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision).ToString();
                        }
                    }
                    else
                    {
                        Tote += "Tote: " + tote.Key;
                    }

                    Tote += Environment.NewLine;
                }
                RaisePropertyChanged(nameof(Tote));
            }

            QuantityPicked = quantityPicked.ToString() + " " + this.selectedUnitOfMeasure.UnitName;
            QuantityRemaining = quantityRemaining.ToString() + " " + this.selectedUnitOfMeasure.UnitName;

            UpdatePickingSuggestion();
            RaisePropertyChanged(nameof(QuantityPicked));
            RaisePropertyChanged(nameof(QuantityRemaining));
        }
    }
}
