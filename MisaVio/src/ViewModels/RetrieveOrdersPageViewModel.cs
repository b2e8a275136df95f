/*
 * Lets a picker choose which assigned orders to pick, either as a count of orders or by pairing
 * each order with a scanned or typed tote number, and then opens the item picking page with them.
 * Totes are collected in ToteList through the add and remove commands, and their enabled state is
 * refreshed after each change so that no more totes than assigned orders can be added. A barcode
 * scan, whether from a hardware scanner event or a camera dialog result, adds a tote only when the
 * tote entry control with ID 0 has focus, which ControlFocused tracks in controlWithFocus.
 * OnNavigatedTo subscribes to those events and refreshes the bound order count and picking mode.
 */
using BrisaRex.Services;
using Prism.Events;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Common;
using System;
using MisaVio.Services;
using BrisaRex.DataObjects;
using static MisaVio.Common.ApplicationCommon;

namespace MisaVio.ViewModels
{
    public class RetrieveOrdersPageViewModel : ViewModelBase
    {
        /// <summary>
        /// ID of the focused control, with -1 meaning none. ID 0 is the tote number entry, the only
        /// ID that BarcodeScanned acts on.
        /// </summary>
        private int controlWithFocus;
        private OrderPickingOperation pickingOperation;
        private string selectedToteNumber;
        private IEnumerable<PickableOrder> assignedOrders;

        public RetrieveOrdersPageViewModel(INavigationService navigationService, IPageDialogService pageDialogService,
            IDataCommunicationService dataCommunicationService,IConfigurationService configurationService,
            IEventAggregator eventAggregator, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, null,
                pageDialogService, dataCommunicationService,loggingService)
        {
            LoadOrdersCommand = new DelegateCommand(LoadOrders);
            AddToteNumberCommand = new DelegateCommand(AddToteNumber, CanExecuteAddToteNumber);
            RemoveToteNumberCommand = new DelegateCommand(RemoveToteNumber, CanExecuteRemoveToteNumber);
            controlWithFocus = -1;
            ToteList = new ObservableCollection<string>();
        }

        #region Bindable Properties

        public DelegateCommand LoadOrdersCommand { get; private set; }
        public DelegateCommand AddToteNumberCommand { get; private set; }
        public DelegateCommand RemoveToteNumberCommand { get; private set; }
        public string ToteNumber { get; set; }

        public string SelectedToteNumber
        {
            get
            {
                return selectedToteNumber;
            }

            set
            {
                selectedToteNumber = value;
                RemoveToteNumberCommand.RaiseCanExecuteChanged();
            }
        }
        public string NumberOfAssignedOrders { get; private set; }
        public string NumberOfOrdersToPick { get; set; }
        public ObservableCollection<string> ToteList { get; private set; }
        public bool NonToteBasedPicking { get; private set; }
        public bool ToteBasedPicking { get; private set; }

        #endregion

        #region Command functions

        /// <summary>
        /// Caps the number of totes at the assigned order count. NumberOfAssignedOrders goes
        /// through Convert.ToInt32, so null counts as 0 and disables adding, and a non-numeric
        /// string throws FormatException. Example: "3" assigned with 3 totes listed returns false.
        /// </summary>
        private bool CanExecuteAddToteNumber()
        {
            if (ToteList.Count >= Convert.ToInt32(NumberOfAssignedOrders))
            {
                return false;
            }

            return true;
        }

        private bool CanExecuteRemoveToteNumber()
        {
            if (string.IsNullOrWhiteSpace(selectedToteNumber))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds ordersToPick for the current pickingOperation and navigates only if the list ends
        /// up non-empty. Each rejected input shows an alert and stays on the page, and any other
        /// operation value ends with nothing to pick.
        /// </summary>
        public async void LoadOrders()
        {
            Dictionary<string, string> toteNumbersToOrders = null;  // only used for tote based picking
            List<PickableOrder> ordersToPick = new List<PickableOrder>();   // list of orders selected for picking

            switch(pickingOperation)
            {
                case OrderPickingOperation.MultiOrder:
                    /*send all or number of orders specified up to total number of orders assigned*/
                    if (String.IsNullOrWhiteSpace(NumberOfOrdersToPick))
                    {
                        ordersToPick = assignedOrders.ToList();
                    }
                    else
                    {
                        // Example: with 5 assigned orders, entering "2" takes the first two in the
                        // order of assignedOrders, while "7" shows an alert and picks nothing.
                        if(Int32.TryParse(NumberOfOrdersToPick,out int orderCount))
                        {
                            if(orderCount > 0)
                            {
                                if(orderCount <= assignedOrders.Count())
                                {
                                    for(int count = 0; count < orderCount; count++)
                                    {
                                        ordersToPick.Add(assignedOrders.ElementAt(count));
                                    }
                                }
                                else
                                {
                                    await ShowAlertDialog("Invalid Number Of Orders", $"Only {assignedOrders.Count()} orders are " +
                                        $"currently assigned to you for picking. Enter a number less than or equal to number of assigned orders to pick " +
                                        $"or leave the entry field blank to pick all assigned orders.", "OK");
                                }
                            }
                            else
                            {
                                // A zero or negative count is treated like a blank entry, and the
                                // assigned orders are taken whole, cast with as to
                                // List<PickableOrder>.
                                ordersToPick = assignedOrders as List<PickableOrder>;
                            }
                        }
                        else
                        {
                            await ShowAlertDialog("Invalid Number Of Orders", $"A valid number needs " +
                                $"to be entered for the number of orders to pick or leave the entry field empty to pick all assigned orders.", "OK");
                        }
                    }
                    break;

                case OrderPickingOperation.Tote:
                    /*send tote to order number mapping to order item picking page*/
                    toteNumbersToOrders = new Dictionary<string, string>();

                    // With this setting, totes and orders are paired by position up to the shorter
                    // of the two, so 2 totes and 4 orders pick only the first two orders. The map
                    // is keyed by order number, with the tote as the value.
                    if (configurationService.CompanyConfiguration.PickingConfiguration.PickOrdersBasedUponTotesProvided)
                    {
                        for (int count = 0; ((count < ToteList.Count)&&(count < assignedOrders.Count())); count++)
                        {
                            toteNumbersToOrders.Add(assignedOrders.ElementAt(count).OrderNumber, ToteList[count]);
                            ordersToPick.Add(assignedOrders.ElementAt(count));
                        }
                    }
                    else if(ToteList.Count == Convert.ToInt32(NumberOfAssignedOrders))
                    {
                        for (int count = 0; count < ToteList.Count; count++)
                        {
                            toteNumbersToOrders.Add(assignedOrders.ElementAt(count).OrderNumber, ToteList[count]);
                            ordersToPick.Add(assignedOrders.ElementAt(count));
                        }
                    }
                    else
                    {
                        await ShowAlertDialog("Assign More Totes", $"More totes must be added to pick the currently assigned orders.", "OK");
                    }
                    break;

                default:
                    break;
            }

            if(ordersToPick.Count > 0)
            {
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("OrdersToPick", ordersToPick);

                // The tote map is attached whenever ToteBasedPicking is true; if the operation was
                // not Tote, it is still null at this point.
                if (ToteBasedPicking)
                {
                    parameters.Add("TotesToOrders", toteNumbersToOrders);
                }

                await NavigateToNewPage("OrderItemPickingPage", parameters); /*navigate to item picking page*/
            }
        }

        /// <summary>
        /// A duplicate tote is rejected with an alert, the entry is cleared and focus is requested
        /// back on control 0. Refreshing AddToteNumberCommand afterwards disables it once the list
        /// reaches the assigned order count.
        /// </summary>
        public async void AddToteNumber()
        {
            if (!ToteList.Contains(ToteNumber))
            {
                ToteList.Add(ToteNumber);
            }
            else
            {               
                await ShowAlertDialog("Invalid Tote Number", $"Tote number {ToteNumber} already exists in the list of totes.", "OK");
                ToteNumber = "";
                RaisePropertyChanged(nameof(ToteNumber));
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }

            AddToteNumberCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Removes the first matching entry, then refreshes AddToteNumberCommand so that adding is
        /// re-enabled once a slot frees up. SelectedToteNumber is not cleared here.
        /// </summary>
        public void RemoveToteNumber()
        {
            if (selectedToteNumber != null)
            {
                ToteList.Remove(selectedToteNumber);
            }

            AddToteNumberCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Other functions

        /// <summary>
        /// Shared by hardware scans and camera results. Scans are ignored while any dialog is
        /// shown, and when a scan names its source control, that ID replaces the tracked focus.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if(DialogShown || pageDialogShown)
            {
                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            if (controlWithFocus == 0) /*if focused control is tote number entry control*/
            {
                // At the tote limit, the scan is dropped without an alert.
                if(CanExecuteAddToteNumber())
                {
                    ToteNumber = barcodeScanData.BarcodeData;
                    AddToteNumber();

                    // After the add, a (0, false) focus request is published on the UI thread.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                    });
                }
            }
        }

        /// <summary>
        /// Any focus loss resets the value to -1, whichever control reported it.
        /// </summary>
        private void ControlFocused((int controlId, bool hasFocus) eventData)
        {
            if (eventData.hasFocus)
            {
                controlWithFocus = eventData.controlId;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // Only dialog results carrying ScanComplete are treated as camera scans, and they then
            // follow the same path as a hardware scan.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData cameraScanResults = GetCameraScanResults(result);

                if (cameraScanResults != null)
                {
                    BarcodeScanned(cameraScanResults);
                }
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only on navigations marked with ForwardNav or BackNav, and
            // their tokens are queued in ApplicationCommon.ViewModelEventSubscriptionTokens. The
            // hardware scan event is skipped when the camera scanner is enabled, because camera
            // results arrive through DialogClosed.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue
                        (eventAggregator.GetEvent<BarcodeScanEvent>().
                        Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue
                    (eventAggregator.GetEvent<ControlFocusEvent>().
                    Subscribe(ControlFocused));
            }

            // Runs on every navigation, so the add command and the count and mode bindings reflect
            // the values current on arrival.
            AddToteNumberCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(NumberOfAssignedOrders));
            RaisePropertyChanged(nameof(NonToteBasedPicking));
            RaisePropertyChanged(nameof(ToteBasedPicking));
        }

        #endregion
    }
}
