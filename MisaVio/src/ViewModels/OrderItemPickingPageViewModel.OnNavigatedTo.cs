/*
 * Rebuilds the picking screen each time it is shown, unless a dialog set a flag to skip one
 * navigation. On forward or back navigation it subscribes to scan, focus and reconnect events. It
 * then fills the item list, grouped or by bin, and loads any picking containers passed in. It also
 * handles put-away hand-offs: it opens the put-away page for modified orders in a resumed session,
 * and it subtracts returned put-away results from the pick operations in the shared order models.
 * Finally it either submits the pick, runs a print, or asks the view to focus a control.
 */
using System.Linq;
using MisaVio.Common;
using MisaVio.ViewModels;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels;

public partial class OrderItemPickingPageViewModel : ViewModelBase, Prism.Navigation.IInitialize
{
    /// <summary>
    /// Being async void, the caller does not wait for it, so everything after the first await runs
    /// after the navigation call has returned.
    /// </summary>
    public override async void OnNavigatedTo(Prism.Navigation.INavigationParameters parameters)
    {
        // Becomes true only when auto-submit is configured, has not already fired, and no order
        // has quantity remaining.
        bool autoSubmit = false;

        // Don't run OnNavigatedTo logic on RequestNavigate while dialog is popped
        if (ignoreNavigatedTo)
        {
            // Resetting the flag means only the one navigation after the dialog is skipped;
            // base.OnNavigatedTo is also skipped in that case.
            ignoreNavigatedTo = false;
            return;
        }

        base.OnNavigatedTo(parameters);

        itemListFiltered = false;

        // Subscriptions happen only for ForwardNav or BackNav, and each token is queued in the
        // shared ApplicationCommon queue.
        if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
        {
            // Hardware barcode events are not subscribed when the camera scanner is enabled.
            if (!CameraScannerEnabled)
            {
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<Events.BarcodeScanEvent>().Subscribe(BarcodeScanned));
            }

            ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<Events.ControlFocusEvent>().Subscribe(ControlFocused));
            ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<Events.ServerReconnectEvent>().Subscribe(ServerReconnect));
        }

        SubmitCommand.RaiseCanExecuteChanged();

        // Queued serial number validation is awaited before the item list is rebuilt.
        await CheckQueuedSerialNumberValidation(false);

        if (!ArrivalScanMode)
        {
            LogCurrentPickingModelInfo();

            // A grouping value outside these three cases leaves the list ungrouped.
            switch (itemGrouping)
            {
                case ApplicationCommon.PickingItemGrouping.Items:
                    {
                        GroupByItems();
                        break;
                    }

                case ApplicationCommon.PickingItemGrouping.Kits:
                    {
                        GroupByKits();
                        break;
                    }

                case ApplicationCommon.PickingItemGrouping.Orders:
                    {
                        GroupByOrders();
                        break;
                    }
            }
        }
        else
        {
            LogCurrentPickingModelInfo();

            // With binToPickFrom set but currentBin blank, no items are populated.
            if (!string.IsNullOrWhiteSpace(binToPickFrom))
            {
                if (!string.IsNullOrWhiteSpace(currentBin))
                {
                    PopulateBinItems(currentBin);
                }
            }
            else
            {
                PopulateNonBinnedItems();
            }
        }

        // Kit quantities are recomputed after the item list has been rebuilt.
        PickingWorkflowCommon.UpdateKitQuantityPicked(orderPickingModels);

        // Flattens the container tree one level deep, with each parent followed by its direct
        // children, so parent A with children B and C yields A, B, C and grandchildren are
        // dropped. A new collection replaces the old one, so the change is raised by hand.
        if (parameters.TryGetValue("PickingContainers", out System.Collections.Generic.List<PickingContainer> pickingContainerList))
        {
            PickingContainers = new System.Collections.ObjectModel.ObservableCollection<PickingContainer>();
            this.pickingContainerList = pickingContainerList;

            foreach (PickingContainer container in this.pickingContainerList)
            {
                PickingContainers.Add(container);

                if (container.ChildContainers != null)
                {
                    foreach (PickingContainer child in container.ChildContainers)
                    {
                        PickingContainers.Add(child);
                    }
                }
            }

            RaisePropertyChanged("PickingContainers");
        }

        if (parameters.TryGetValue("SaveResumeItemsToPutAway", out System.Collections.Generic.IEnumerable<BrisaRex.DataObjects.ResumePickSessionPutAwayItem> itemsToPutAway))
        {
            // The alert is awaited before the put-away page opens, and the rest of this method
            // continues after that navigation returns.
            await ShowAlertDialog("Order(s) Modified", "An order to pick has been modified. A put away must be done for cancel and removed items that were picked from any affected orders.", "OK");

            Prism.Navigation.NavigationParameters resumePickPutAwayNavParams = new Prism.Navigation.NavigationParameters();
            resumePickPutAwayNavParams.Add("SaveResumeItemsToPutAway", itemsToPutAway);
            resumePickPutAwayNavParams.Add("ItemLocations", parameters.GetValue<System.Collections.Generic.IEnumerable<BrisaRex.DataObjects.Location>>("PutAwayItemLocations"));
            resumePickPutAwayNavParams.Add("PutAwayForPickResume", true);

            if (parameters.TryGetValue("SavedSession", out BrisaRex.DataObjects.SaveSessionInfo savedSession))
            {
                // The temporary bin and location are passed only when a saved session came with
                // the parameters.
                resumePickPutAwayNavParams.Add("BinInternalID", savedSession.TempBinInternalID);
                resumePickPutAwayNavParams.Add("LocationID", savedSession.LocationID);
            }

            await NavigateToNewPage("PutawayItemPage", resumePickPutAwayNavParams);
        }

        if (parameters.TryGetValue("ItemPutAwayResults", out System.Collections.Generic.IEnumerable<MisaVio.DataObjects.ItemPutAwayInfo> itemPutAwayResults))
        {
            walkRouteGenerator.CurrentBin = "";

            foreach (MisaVio.DataObjects.ItemPutAwayInfo putAwayInfo in itemPutAwayResults)
            {
                // Put-away results whose order ID matches no loaded order are ignored.
                Models.OrderPickingModel pickedOrder = orderPickingModels.FirstOrDefault(x => x.InternalID == putAwayInfo.OrderID);

                if (pickedOrder is null)
                {
                    continue;
                }

                System.Collections.Generic.List<Models.ItemPickingModel> pickedItems = pickedOrder.GetAllItemsToPick().ToList();

                double qtyToRemove = putAwayInfo.PutAwayQuantity;

                foreach (Models.ItemPickingModel item in pickedItems)
                {
                    // qtyToRemove is shared across every matching line of the order, so once it
                    // reaches zero the remaining lines are left unchanged.
                    if (item.InventoryItem.InternalID == putAwayInfo.Item.InternalID && qtyToRemove > 0)
                    {
                        double qtyToPick;
                        Models.PickOperationModel pickOp;

                        // The operation is matched by lot number, then serial number, then unit of
                        // measure, and otherwise the first operation is used. For example,
                        // operations of 3 and 5 with 4 to remove work like this: 3 becomes -1 and
                        // is removed, leaving 1 to remove; 5 then becomes 4, and qtyToRemove drops
                        // to -4, which ends the loop.
                        do
                        {
                            if (item.InventoryItem.IsLotItem)
                            {
                                pickOp = item.PickingOperations.FirstOrDefault(x => x.LotNumber.Equals(putAwayInfo.InventoryNumber));
                            }
                            else if (item.InventoryItem.IsSerialItem)
                            {
                                pickOp = item.PickingOperations.FirstOrDefault(x => x.SerialNumber.Equals(putAwayInfo.InventoryNumber));
                            }
                            else if (putAwayInfo.PutAwayUnitOfMeasure is not null)
                            {
                                pickOp = item.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.InternalID == putAwayInfo.PutAwayUnitOfMeasure.InternalID);
                            }
                            else
                            {
                                pickOp = item.PickingOperations.FirstOrDefault();
                            }

                            if (pickOp is null)
                            {
                                // No matching operation is left, so the loop stops even though
                                // quantity remains to be removed.
                                break;
                            }

                            qtyToPick = pickOp.Quantity;

                            pickOp.Quantity -= qtyToRemove;
                            qtyToRemove -= qtyToPick;

                            if (pickOp.Quantity <= 0)
                            {
                                item.PickingOperations.Remove(pickOp);
                            }
                        } while (qtyToRemove > 0);

                        // Picked is rebuilt from the remaining operations, with each one converted
                        // into the line item's unit of measure when it has its own. Remaining is
                        // then set to QuantityToPick minus Picked.
                        item.Remaining = 0;
                        item.Picked = 0;

                        foreach (Models.PickOperationModel pickOperation in item.PickingOperations)
                        {
                            if (pickOperation.HasUnitOfMeasure)
                            {
                                item.Picked += ApplicationCommon.CalculateUOMQty(pickOperation.Quantity, item.LineItemUnitOfMeasure, pickOperation.PickedUnitOfMeasure);
                            }
                            else
                            {
                                item.Picked += pickOperation.Quantity;
                            }
                        }

                        item.Remaining = item.QuantityToPick - item.Picked;
                    }
                }
            }
        }

        // checking autosubmit
        if (configurationService.CompanyConfiguration.PickingConfiguration.AutoSubmitFullyPicked && !autoSubmitSentFlag)
        {
            // When there are no orders at all, autoSubmit stays true.
            autoSubmit = true;
            foreach (Models.OrderPickingModel order in orderPickingModels)
            {
                if (order.GetAllItemsToPick().Any(x => x.Remaining > 0))
                {
                    autoSubmit = false;
                    break;
                }
            }
        }

        // The non-short-circuit | evaluates both flags, and either one triggers submission. Both
        // flags are updated before SubmitPick, so a later navigation does not auto-submit again,
        // and printing and focus requests are skipped.
        if (submitRequest | autoSubmit)
        {
            submitRequest = false;
            autoSubmitSentFlag = true;
            // call submit pick
            SubmitPick();
        }
        else if (parameters.ContainsKey("ExecutePrint"))
        {
            // A workflow print runs only when no submission is happening.
            ExecuteWorkflowDrivenPrint();
        }
        else if (!parameters.ContainsKey("LabelTemplateToPrint"))
        {
            // Standard item picking always requests focus on control 1. Arrival scan requests control 0
            // until a bin is set and control 1 afterwards.
            if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
            {
                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
            }
            else if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.ArrivalScanItemPickingMode)
            {
                // The check uses the CurrentBin property here, while the arrival-scan population
                // above reads the currentBin field.
                if (string.IsNullOrWhiteSpace(CurrentBin))
                {
                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((0, true));
                }
                else
                {
                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                }
            }
        }

        // The save command is re-evaluated last, after quantities and submit flags have changed.
        SaveCommand.RaiseCanExecuteChanged();
    }
}
