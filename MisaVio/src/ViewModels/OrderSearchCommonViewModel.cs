/*
 * Holds the shared state for order search screens: the retrieved orders, the retrieved wave groups
 * and a filtered view of them, the search filter choices and which control has focus. Initialize
 * reads the picking operation from the navigation parameters and sets the load button text.
 * OnNavigatedTo subscribes to focus events, and OnNavigatedFrom empties the order and wave lists
 * so the next visit starts with nothing loaded. Wave groups are kept twice:
 * currentRetrievedWaveOrders holds the full set, and RetrievedWaveOrders is what the view shows,
 * rebuilt from the full set whenever a wave definition is selected.
 */
using static MisaVio.Common.ApplicationCommon;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MisaVio.ViewModels
{
    public class OrderSearchCommonViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Hash code of the control that currently has focus, or -1 when none does.
        /// </summary>
        protected int controlWithFocus;
        protected OrderPickingOperation pickingOperation;
        protected bool isUsingWaves;
        protected WaveDefinitionFilterData selectedWaveDefinition;
        protected bool tempDisableWavePicking;
        protected List<OrderInformation> orderInfoList;
        /// <summary>
        /// Unfiltered cache of wave groups that the SelectedWaveDefinition setter filters into
        /// RetrievedWaveOrders; while it is empty, selecting a definition leaves
        /// RetrievedWaveOrders unchanged.
        /// </summary>
        protected List<WaveOrderModelGroup> currentRetrievedWaveOrders;

        public OrderSearchCommonViewModel(INavigationService navigationService,
                                          IConfigurationService configurationService,
                                          ILoggingService loggingService,
                                          IDataCommunicationService dataCommunicationService,
                                          IEventAggregator eventAggregator,
                                          IDialogService dialogService,
                                          IPageDialogService pageDialogService)
            : base(eventAggregator,
                   navigationService,
                   configurationService,
                   dialogService,
                   pageDialogService,
                   dataCommunicationService,
                   loggingService)
        {
            // -1 is the no-focus value, the same one ControlFocused sets when focus is lost.
            this.controlWithFocus = -1;
            // RetrievedOrders and RetrievedWaveOrders have private setters and are only cleared
            // later, never replaced, so bindings keep pointing at the same instances.
            this.RetrievedOrders = new ObservableCollection<OrderListViewModel>();
            this.RetrievedWaveOrders = new ObservableCollection<WaveOrderModelGroup>();
            this.currentRetrievedWaveOrders = new List<WaveOrderModelGroup>();
            this.OrderTypesList = new List<string>();
            this.FiltersList = new List<string>();
            this.ShowSearchFilters = false;
            this.WaveDefinitionsList = new ObservableCollection<WaveDefinitionFilterData>();
        }

        public ObservableCollection<OrderListViewModel> RetrievedOrders { get; private set; }
        public ObservableCollection<WaveOrderModelGroup> RetrievedWaveOrders { get; private set; }
        public string OrdersToSearchFor { get; set; }
        public string LoadOrderText { get; set; }
        public string SourceHeader { get; set; }
        public List<string> OrderTypesList { get; set; }
        public bool OrderTypeVisible { get; set; }
        public string SelectedOrderType { get; set; }
        public List<string> FiltersList { get; set; }
        public string SelectedFilter { get; set; }
        public bool ShowSearchFilters { get; set; }
        public bool ShowWaveOrders { get; set; }
        public bool ShowWaveDefinitionFilter { get; set; }
        public ObservableCollection<WaveDefinitionFilterData> WaveDefinitionsList { get; set; }

        public WaveDefinitionFilterData SelectedWaveDefinition
        {
            get => this.selectedWaveDefinition;
            // The setter raises no property change itself, and when the value is null it only
            // stores it. Example: cached groups with DefinitionId 3, 3 and 5 and a selection with
            // InternalId 3 show the two groups with 3, while InternalId 0 shows all three.
            set
            {
                this.selectedWaveDefinition = value;

                // Filter the Wave orders by the Wave Definition
                if (this.selectedWaveDefinition is not null && this.currentRetrievedWaveOrders.Any())
                {
                    // Clear the Retrieved Waves
                    this.RetrievedWaveOrders.Clear();

                    // Check if filtering by All Wave Definitions to add all Retrieved Waves with "Unassigned" Wave Definitions to the collection
                    if (this.selectedWaveDefinition.InternalId == 0)
                    {
                        foreach (var orderWave in this.currentRetrievedWaveOrders)
                        {
                            this.RetrievedWaveOrders.Add(orderWave);
                        }
                    }
                    // Filter the Retrieved Waves to add only Retrieved Waves with the selected Wave Definition to the collection
                    else
                    {
                        foreach (var orderWave in this.currentRetrievedWaveOrders.Where(x => x.DefinitionId == this.selectedWaveDefinition.InternalId))
                        {
                            this.RetrievedWaveOrders.Add(orderWave);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deselects every order other than the sender. Each such row is removed and reinserted at
        /// the same index, which raises remove and insert notifications so a bound list redraws
        /// that row with its new selected state; the order of the items does not change. The sender
        /// is matched with Equals and left as it is.
        /// </summary>
        protected virtual void OrderModel_Selected(object sender, EventArgs e)
        {
            for (int i = this.RetrievedOrders.Count - 1; i > -1; i--)
            {
                if (!this.RetrievedOrders[i].Equals(sender))
                {
                    OrderListViewModel orderModel = this.RetrievedOrders[i];
                    orderModel.SetSelected(false);
                    this.RetrievedOrders.Remove(orderModel);
                    this.RetrievedOrders.Insert(i, orderModel);
                }
            }
        }
        /// <summary>
        /// A focus-lost event from any control resets the value to -1, whichever hash is currently
        /// stored.
        /// </summary>
        protected virtual void ControlFocused((int controlHash, bool isFocused) eventData)
        {
            if (eventData.isFocused)
            {
                this.controlWithFocus = eventData.controlHash;
            }
            else
            {
                this.controlWithFocus = -1;
            }
        }

        public virtual void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue(NavParamKeys.PickingOperation, out OrderPickingOperation orderPickingOperation))
            {
                // Only SingleOrder and MultiOrder change state; any other value keeps the previous
                // operation and text, though the change notification below is still raised. If the
                // key is absent, nothing is changed or raised.
                switch (orderPickingOperation)
                {
                    case OrderPickingOperation.SingleOrder:
                        this.pickingOperation = OrderPickingOperation.SingleOrder;
                        this.LoadOrderText = "Load Order";
                        break;
                    case OrderPickingOperation.MultiOrder:
                        this.pickingOperation = OrderPickingOperation.MultiOrder;
                        this.LoadOrderText = "Load Order(s)";
                        break;
                    default:
                        break;
                }

                this.RaisePropertyChanged(nameof(this.LoadOrderText));
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            this.orderInfoList.Clear();
            this.RetrievedOrders.Clear();
            this.RetrievedWaveOrders.Clear();
            this.currentRetrievedWaveOrders.Clear();
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // The focus subscription is made only when the navigation carries ForwardNav or
            // BackNav, and its token is queued in the base-class token collection; without either
            // key no focus events arrive and controlWithFocus keeps its old value.
            if (parameters.ContainsKey(NavParamKeys.ForwardNav) ||
                parameters.ContainsKey(NavParamKeys.BackNav))
            {
                ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(this.ControlFocused));
            }
        }
    }
}
