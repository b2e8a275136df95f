/*
 * Runs the counting of the items in one bin. Initialize receives the bin, the job's bins, the
 * location, the alternate lookups, the item locations and optional expected counts, and builds
 * ItemsToCount plus the DisplayedItems list that the view shows. Typing into ScannedItem filters
 * DisplayedItems. Tapping a row, or scanning a barcode that resolves to exactly one row, runs
 * CountItem, which opens ItemCountPage with the shared bin model. OnNavigatedTo subscribes to scan
 * and focus events, applies queued inventory number validations and rebuilds both lists from the
 * current counts. Done and CancelCommand both finish by returning to the previous page.
 */
using MisaVio.Services;
using MisaVio.Models;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using MisaVio.Events;
using MisaVio.DataObjects;
using System.Linq;
using Prism.Navigation;
using System;
using MisaVio.Common;
using BrisaRex.DataObjects;
using Prism.Services;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
  public class InventoryCountItemPageViewModel : ViewModelBase, IInitialize
  {
    /// <summary>
    /// -1 means no control has focus. BarcodeScanned's switch has only a default branch, so every
    /// value leads to an item lookup.
    /// </summary>
    private int controlWithFocus = -1;
    private string scannedItem;
    private bool itemListFiltered;
    private int locationID;
    private ActiveBinCountModel activeBinCount;
    private CountItemListViewModel selectedItem;
    private IEnumerable<BrisaRex.DataObjects.Location> inventoryData;
    /// <summary>
    /// Keyed first by item InternalID, then by bin InternalID. It is kept from Initialize so that
    /// OnNavigatedTo can rebuild the expected-quantity text.
    /// </summary>
    private Dictionary<int, Dictionary<int, double>> expectedItemCounts;
    /// <summary>
    /// Handed on unchanged to ItemCountPage as "CountJobBins".
    /// </summary>
    private List<ActiveBinCountModel> activeBinCounts = new List<ActiveBinCountModel>();
    private IEnumerable<AlternateLookup> allAlternateLookups;

    public InventoryCountItemPageViewModel(INavigationService navigationService, IConfigurationService configurationService, IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService, IEventAggregator eventAggregator, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
    {
      ItemsToCount = new ObservableCollection<CountItemListViewModel>();
      DisplayedItems = new ObservableCollection<CountItemListViewModel>();

      DoneCommand = new DelegateCommand(Done);
      CancelCommand = new DelegateCommand(CancelBinCount);

      enableResizeContentForInputUI = true;
    }

    public string BinSummary { get; private set; }

    /// <summary>
    /// A non-blank value narrows DisplayedItems to rows whose name or UPC contains it, using
    /// string.Contains, which is case-sensitive. For example, "12" keeps "Bolt 12mm" and any UPC
    /// with "12" in it. A blank value restores every row of ItemsToCount in its original order.
    /// </summary>
    public string ScannedItem
    {
      get
      {
        return scannedItem;
      }
      set
      {
        scannedItem = value;
        if(!string.IsNullOrWhiteSpace(scannedItem))
        {
          itemListFiltered = true;
          FilterItemList();
        }
        else
        {
          itemListFiltered = false;
          DisplayedItems.Clear();

          foreach (CountItemListViewModel itemText in ItemsToCount)
          {
            DisplayedItems.Add(itemText);
          }
        }
      }
    }
    public ObservableCollection<CountItemListViewModel> ItemsToCount { get; private set; }
    public ObservableCollection<CountItemListViewModel> DisplayedItems { get; private set; }
    /// <summary>
    /// Setting a non-null row starts CountItem without barcode data. CountItem then clears the
    /// backing field and raises the change, so the list selection is released and the same row can
    /// be tapped again.
    /// </summary>
    public CountItemListViewModel SelectedItem
    {
      get
      {
        return selectedItem;
      }
      set
      {
        selectedItem = value;
        if (selectedItem != null)
          CountItem(null, null);
      }
    }
    public DelegateCommand DoneCommand { get; private set; }
    public DelegateCommand CancelCommand { get; private set; }

    /// <summary>
    /// ItemCounts is searched by value, so any item whose count is exactly 0 triggers the
    /// confirmation. Answering "No" leaves the bin's status unchanged and keeps the page open.
    /// </summary>
    private async void Done()
    {
      bool saveBin = true;
      if(activeBinCount.ItemCounts.ContainsValue(0))
      {
        saveBin = await ShowAlertDialog("Items with Zero Count", "Some items have zero counts.  Are you sure you wish to finish counting this bin?", "Yes", "No");
      }
      if (saveBin)
      {
        // This changes the shared bin model in place. No copy is sent back through the navigation
        // parameters.
        activeBinCount.Status = "Counted";

        await NavigateToPreviousPage(null);
      }
    }

    /// <summary>
    /// Because this method is async void, its exceptions are logged, message and stack trace,
    /// rather than rethrown. On "Yes" the counts are reset before the page navigates back.
    /// </summary>
    private async void CancelBinCount()
    {
      try
      {
        bool cancelBin = await ShowAlertDialog("Discard Bin Count", "Do you want to discard your current bin count and return to the bin selection page?", "Yes", "No");
        if (cancelBin)
        {
          ResetBinCount();

          await NavigateToPreviousPage(null);
        }
      }
      catch(Exception ex)
      {
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(CancelBinCount), ex.Message, (int)System.Diagnostics.TraceLevel.Error);
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(CancelBinCount), ex.StackTrace, (int)System.Diagnostics.TraceLevel.Error);
      }
    }

    /// <summary>
    /// Rebuilds DisplayedItems from ItemsToCount each time, so the filter never stacks on top of an
    /// earlier one.
    /// </summary>
    private void FilterItemList()
    {
      DisplayedItems.Clear();

      foreach (CountItemListViewModel itemText in ItemsToCount)
      {
        if (itemText.ItemName.Contains(scannedItem) || itemText.UPC.Contains(scannedItem))
        {
          DisplayedItems.Add(itemText);
        }
      }
    }

    private void ResetBinCount()
    {
      // The bin model is only assigned when Initialize found both "BinToCount" and "CountJobBins".
      if(activeBinCount != null)
      {
        activeBinCount.ResetCount();
      }
    }

    /// <summary>
    /// Resolves selectedItem to the bin's InventoryCountItem by matching names; the first item with
    /// that name wins. If nothing matches, nothing happens. If the item has an image but no encoded
    /// display image yet, the image is fetched before navigating. The scan data and alternate
    /// lookup are added as parameters only when present. The expected count is passed only when the
    /// row says it should be shown.
    /// </summary>
    async void CountItem(ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup)
    {
      InventoryCountItem item = null;
      NavigationParameters parameters = new NavigationParameters();
      try
      {
        if(selectedItem != null)
        {
          item = activeBinCount.CountBin.Items.FirstOrDefault(x => x.Name.Equals(selectedItem.ItemName));
        }
        if (item != null)
        {
          if(item.HasImage && string.IsNullOrWhiteSpace(item.EncodedStoreDisplayImage))
          {
            await GetImageContent(item, true, true);
          }
          parameters.Add("SelectedItem", item);
          parameters.Add("BinToCount", activeBinCount);
          parameters.Add("CountJobBins", activeBinCounts);
          if(selectedItem.ShowExpectedCount)
          {
            parameters.Add("ExpectedItemCount", selectedItem.ExpectedQuantityText);
          }
          if(inventoryData != null)
          {
            parameters.Add("ItemLocations", inventoryData);
          }
          if(alternateLookup != null)
          {
            parameters.Add("AlternateLookup", alternateLookup);
          }
          if (parsedBarcodeData != null)
          {
            parameters.Add("ParsedBarcodeData", parsedBarcodeData);
          }
          // Cleared before navigating so the list does not keep a highlighted row on return, and
          // so a later tap on the same row is seen as a change.
          selectedItem = null;
          RaisePropertyChanged("SelectedItem");
          await NavigateToNewPage("ItemCountPage", parameters);
        }
      }
      catch(Exception ex)
      {
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(CountItem), ex.Message, (int)System.Diagnostics.TraceLevel.Error);
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(CountItem), ex.StackTrace, (int)System.Diagnostics.TraceLevel.Error);
      }
    }

    /// <summary>
    /// Scans are ignored while any dialog is open. Trigger-button barcodes map "Cancel" and
    /// "Complete" onto the page's commands. Other scans take their item id from the multipart
    /// ItemIdentifier, dropping the scan if that is blank, or otherwise from the raw data. The id
    /// is then checked against every item in the bin, together with that item's own alternate
    /// lookups. Matches are resolved on the UI thread.
    /// </summary>
    void BarcodeScanned(BarcodeScanData barcodeScanData)
    {
      if (DialogShown || pageDialogShown)
      {
        return;
      }

      if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggerButtonAction))
      {
        switch (triggerButtonAction)
        {
          case "Cancel":
            CancelBinCount();
            break;

          case "Complete":
            Done();
            break;
        }

        return;
      }

      // A scan that carries its source control overrides the focus recorded from ControlFocused.
      if (barcodeScanData.UseSourceControlID)
      {
        controlWithFocus = barcodeScanData.SourceControlID;
      }

      try
      {
        switch(controlWithFocus)
        {
          default:
            string itemId;
            if(barcodeScanData.MultiPartData != null)
            {
              itemId = barcodeScanData.MultiPartData.ItemIdentifier;
              if (string.IsNullOrWhiteSpace(itemId))
              {
                return;
              }
            }
            else
            {
              itemId = barcodeScanData.BarcodeData;
            }

            var itemModels = new List<InventoryCountItem>();
            var alternateLookups = new List<AlternateLookup>();
            foreach (InventoryCountItem item in activeBinCount.CountBin.Items)
            {
              // When no lookup list was passed in, null is handed to the validator in place of a
              // filtered sequence.
              if(ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, locationID, item, allAlternateLookups?.Where(x => x.ItemID == item.InternalID), out AlternateLookup lookup))
              {
                itemModels.Add(item);
                if(lookup != null)
                {
                  alternateLookups.Add(lookup);
                }
              }
            }
            // The action sheet, selection and navigation are dispatched to the main thread. They
            // run after this method returns, so exceptions inside the lambda are not caught by the
            // surrounding try.
            Device.BeginInvokeOnMainThread(async () =>
            {
              AlternateLookup alternateLookup = null;
              InventoryCountItem item = null;

              if (itemModels.Count > 0)
              {
                if(alternateLookups.Count > 0)
                {
                  // Several lookups build an action sheet keyed by item name, and only the first
                  // lookup per name is kept. For example, lookups for "Bolt" and "Nut" offer those
                  // two names. Choosing "Cancel", or any text that is not a key, leaves item null,
                  // and the scan is dropped.
                  if(alternateLookups.Count > 1)
                  {
                    var selection = "";
                    var alternateDictionary = new Dictionary<string, AlternateLookup>();

                    foreach (AlternateLookup lookup in alternateLookups)
                    {
                      if (!alternateDictionary.ContainsKey(itemModels.FirstOrDefault(x => x.InternalID == lookup.ItemID).Name))
                      {
                        alternateDictionary.Add(itemModels.FirstOrDefault(x => x.InternalID == lookup.ItemID).Name, lookup);
                      }
                    }

                    selection = await ShowActionSheetDialog("Select Item", "Cancel", null, alternateDictionary.Keys.ToArray());
                    if (alternateDictionary.TryGetValue(selection, out alternateLookup))
                    {
                      itemModels.RemoveAll(x => x.Name != selection);
                      item = itemModels.FirstOrDefault(x => x.Name.Equals(selection));
                    }
                  }
                  else
                  {
                    // With a single lookup, the match narrows to the item that lookup belongs to.
                    itemModels.RemoveAll(x => x.InternalID != alternateLookups.First().ItemID);
                    item = itemModels.FirstOrDefault(x => x.InternalID == alternateLookups.First().ItemID);
                  }
                }
                else
                {
                  // With no lookups, the match came from the item's own identifiers, and the first
                  // matching item is used.
                  item = itemModels.FirstOrDefault();
                }

                if (item != null)
                {
                  // The lookup passed on is re-chosen as the one whose LookupName equals the
                  // scanned id. This can differ from the one picked in the action sheet, and it
                  // can be null.
                  alternateLookup = alternateLookups.FirstOrDefault(x => x.LookupName.Equals(itemId));
                  // Counts the rows carrying the item's name. Only exactly one row proceeds. If
                  // two rows share the name "Bolt", or none has it, the scan is silently ignored.
                  int listViewCount = 0;
                  foreach (var displayItem in ItemsToCount)
                  {
                    if (displayItem.ItemName.Equals(item.Name))
                    {
                      listViewCount++;
                    }
                  }
                  if (listViewCount <= 1)
                  {
                    if (listViewCount == 1)
                    {
                      foreach (var displayItem in ItemsToCount)
                      {
                        if (displayItem.ItemName.Equals(item.Name))
                        {
                          selectedItem = displayItem;
                          // MultiPartData is passed as the parsed barcode data. It is null for a
                          // plain single-value scan, so no "ParsedBarcodeData" parameter is added
                          // then.
                          CountItem(barcodeScanData.MultiPartData, alternateLookup);
                          break;
                        }
                      }
                    }
                  }
                }
              }
            });
            break;
        }
      }
      catch (Exception ex)
      {
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(BarcodeScanned), ex.Message, (int)System.Diagnostics.TraceLevel.Error);
        loggingService.LogDebugEvent(nameof(InventoryCountItemPageViewModel) + "." + nameof(BarcodeScanned), ex.StackTrace, (int)System.Diagnostics.TraceLevel.Error);
      }
    }

    /// <summary>
    /// A lost-focus event resets to -1 whatever control sent it, even if another control has since
    /// gained focus.
    /// </summary>
    void ControlFocused((int focusedControlID, bool controlHasFocus) eventData)
    {
      if (eventData.controlHasFocus)
      {
        controlWithFocus = eventData.focusedControlID;
        return;
      }

      controlWithFocus = -1;
    }

    /// <summary>
    /// Camera scan results come back through the dialog result and use the same path as hardware
    /// scans.
    /// </summary>
    protected override void DialogClosed(IDialogResult result)
    {
      base.DialogClosed(result);

      if (result.Parameters.ContainsKey(Constants.DialogParameterKeys.ScanComplete))
      {
        var barcodeScanData = GetCameraScanResults(result);

        if (barcodeScanData != null)
        {
          BarcodeScanned(barcodeScanData);
        }
      }
    }

    /// <summary>
    /// The lists are built only when both "BinToCount" and "CountJobBins" are present. Every item's
    /// InternalID must be a key in ItemCounts, and also in the expected counts when those are
    /// given, or the indexers throw.
    /// </summary>
    public void Initialize(INavigationParameters parameters)
    {
      parameters.TryGetValue<int>("LocationID", out locationID);
      parameters.TryGetValue<IEnumerable<AlternateLookup>>("AlternateLookupsList", out allAlternateLookups);
      if (parameters.TryGetValue<IEnumerable<BrisaRex.DataObjects.Location>>("ItemLocations", out var locations))
      {
        inventoryData = locations;
      }
      if (parameters.TryGetValue("BinToCount", out ActiveBinCountModel activeBin))
      {
        if (parameters.TryGetValue("CountJobBins", out activeBinCounts))
        {
          activeBinCount = activeBin;

          BinSummary = "Bin To Count: " + activeBinCount.CountBin.Bin.BinName;
          RaisePropertyChanged("BinSummary");

          foreach (InventoryCountItem item in activeBinCount.CountBin.Items)
          {
            CountItemListViewModel itemText = new CountItemListViewModel
            {
              ItemName = item.Name,
              ItemDescription = item.Description,
              UPC = item.UPC,
              CountedQuantityText = activeBinCount.ItemCounts[item.InternalID].ToString()
            };
            // The expected counts are looked up for each item and stored for later rebuilds. When
            // the item has a unit, it is appended to both texts. For example, counts 5 and 8 with
            // unit "EA" become "5 EA" and "8 EA".
            if (parameters.TryGetValue<Dictionary<int, Dictionary<int, double>>>("ExpectedItemCount", out var expectedCounts))
            {
              expectedItemCounts = expectedCounts;
              itemText.ExpectedQuantityText = expectedItemCounts[item.InternalID][activeBinCount.CountBin.Bin.InternalID].ToString();

              if (item.CountUnitOfMeasure != null)
              {
                itemText.CountedQuantityText = itemText.CountedQuantityText + " " + item.CountUnitOfMeasure.UnitName;
                itemText.ExpectedQuantityText = itemText.ExpectedQuantityText + " " + item.CountUnitOfMeasure.UnitName;
              }
            }

            ItemsToCount.Add(itemText);
            DisplayedItems.Add(itemText);
          }
        }
      }
    }

    /// <summary>
    /// The backing field is cleared directly, skipping the setter, so DisplayedItems is not rebuilt
    /// here. OnNavigatedTo rebuilds it on return, and the search box then shows empty.
    /// </summary>
    public override void OnNavigatedFrom(INavigationParameters parameters)
    {
      base.OnNavigatedFrom(parameters);

      scannedItem = "";
      RaisePropertyChanged("ScannedItem");
    }

    /// <summary>
    /// ignoreNavigatedTo skips exactly one call and then resets. Event subscriptions happen only on
    /// forward or back navigation, and their tokens are queued in the shared token queue. The scan
    /// subscription is skipped when camera scanning is on, because camera results arrive through
    /// DialogClosed.
    /// </summary>
    public override async void OnNavigatedTo(INavigationParameters parameters)
    {
      if(ignoreNavigatedTo)
      {
        ignoreNavigatedTo = false;
        return;
      }

      base.OnNavigatedTo(parameters);

      if(parameters.ContainsKey(Constants.NavigationParameterKeys.ForwardNav) || parameters.ContainsKey(Constants.NavigationParameterKeys.BackNav))
      {
        if(!CameraScannerEnabled)
        {
          ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
        }
        ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
      }

      // Pending inventory number validations are sent for processing and the results are applied
      // to the active bin. Each number that failed is listed on its own line in one alert.
      if(CountWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
      {
        var results = await ProcessQueuedSerialNumberValidationRequest(CountWorkflowCommon.QueuedInventoryNumberValidations);
        if(results != null && results.Any())
        {
          var (newBin, failedSerialNumbers) = CountWorkflowCommon.QueuedSerialNumberValidation(activeBinCount, results);
          if(failedSerialNumbers.Count > 0)
          {
            var content = "Validation of the following inventory numbers failed, count operations in relation to these inventory numbers have been removed." + Environment.NewLine;
            foreach(var item in failedSerialNumbers)
            {
              content = content + Environment.NewLine + item;
            }
            await ShowAlertDialog("Operations Removed", content, "OK");
          }
        }
      }

      // The lists are rebuilt from the current ItemCounts so that counts changed on ItemCountPage
      // appear. The expected text uses the counts saved during Initialize.
      ItemsToCount.Clear();
      DisplayedItems.Clear();
      if (activeBinCount != null)
      {
        if(activeBinCount.CountBin != null)
        {
          foreach (InventoryCountItem item in activeBinCount.CountBin.Items)
          {
            CountItemListViewModel itemText = new CountItemListViewModel
            {
              ItemName = item.Name,
              ItemDescription = item.Description,
              UPC = item.UPC,
              CountedQuantityText = activeBinCount.ItemCounts[item.InternalID].ToString()
            };
            if(expectedItemCounts != null)
            {
              itemText.ExpectedQuantityText = expectedItemCounts[item.InternalID][activeBinCount.CountBin.Bin.InternalID].ToString();

              if(item.CountUnitOfMeasure != null)
              {
                itemText.CountedQuantityText = itemText.CountedQuantityText + " " + item.CountUnitOfMeasure.UnitName;
                itemText.ExpectedQuantityText = itemText.ExpectedQuantityText + " " + item.CountUnitOfMeasure.UnitName;
              }
            }

            ItemsToCount.Add(itemText);
            DisplayedItems.Add(itemText);
          }
        }
      }

      // Asks the view to focus control 0 once the list is ready.
      eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
    }
  }
}
