/*
 * Drives a page where the user looks up transactions by typed or scanned text and a type filter,
 * then opens one of them in a detail page. ExecuteSearch sends the text and filter to the data
 * communication service and turns the returned orders and resulting transactions into list rows.
 * When exactly one row comes back, it starts the detail load itself. Picking a row through
 * SelectedSearchResult, or that single-row case, runs GoToTransactionDetailPage, which loads the
 * row's details and navigates with them. Hardware scans, camera scans and entry completion on
 * control 0 all feed the same search, and OnNavigatedTo makes the event subscriptions behind them.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using Xamarin.Forms;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Services;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
  public class TransactionLookupPageViewModel : ViewModelBase
  {
    /// <summary>
    /// ID of the control reported as focused, or -1 after a focus-lost event. The focus,
    /// entry-complete and barcode handlers write it, and only ControlEntryComplete reads it.
    /// </summary>
    int controlWithFocus;
    /// <summary>
    /// Backing field for the chosen row. The code writes it directly when it must select or clear a
    /// row without the setter starting another detail load, and it raises the property change
    /// itself where the view needs to see a reset.
    /// </summary>
    TransactionLookupCollectionViewModel selectedSearchResult;

    public TransactionLookupPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IConfigurationService configurationService,
                                          IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService)
        : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, null)
    {
      // These strings go to the lookup service unchanged as the filter argument; the four type
      // names also match the ModelType text given to result rows.
      FilterTypes = new List<string>()
      {
        "All",
        "Sales Order",
        "Purchase Order",
        "Fulfillment",
        "Receipt"
      };

      // Starts on the unrestricted filter so a search works without the user choosing one.
      SelectedFilter = "All";
      SearchResultData = new ObservableCollection<TransactionLookupCollectionViewModel>();

      SearchCommand = new DelegateCommand(ExecuteSearch);
    }

    /// <summary>
    /// Gets or sets the user provided search data.
    /// </summary>
    public string SearchData { get; set; }

    /// <summary>
    /// Gets the list of strings representing the filter types that the user can select.
    /// </summary>
    public IEnumerable<string> FilterTypes { get; private set; }

    /// <summary>
    /// Gets or sets the user selected filter type.
    /// </summary>
    public string SelectedFilter { get; set; }

    /// <summary>
    /// Gets the collection of search results. 
    /// </summary>
    public ObservableCollection<TransactionLookupCollectionViewModel> SearchResultData { get; private set; }

    /// <summary>
    /// Gets or sets the user selected search result.
    /// </summary>
    public TransactionLookupCollectionViewModel SelectedSearchResult
    {
      get
      {
        return selectedSearchResult;
      }
      set
      {
        // Any non-null assignment, normally from the view's list selection, starts loading that
        // row's details; null only clears the selection. GoToTransactionDetailPage is async void,
        // so the setter returns before the load or navigation finishes.
        selectedSearchResult = value;

        if (selectedSearchResult != null)
        {
          GoToTransactionDetailPage();
        }
      }
    }

    /// <summary>
    /// Gets the search execution command.
    /// </summary>
    public DelegateCommand SearchCommand { get; private set; }

    /// <summary>
    /// Executes the search.
    /// </summary>
    private async void ExecuteSearch()
    {
      // resultCount is the number of orders plus the number of resulting transactions in the
      // response. Every returned item becomes a row whatever its type, so it equals the number of
      // rows added below.
      int resultCount = 0;
      bool taskError = false;

      // Blank or whitespace-only text skips the request and only shows the search-text alert.
      if (!string.IsNullOrWhiteSpace(SearchData))
      {
        // Old rows are dropped before the request, so a failed or empty search leaves the list
        // empty.
        SearchResultData.Clear();
        ShowDialog("StatusDialog");

        // The task is kept in a variable so the catch block can log task.Exception alongside the
        // caught exception.
        Task<TransactionLookupResponseMessage> task = dataCommunicationService.TransactionLookupSearchAsync(SearchData, SelectedFilter);
        TransactionLookupResponseMessage response;

        try
        {
          response = await task;
        }
        catch (System.Exception ex)
        {
          loggingService.LogEvent("TransactionLookupPageViewModel.ExecuteSearch", $"Exception occured during task execution of sending transaction lookup request. caught exception: {ex.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
          taskError = true;
          // A null response together with taskError makes the no-response branch below clear the
          // field and refocus without a second alert, since the failure is already logged.
          response = null; //intentional
        }
        
        // The status dialog is closed on every path after the await, before any alert or
        // navigation.
        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

        if (response != null)
        {
          if (!response.Error)
          {
            if (response.Orders != null)
            {
              resultCount += response.Orders.Count;
            }

            if (response.ResultingTransactions != null)
            {
              resultCount += response.ResultingTransactions.Count;
            }

            if (response.Orders != null && response.Orders.Count > 0)
            {
              foreach (var item in response.Orders)
              {
                var newTransactionModel = new TransactionLookupCollectionViewModel();

                // Only sales and purchase orders are mapped here. Any other order type leaves
                // LookupType and ModelType at their defaults, and GoToTransactionDetailPage then
                // returns without loading that row.
                switch (item.OrderType)
                {
                  case OrderInformation.OrderInformationType.SalesOrder:
                    {
                      newTransactionModel.LookupType = TransactionLookupCollectionViewModel.TransactionType.SalesOrder;
                      newTransactionModel.ModelType = "Sales Order";
                    }
                    break;

                  case OrderInformation.OrderInformationType.PurchaseOrder:
                    {
                      newTransactionModel.LookupType = TransactionLookupCollectionViewModel.TransactionType.PurchaseOrder;
                      newTransactionModel.ModelType = "Purchase Order";
                    }
                    break;
                }

                newTransactionModel.InternalID = item.InternalId;
                newTransactionModel.Status = item.Status;
                newTransactionModel.TransactionDate = item.CreationDate;
                newTransactionModel.TransactionNumber = item.OrderNumber;
                newTransactionModel.Location = item.Location;
                // Orders fill Company from their source, while resulting transactions below fill
                // the related transaction fields instead.
                newTransactionModel.Company = item.Source;

                SearchResultData.Add(newTransactionModel);
              }
            }

            if (response.ResultingTransactions != null && response.ResultingTransactions.Count > 0)
            {
              foreach (var item in response.ResultingTransactions)
              {
                var newTransactionModel = new TransactionLookupCollectionViewModel();

                switch (item.ResultingTransactionType)
                {
                  case ResultingTransactionInformation.ResultingTransactionInformationType.Receipt:
                    {
                      newTransactionModel.LookupType = TransactionLookupCollectionViewModel.TransactionType.Receipt;
                      newTransactionModel.ModelType = "Receipt";
                    }
                    break;

                  case ResultingTransactionInformation.ResultingTransactionInformationType.Fulfillment:
                    {
                      newTransactionModel.LookupType = TransactionLookupCollectionViewModel.TransactionType.Fulfillment;
                      newTransactionModel.ModelType = "Fulfillment";
                    }
                    break;
                }

                newTransactionModel.InternalID = item.InternalId;
                newTransactionModel.Status = item.Status;
                newTransactionModel.TransactionDate = item.CreationDate;
                newTransactionModel.TransactionNumber = item.ResultingTransactionNumber;
                newTransactionModel.Location = item.Location;
                newTransactionModel.RelatedTransaction = item.RelatedTransactionNumber;
                newTransactionModel.RelatedTransactionInternalID = item.RelatedTransactionInternalId;

                SearchResultData.Add(newTransactionModel);
              }
            }

            // Example: 1 order and 0 resulting transactions give resultCount 1, so that single row
            // is opened without a user selection. With 2 or more rows, the list is left for the
            // user to pick from.
            if (resultCount == 1)
            {
              // The field is set rather than the property so the setter does not start a second
              // detail load next to the explicit call, and no selection change is raised.
              selectedSearchResult = SearchResultData.FirstOrDefault();
              GoToTransactionDetailPage();
            }
            else if (resultCount == 0)
            {
              // After the alert is dismissed, the search text is cleared and focus is requested
              // for control 0, the same control ID whose entry completion starts a search in
              // ControlEntryComplete.
              await ShowAlertDialog("Transaction(s) Not Found", $"No transactions could be found when searching for {SearchData}.");

              SearchData = "";
              RaisePropertyChanged("SearchData");

              eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }
          }
          else
          {
            // A response flagged as an error is passed to the error dialog, then the field is
            // reset and refocused the same way as for no results.
            await ShowErrorDialog("Request Error", "Error occured while processing transaction lookup.", response);

            SearchData = "";
            RaisePropertyChanged("SearchData");

            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
          }
        }
        else
        {
          // The no-response alert is shown only when the request finished without an exception;
          // after an exception the logged error stands and the field is simply reset.
          if (!taskError)
          {
            await ShowAlertDialog("Request Error", "No response received from server.");
          }

          SearchData = "";
          RaisePropertyChanged("SearchData");

          eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
        }
      }
      else
      {
        await ShowAlertDialog("Search Text Required", "Search text must be provided to perform a transaction lookup.");
      }

    }

    /// <summary>
    /// Navigates to the transaction detail page.
    /// </summary>
    private async void GoToTransactionDetailPage()
    {
      bool taskError = false;
      Task<LoadTransactionDetailsResponseMessage> task;

      // Orders pass their order type with resulting type None, and fulfillments and receipts pass
      // None for the order type with their own resulting type. The request task starts here,
      // before the status dialog is shown.
      switch (selectedSearchResult.LookupType)
      {
        case TransactionLookupCollectionViewModel.TransactionType.SalesOrder:
          {
            task = dataCommunicationService.LoadTransactionDetails(selectedSearchResult.InternalID, OrderInformation.OrderInformationType.SalesOrder, ResultingTransactionInformation.ResultingTransactionInformationType.None);
          }
          break;

        case TransactionLookupCollectionViewModel.TransactionType.PurchaseOrder:
          {
            task = dataCommunicationService.LoadTransactionDetails(selectedSearchResult.InternalID, OrderInformation.OrderInformationType.PurchaseOrder, ResultingTransactionInformation.ResultingTransactionInformationType.None);
          }
          break;

        case TransactionLookupCollectionViewModel.TransactionType.Fulfillment:
          {
            task = dataCommunicationService.LoadTransactionDetails(selectedSearchResult.InternalID, OrderInformation.OrderInformationType.None, ResultingTransactionInformation.ResultingTransactionInformationType.Fulfillment);
          }
          break;

        case TransactionLookupCollectionViewModel.TransactionType.Receipt:
          {
            task = dataCommunicationService.LoadTransactionDetails(selectedSearchResult.InternalID, OrderInformation.OrderInformationType.None, ResultingTransactionInformation.ResultingTransactionInformationType.Receipt);
          }
          break;

        // A row whose LookupType is none of these four returns silently, with no dialog, request
        // or reset.
        default:
          return;
      }

      ShowDialog("StatusDialog");
      LoadTransactionDetailsResponseMessage response;

      try
      {
        response = await task;
      }
      catch (System.Exception ex)
      {
        loggingService.LogEvent("TransactionLookupPageViewModel.ExecuteSearch", $"Exception occured during task execution of sending load transaction detail request. caught exception: {ex.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
        taskError = true;
        response = null; //intentional
      }

      eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

      if (response != null)
      {
        if (!response.Error)
        {
          // TransactionDetails carries the selected row and TransactionItems is always added. The
          // custom field sets and tote number are added only when present and non-empty, so the
          // detail page receives those keys only sometimes.
          var navigationParams = new NavigationParameters();

          navigationParams.Add("TransactionDetails", selectedSearchResult);
          navigationParams.Add("TransactionItems", response.TransactionItems);

          if (response.TransactionCustomFields != null && response.TransactionCustomFields.Any())
          {
            navigationParams.Add("TransactionCustomFields", response.TransactionCustomFields);
          }

          if (response.ItemCustomFields != null && response.ItemCustomFields.Any())
          {
            navigationParams.Add("ItemCustomFields", response.ItemCustomFields);
          }

          if (response.InventoryNumberCustomFields != null && response.InventoryNumberCustomFields.Any())
          {
            navigationParams.Add("InventoryNumberCustomFields", response.InventoryNumberCustomFields);
          }

          if (!string.IsNullOrWhiteSpace(response.ToteNumber))
          {
            navigationParams.Add("ToteNumber", response.ToteNumber);
          }

          // Search text and rows are cleared before navigating, so the page comes back empty.
          SearchData = "";
          SearchResultData.Clear();
          RaisePropertyChanged("SearchData");

          await NavigateToNewPage("TransactionDetailPage", navigationParams);
        }
        else
        {
          await ShowErrorDialog("Request Error", "Error occured while processing transaction detail load.", response);

          // The selection is reset and announced so the view drops the highlighted row after a
          // failed load.
          selectedSearchResult = null;
          SearchData = "";

          RaisePropertyChanged("SearchData");
          RaisePropertyChanged("SelectedSearchResult");

          eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
        }
      }
      else
      {
        // As in ExecuteSearch, the alert is skipped when an exception was already logged;
        // selection and text are reset in both cases.
        if (!taskError)
        {
          await ShowAlertDialog("Request Error", "No response received from server.");
        }

        selectedSearchResult = null;
        SearchData = "";

        RaisePropertyChanged("SearchData");
        RaisePropertyChanged("SelectedSearchResult");

        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
      }
    }

    /// <summary>
    /// Barcode scan event handler.
    /// </summary>
    /// <param name="barcodeScanData">Barcode scan data.</param>
    private async void BarcodeScanned(BarcodeScanData barcodeScanData)
    {
      // Scans are ignored while a dialog or page dialog is open, so they cannot start a search
      // behind it.
      if (DialogShown || pageDialogShown)
      {
        return;
      }

      // When the base helper matches the scan to a button action, the scan is consumed. Only
      // Cancel and Complete navigate back, and no search runs in either case.
      if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonText))
      {
        if (buttonText == "Cancel" || buttonText == "Complete")
        {
          await NavigateToPreviousPage();
        }

        return;
      }

      if (barcodeScanData.UseSourceControlID)
      {
        // Records the control that produced the scan when the scan data names one.
        controlWithFocus = barcodeScanData.SourceControlID;
      }

      SearchData = barcodeScanData.BarcodeData;

      // The search is queued on the UI thread because it changes the bound result collection and
      // opens dialogs.
      Device.BeginInvokeOnMainThread(() =>
      {
        ExecuteSearch();
      });
    }

    /// <summary>
    /// Control focused event handler.
    /// </summary>
    /// <param name="eventData">Control ID and Boolean indicating if the control just gained or lost focus.</param>
    private void ControlFocused((int ID, bool Focused) eventData)
    {
      // A lost-focus event sets the tracked control to -1, whichever control lost focus.
      if (eventData.Focused)
      {
        controlWithFocus = eventData.ID;
      }
      else
      {
        controlWithFocus = -1;
      }
    }

    /// <summary>
    /// Controls data entry complete event handler.
    /// </summary>
    /// <param name="controlID">ID of the control that has completed its entry.</param>
    private void ControlEntryComplete(int controlID)
    {
      // Entry completion on control 0 starts a search; other IDs are only recorded.
      controlWithFocus = controlID;

      if (controlWithFocus == 0)
      {
        ExecuteSearch();
      }
    }

    #region Dialog Methods

    /// <summary>
    /// Dialg closed event handler.
    /// </summary>
    /// <param name="result">Dialog results.</param>
    protected override void DialogClosed(IDialogResult result)
    {
      // The base handler runs first; a camera scan result then goes through BarcodeScanned and
      // takes the same path as a hardware scan.
      base.DialogClosed(result);

      if(result.Parameters.ContainsKey("ScanComplete"))
      {
        BarcodeScanData barcodeScanData = GetCameraScanResults(result);
        
        if(barcodeScanData != null)
        {
          BarcodeScanned(barcodeScanData);
        }
      }
    }

    #endregion

    #region Transitional Methods

    /// <summary>
    /// Navigation event handler.
    /// </summary>
    /// <param name="parameters">Navigation parameters.</param>
    public override void OnNavigatedTo(INavigationParameters parameters)
    {
      // A pending ignoreNavigatedTo flag consumes one navigation event and skips all setup for it.
      if (ignoreNavigatedTo)
      {
        ignoreNavigatedTo = false;
        return;
      }

      base.OnNavigatedTo(parameters);

      // Subscriptions are made only for navigations carrying ForwardNav or BackNav. Their tokens
      // go onto the shared ApplicationCommon queue rather than being held here.
      if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
      {
        // The hardware scan event is subscribed only when the camera scanner is off; camera scans
        // come back through DialogClosed instead.
        if (!CameraScannerEnabled)
        {
          ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
        }

        ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
        ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
      }
    }

    #endregion
  }
}
