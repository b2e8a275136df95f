/*
 * Drives the screen for issuing components to a work order: it turns the order passed in
 * navigation parameters into picking models and lists each item's remaining and picked quantities.
 * Items are grouped either along a bin walk route, bin by bin, or per order. Barcode scans, list
 * taps and commands resolve an item line. Depending on the scanning mode, the line is then picked
 * one unit at a time here or handed to the item page together with the shared walk route generator
 * and validation service. Pick operations build up on each line's PickingOperations list, which
 * feeds label printing, the WorkOrderIssue sent by SubmitIssue, and the workflow-driven printing
 * that runs after the server replies.
 */
using MisaVio.Common;
using MisaVio.Comparers;
using MisaVio.DataObjects;
using MisaVio.Services;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MisaVio.Models;
using BrisaRex.DataObjects;
using System.Collections.ObjectModel;
using MisaVio.Events;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Common;
using MelnoVan.DataObjects;
using BrisaRex;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// View model for the work order issue page, built by Prism and initialised through
    /// IInitialize.Initialize before the first OnNavigatedTo. Most refresh paths end by re-running
    /// whichever grouping itemGrouping names, so the displayed list always reflects the current
    /// Picked and Remaining values of the picking models.
    /// </summary>
    public class WorkOrderIssuePageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Set when ScannedItem receives non-blank text and cleared in OnNavigatedTo. PickItem
        /// checks it before the grouping, so while a search is active every matching line across
        /// all orders is passed on, whatever the grouping.
        /// </summary>
        private bool itemListFiltered = false;

        /// <summary>
        /// Id of the input control that last reported focus, or -1 when none has it. BarcodeScanned
        /// treats 0 as the bin field and any other value, including -1, as an item scan.
        /// </summary>
        private int controlWithFocus = -1;

        /// <summary>
        /// Direction used when the walk route generator sorts its route and when groups are sorted.
        /// Initialize sets it to forward, and the forward and reverse route commands change it.
        /// </summary>
        private ApplicationCommon.WalkRouteDirection walkRouteDirection;

        /// <summary>
        /// Current list layout. It is written only by GroupByBinWalkRoute and GroupByOrders, and
        /// read by every path that needs to rebuild the list after a change.
        /// </summary>
        private ApplicationCommon.PickingItemGrouping itemGrouping;

        /// <summary>
        /// Backing field for CurrentBin. BarcodeScanned and DoneAtBin write it directly and raise
        /// the change themselves, which skips the setter's call into the walk route generator.
        /// </summary>
        private string currentBin;

        private string scannedItem;

        /// <summary>
        /// Location, bin and item of the row last offered as the next pick. SkipPickingSuggestion
        /// passes them to the walk route generator, and DialogClosed stores a skip reason against
        /// them.
        /// </summary>
        private string suggestedLocation;

        private string suggestedBin;

        private string suggestedItem;

        /// <summary>
        /// Records a submit that could not be sent because the connection was closed.
        /// ServerReconnect replays it once and then resets the value to None.
        /// </summary>
        private ServerOperation lastServerOperation = ServerOperation.None;

        /// <summary>
        /// Skip reasons as (item name, bin name, reason) tuples appended by DialogClosed.
        /// SubmitIssue turns the entries whose item name matches a submitted item into
        /// SkippedReason records.
        /// </summary>
        private List<(string, string, string)> skipReasonList;

        /// <summary>
        /// Start and end operations received in the navigation parameters. They are copied
        /// unchanged onto the WorkOrderIssue, and stay null when no such parameters arrive.
        /// </summary>
        private ManufacturingOperations selectedStartOperation = null;

        private ManufacturingOperations selectedEndOperation = null;

        /// <summary>
        /// Alternate lookups for all items, or null when the navigation parameters carry none.
        /// BarcodeScanned filters them per item, and PickItem forwards the whole set to the item
        /// page.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;

        /// <summary>
        /// Backing field for SelectedItem. PickItem, AutoPickItem and PromptForItemToPick all read
        /// or replace it directly, so its value at the time of each call decides which order and
        /// line are affected.
        /// </summary>
        private ManufactureItemPickingListViewModel selectedItemToPick;

        /// <summary>
        /// One picking model per order. Initialize adds one for the order it receives. After a
        /// partially failed submit, IssueSubmitResult removes the orders that went through and
        /// keeps only the failed ones.
        /// </summary>
        private List<ManufacturePickingModel> manufacturePickingModels;

        /// <summary>
        /// Location objects received with the order, each with its bins and cached bin data. Every
        /// bin lookup, availability update and inventory number lookup on this page goes through
        /// this list.
        /// </summary>
        private List<Location> itemLocations;

        /// <summary>
        /// Filled lazily with the first status flagged IsDefault, but only when inventory statuses
        /// are enabled. While it is null, bin lookups skip the status comparison and new pick
        /// operations carry no status.
        /// </summary>
        private InventoryStatus defaultInventoryStatus;

        /// <summary>
        /// Holds the walk route state: the registered items, the sort order, the current bin and
        /// the skipped locations. The same instance goes to the item page, so picks made there show
        /// up here when the list is rebuilt.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;

        /// <summary>
        /// Availability checker created from the configuration and loaded with locations and items
        /// in Initialize. AutoPickItem uses it for one-unit checks, and it also goes to the item
        /// page.
        /// </summary>
        private readonly IValidationService validationService;

        private readonly IMessageService messageService;

        /// <summary>
        /// Creates the helpers that depend only on configuration and wires each command to its
        /// handler. Only SubmitCommand has a guard. That guard is evaluated again only when
        /// RaiseCanExecuteChanged is called, which OnNavigatedTo does each time the page appears.
        /// </summary>
        public WorkOrderIssuePageViewModel(INavigationService navigationService, IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, IMessageService messageService, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
		{
			this.validationService = new PickingValidationService(configurationService);
			this.messageService = messageService;
			this.controlWithFocus = -1;
			this.manufacturePickingModels = new List<ManufacturePickingModel>();
			this.OrderItemGroups = new ObservableCollection<ManufactureItemPickingModelGroup>();
			this.walkRouteGenerator = new WalkRouteGenerator(this.configurationService.CompanyConfiguration, this.loggingService);
			this.skipReasonList = new List<(string, string, string)>();
			this.SettingsCommand = new DelegateCommand(new Action(this.ShowManufactureSettings));
			this.ForwardWalkRouteCommand = new DelegateCommand(new Action(this.ForwardWalkRoute));
			this.ReverseWalkRouteCommand = new DelegateCommand(new Action(this.ReverseWalkRoute));
			this.GroupByBinWalkRouteCommand = new DelegateCommand(new Action(this.GroupByBinWalkRoute));
			this.GroupByOrderCommand = new DelegateCommand(new Action(this.GroupByOrders));
			this.PrintCommand = new DelegateCommand(new Action(this.Print));
			this.SkipCommand = new DelegateCommand(new Action(this.SkipPickingSuggestion));
			this.DoneCommand = new DelegateCommand(new Action(this.DoneAtBin));
			this.EditContainerCommand = new DelegateCommand(new Action(this.EditContainer));
			// CanExecuteSubmitCommand keeps Submit disabled until at least one line on any order
			// has a non-zero picked quantity.
			this.SubmitCommand = new DelegateCommand(new Action(this.SubmitIssue), new Func<bool>(this.CanExecuteSubmitCommand));
			this.CancelCommand = new DelegateCommand(new Action(this.CancelIssue));

			this.enableResizeContentForInputUI = true;
		}
		public DelegateCommand SettingsCommand
		{
			get;
			private set;
		}

		public DelegateCommand ForwardWalkRouteCommand
		{
			get;
			private set;
		}

		public DelegateCommand ReverseWalkRouteCommand
		{
			get;
			private set;
		}

		public DelegateCommand GroupByBinWalkRouteCommand
		{
			get;
			private set;
		}

		public DelegateCommand GroupByOrderCommand
		{
			get;
			private set;
		}

		public DelegateCommand ArrivalScanGlobalPaperTapeCommand
		{
			get;
			private set;
		}

		public DelegateCommand PrintCommand
		{
			get;
			private set;
		}

		public string GlobalPaperTapeMenuText
		{
			get;
			private set;
		}

		/// <summary>
		/// Auto-properties with private setters raise no change notification of their own. Every
		/// writer of SkipEnabled, EnableCurrentBin or NextItemToPick follows up with
		/// RaisePropertyChanged by name.
		/// </summary>
		public bool SkipEnabled
		{
			get;
			private set;
		}

		public DelegateCommand SkipCommand
		{
			get;
			private set;
		}

		public DelegateCommand DoneCommand
		{
			get;
			private set;
		}

		public DelegateCommand EditContainerCommand
		{
			get;
			private set;
		}

		public DelegateCommand SubmitCommand
		{
			get;
			private set;
		}

		public DelegateCommand CancelCommand
		{
			get;
			private set;
		}

		/// <summary>
		/// Nothing in this class assigns it, so it keeps its default unless a subclass or binding
		/// changes it. AutoPickItem and SkipPickingSuggestion use it to choose between rebuilding
		/// the bin or non-binned list and re-running the grouping.
		/// </summary>
		public bool ArrivalScanMode
		{
			get;
			private set;
		}

		/// <summary>
		/// Instruction text shown to the user, such as "Pick item: ...", "Go To Bin: ..." or
		/// "Picking Complete". It is built by UpdatePickingInstructions, PopulateBinItems,
		/// PopulateNonBinnedItems and DoneAtBin.
		/// </summary>
		public string NextItemToPick
		{
			get;
			private set;
		}

		/// <summary>
		/// Setting a non-blank bin moves the walk route generator to that bin and rebuilds the list
		/// as that bin's items. A blank value is stored but changes nothing else, and the list
		/// stays as it was.
		/// </summary>
		public string CurrentBin
		{
			get
			{
				return this.currentBin;
			}
			set
			{
				this.currentBin = value;
				if (!string.IsNullOrWhiteSpace(this.currentBin))
				{
					this.walkRouteGenerator.CurrentBin = this.currentBin;
					this.PopulateBinItems(this.currentBin);
				}
			}
		}

		/// <summary>
		/// True after DoneAtBin has found another bin to visit, which leaves the list empty until a
		/// bin is entered. Any later PopulateBinItems call sets it back to false.
		/// </summary>
		public bool EnableCurrentBin
		{
			get;
			private set;
		}

		/// <summary>
		/// Non-blank text replaces the list with a single search result group. Clearing the text
		/// restores the grouping for Items or Orders. Any other grouping value leaves the search
		/// result on screen.
		/// </summary>
		public string ScannedItem
		{
			get
			{
				return this.scannedItem;
			}
			set
			{
				this.scannedItem = value;
				if (!string.IsNullOrWhiteSpace(this.scannedItem))
				{
					this.itemListFiltered = true;
					this.FilterItemList();
				}
				else
				{
					switch (this.itemGrouping)
					{
					case ApplicationCommon.PickingItemGrouping.Items:
						this.GroupByBinWalkRoute();
						return;
					case ApplicationCommon.PickingItemGrouping.Orders:
						this.GroupByOrders();
						return;
					default:
						return;
					}
				}
			}
		}

		public bool ContainerSupport
		{
			get;
			set;
		}

		/// <summary>
		/// Read-only collection bound to the grouped list. Every rebuild clears it and adds new
		/// groups instead of replacing it, so the binding keeps the same instance.
		/// </summary>
		public ObservableCollection<ManufactureItemPickingModelGroup> OrderItemGroups
		{
			get;
		}

		public ObservableCollection<PickingContainer> PickingContainers
		{
			get;
			private set;
		}

		/// <summary>
		/// Choosing a row opens the item page for it through PickItem, with no barcode data.
		/// Setting null only clears the selection.
		/// </summary>
		public ManufactureItemPickingListViewModel SelectedItem
		{
			get
			{
				return this.selectedItemToPick;
			}
			set
			{
				this.selectedItemToPick = value;
				if (this.selectedItemToPick != null)
				{
					this.PickItem(null, null);
				}
			}
		}

		public PickingContainer SelectedContainer
		{
			get;
			set;
		}

		/// <summary>
		/// Walks the orders until one has a line with a non-zero Picked value. Example: order one
		/// has lines with 0 and 0 picked and order two has a line with 2 picked, so the first order
		/// leaves the result false, the second sets it true and the loop stops. No orders, or all
		/// lines at 0, gives false.
		/// </summary>
		private bool CanExecuteSubmitCommand()
		{
			bool result = false;
			if (this.manufacturePickingModels != null)
			{
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					if (manufacturePickingModel.GetAllItemsToPick().All((ManufactureItemPickingModel x) => x.Picked == 0.0))
					{
						result = false;
					}
					else
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the manufacture settings page with the flag ManufactureIssue set to true.
		/// </summary>
		private async void ShowManufactureSettings()
		{

            NavigationParameters parameters = new NavigationParameters();
				parameters.Add("ManufactureIssue", true);
            await this.NavigateToNewPage("ManufactureSettingsPage", parameters);
            
        }

		/// <summary>
		/// Collects the item lines that belong to selectedItemToPick, fetches the item image if it
		/// is missing, and navigates to the item page with those lines, their distinct locations
		/// and the shared helpers. It needs selectedItemToPick to be non-null. It does nothing
		/// while a dialog is open or when no line matches. The barcode data and alternate lookup
		/// from a scan are passed on only when given.
		/// </summary>
		private async void PickItem(ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup)
		{
            if (DialogShown)
            {
                return;
            }

            List<ManufactureItemPickingModel> list = new List<ManufactureItemPickingModel>();
            List<Location> itemsToPickLocations = new List<Location>();

			// The filtered branch and the Items branch apply the same rule: every line across all
			// orders with the row's item name. The unit of measure filter and the location filter
			// apply only when the row's ids are non-zero. Example: a row with unit id 5 and
			// location 0 keeps the lines whose unit has internal id 5 and the same parent type, at
			// any location.
			if (this.itemListFiltered)
			{
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					foreach (ManufactureItemPickingModel manufactureItemPickingModel in manufacturePickingModel.GetAllItemsToPick())
					{
						if (manufactureItemPickingModel.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName))
						{
							if (this.selectedItemToPick.UnitOfMeasureInternalID == 0 && this.selectedItemToPick.LocationID == 0)
							{
								list.Add(manufactureItemPickingModel);
							}
							else
							{
								if (this.selectedItemToPick.UnitOfMeasureInternalID != 0 && this.selectedItemToPick.LocationID != 0)
								{
									if (this.selectedItemToPick.UnitOfMeasureInternalID == manufactureItemPickingModel.LineItemUnitOfMeasure.InternalID && this.selectedItemToPick.ParentUnitOfMeasureType == manufactureItemPickingModel.LineItemUnitOfMeasure.ParentUnitType && manufactureItemPickingModel.LocationID == this.selectedItemToPick.LocationID)
									{
										list.Add(manufactureItemPickingModel);
									}
								}
								else
								{
									if (this.selectedItemToPick.UnitOfMeasureInternalID != 0)
									{
										if (this.selectedItemToPick.UnitOfMeasureInternalID == manufactureItemPickingModel.LineItemUnitOfMeasure.InternalID && this.selectedItemToPick.ParentUnitOfMeasureType == manufactureItemPickingModel.LineItemUnitOfMeasure.ParentUnitType)
										{
											list.Add(manufactureItemPickingModel);
										}
									}
									else
									{
										if (this.selectedItemToPick.LocationID != 0 && manufactureItemPickingModel.LocationID == this.selectedItemToPick.LocationID)
										{
											list.Add(manufactureItemPickingModel);
										}
									}
								}
							}
						}
					}
				}
			}
			else if (this.itemGrouping == ApplicationCommon.PickingItemGrouping.Items)
			{
				this.loggingService.LogDebugEvent(GetType().Name, "Bin walk route grouping selected, gather item models from each order to pass to item picking page", ApplicationCommon.MinorDebugLogEvent);
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					foreach (ManufactureItemPickingModel manufactureItemPickingModel in manufacturePickingModel.GetAllItemsToPick())
					{
						if (manufactureItemPickingModel.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName))
						{
							if (this.selectedItemToPick.UnitOfMeasureInternalID == 0 && this.selectedItemToPick.LocationID == 0)
							{
								list.Add(manufactureItemPickingModel);
							}
							else
							{
								if (this.selectedItemToPick.UnitOfMeasureInternalID != 0 && this.selectedItemToPick.LocationID != 0)
								{
									if (this.selectedItemToPick.UnitOfMeasureInternalID == manufactureItemPickingModel.LineItemUnitOfMeasure.InternalID && this.selectedItemToPick.ParentUnitOfMeasureType == manufactureItemPickingModel.LineItemUnitOfMeasure.ParentUnitType && manufactureItemPickingModel.LocationID == this.selectedItemToPick.LocationID)
									{
										list.Add(manufactureItemPickingModel);
									}
								}
								else
								{
									if (this.selectedItemToPick.UnitOfMeasureInternalID != 0)
									{
										if (this.selectedItemToPick.UnitOfMeasureInternalID == manufactureItemPickingModel.LineItemUnitOfMeasure.InternalID && this.selectedItemToPick.ParentUnitOfMeasureType == manufactureItemPickingModel.LineItemUnitOfMeasure.ParentUnitType)
										{
											list.Add(manufactureItemPickingModel);
										}
									}
									else
									{
										if (this.selectedItemToPick.LocationID != 0 && manufactureItemPickingModel.LocationID == this.selectedItemToPick.LocationID)
										{
											list.Add(manufactureItemPickingModel);
										}
									}
								}
							}
						}
					}
				}
			}
			else if (this.itemGrouping == ApplicationCommon.PickingItemGrouping.Orders)
			{
				// Order grouping passes at most one line: the first order matching the row's tote
				// (or its order number when the row has no tote) that holds a line for the item.
				this.loggingService.LogDebugEvent(GetType().Name, "Order grouping selected, gather item models from order " + this.selectedItemToPick.OrderNumber + " to pass to item picking page", ApplicationCommon.MinorDebugLogEvent);
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					bool orderMatches = false;
					if (this.selectedItemToPick.HasTote)
					{
						orderMatches = manufacturePickingModel.ToteNumber.Equals(this.selectedItemToPick.Tote);
					}
					else
					{
						orderMatches = manufacturePickingModel.OrderNumber.Equals(this.selectedItemToPick.OrderNumber);
					}
					if (orderMatches)
					{
						ManufactureItemPickingModel manufactureItemPickingModel;
						// Same filter ladder as the list branches, but FirstOrDefault keeps only
						// the first matching line within the order.
						if (this.selectedItemToPick.UnitOfMeasureInternalID != 0 && this.selectedItemToPick.LocationID != 0)
						{
							manufactureItemPickingModel = manufacturePickingModel.GetAllItemsToPick().FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName) && x.LineItemUnitOfMeasure.InternalID == this.selectedItemToPick.UnitOfMeasureInternalID && x.LineItemUnitOfMeasure.ParentUnitType == this.selectedItemToPick.ParentUnitOfMeasureType && x.LocationID == this.selectedItemToPick.LocationID);
						}
						else
						{
							if (this.selectedItemToPick.UnitOfMeasureInternalID != 0)
							{
								manufactureItemPickingModel = manufacturePickingModel.GetAllItemsToPick().FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName) && x.LineItemUnitOfMeasure.InternalID == this.selectedItemToPick.UnitOfMeasureInternalID && x.LineItemUnitOfMeasure.ParentUnitType == this.selectedItemToPick.ParentUnitOfMeasureType);
							}
							else
							{
								if (this.selectedItemToPick.LocationID != 0)
								{
									manufactureItemPickingModel = manufacturePickingModel.GetAllItemsToPick().FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName) && x.LocationID == this.selectedItemToPick.LocationID);
								}
								else
								{
									manufactureItemPickingModel = manufacturePickingModel.GetAllItemsToPick().FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(this.selectedItemToPick.ItemName));
								}
							}
						}
						if (manufactureItemPickingModel != null)
						{
							list.Add(manufactureItemPickingModel);
							// The break ends the order loop at the first order that yields a line,
							// so later orders with the same tote or number are ignored.
							break;
						}
					}
				}
			}

			if (list.Count > 0)
			{
				// Fetches the image only when the item has an image id but no encoded image yet.
				// The test uses the first collected line, since all collected lines share the item
				// name.
				if (list.First().InventoryItem.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(list.First().InventoryItem.EncodedStoreDisplayImage))
				{
					ManufactureItemPickingListViewModel currentlySelectedItem = this.selectedItemToPick;
					// For the duration of the await, selectedItemToPick reads as null to any other
					// code that runs, and the original row is put back afterwards.
					this.selectedItemToPick = null;
					await this.GetImageContent(list.First().InventoryItem, false, true);
					this.selectedItemToPick = currentlySelectedItem;
					if (!string.IsNullOrWhiteSpace(list.First().InventoryItem.EncodedStoreDisplayImage))
					{
						// Copies the fetched image onto every collected line, so each line's item
						// carries it on the item page.
						foreach (ManufactureItemPickingModel manufactureItemPickingModel in list)
						{
							manufactureItemPickingModel.InventoryItem.EncodedStoreDisplayImage = list.First().InventoryItem.EncodedStoreDisplayImage;
						}
					}
				}
				// Builds the list of distinct locations, keyed by InternalID, from the lines'
				// location ids. A line whose location is missing from itemLocations is logged and
				// still passed on.
				using (List<ManufactureItemPickingModel>.Enumerator enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManufactureItemPickingModel item = enumerator.Current;
						Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID);
						if (location != null)
						{
							if (itemsToPickLocations.FirstOrDefault((Location x) => x.InternalID == location.InternalID) == null)
							{
								itemsToPickLocations.Add(location);
							}
						}
						else
						{
							this.loggingService.LogEvent(GetType().Name, "PickItem(...) - No location object found for selected item " + item.InventoryItem.Name + " to pick.", BrisaRex.LoggingEnums.LogLevel.Error);
						}
					}
				}
				this.loggingService.LogEvent(GetType().Name, "Attempting to pick item " + list.First().InventoryItem.Name, 0);
				// Keys the item page reads. CanPickItem, ParsedBarcodeData, AlternateLookup,
				// AlternateLookupsList and SelectedContainer are added only when they apply.
				NavigationParameters parameters = new NavigationParameters();
					parameters.Add("ItemLocations", itemsToPickLocations);
					parameters.Add("ItemsToPick", list);
					parameters.Add("WalkRouteGenerator", this.walkRouteGenerator);
					parameters.Add("ValidationService", this.validationService);
					if (this.allAlternateLookups != null)
					{
					parameters.Add("AlternateLookupsList", this.allAlternateLookups);
					}
					if (this.SelectedContainer != null)
					{
						parameters.Add("SelectedContainer", this.SelectedContainer);
					}
						if (this.selectedItemToPick.PaperTapeViewEntry)
					{
							parameters.Add("CanPickItem", true);
						}
						if (parsedBarcodeData != null)
						{
							parameters.Add("ParsedBarcodeData", parsedBarcodeData);
						}
							if (alternateLookup != null)
							{
								parameters.Add("AlternateLookup", alternateLookup);
							}
				await NavigateToNewPage("WorkOrderIssueItemPage", parameters);
			}
		}

		/// <summary>
		/// Finds the first row with Remaining above zero, group by group, and turns it into the
		/// pick instruction and the suggested location, bin and item. Example: a binned row for
		/// item A in bin B1 with no location name gives "Pick item: A from bin: B1". When rows
		/// remain but none has quantity left, the text becomes "Picking Complete". With no groups
		/// at all, the text is left unchanged but the change is still raised.
		/// </summary>
		private void UpdatePickingInstructions()
		{
			if (this.OrderItemGroups.Count > 0)
			{
				// Cleared first, because the check after each group uses a non-blank value to know
				// that a row was found.
				this.NextItemToPick = "";
				foreach (ManufactureItemPickingModelGroup manufactureItemPickingModelGroup in this.OrderItemGroups)
				{
					foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in manufactureItemPickingModelGroup)
					{
						if (manufactureItemPickingListViewModel.Remaining > 0.0)
						{
							if (manufactureItemPickingListViewModel.HasBin)
							{
								// This is a marker bin value that moves on to the next line in
								// this group. When no line is found, the outer loop keeps looking
								// in the next group, or falls back to "Picking Complete".
								if (manufactureItemPickingListViewModel.Bin.Equals("All Bins Skipped"))
								{
									continue;
								}
								// For a binned row, the suggestion takes the row's location name,
								// bin and item. The text includes the location only when the row
								// has a location name.
								this.suggestedLocation = manufactureItemPickingListViewModel.LocationName;
								this.suggestedBin = manufactureItemPickingListViewModel.Bin;
								this.suggestedItem = manufactureItemPickingListViewModel.ItemName;
								if (!string.IsNullOrWhiteSpace(this.suggestedLocation))
								{
									this.NextItemToPick = string.Concat(new string[]
									{
										"Pick item: ",
										this.suggestedItem,
										Environment.NewLine,
										"From location: ",
										this.suggestedLocation,
										" from bin: ",
										this.suggestedBin
									});
									break;
								}
								this.NextItemToPick = "Pick item: " + this.suggestedItem + " from bin: " + this.suggestedBin;
								break;
							}
							else
							{
								// A row without a bin suggests only the location and the item, and
								// suggestedBin is cleared so a skip does not carry an old bin.
								this.suggestedLocation = manufactureItemPickingListViewModel.LocationName;
								this.suggestedBin = "";
								this.suggestedItem = manufactureItemPickingListViewModel.ItemName;
								if (!string.IsNullOrWhiteSpace(this.suggestedLocation))
								{
									this.NextItemToPick = "Pick item: " + this.suggestedItem + " from location: " + this.suggestedLocation;
									break;
								}
								this.NextItemToPick = "Pick item: " + this.suggestedItem;
								break;
							}
						}
					}
					if (!string.IsNullOrWhiteSpace(this.NextItemToPick))
					{
						break;
					}
				}
				// Reached when every row is finished or was passed over by the marker check, so no
				// suggestion is left for a skip to use.
				if (string.IsNullOrWhiteSpace(this.NextItemToPick))
				{
					this.suggestedBin = "";
					this.suggestedItem = "";
					this.NextItemToPick = "Picking Complete";
				}
			}
			base.RaisePropertyChanged("NextItemToPick");
		}

		/// <summary>
		/// Rebuilds the list as one "Search Result" group holding every line whose item name or UPC
		/// contains the scanned text, using the ordinal comparison of string.Contains. Lines are
		/// merged by item name only, so matching lines from different orders or units share one row
		/// with summed quantities.
		/// </summary>
		private void FilterItemList()
		{
			List<ManufactureItemPickingModel> list = new List<ManufactureItemPickingModel>();
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				foreach (ManufactureItemPickingModel manufactureItemPickingModel in manufacturePickingModel.GetAllItemsToPick())
				{
					if (manufactureItemPickingModel.InventoryItem.Name.Contains(this.scannedItem) || manufactureItemPickingModel.InventoryItem.UPC.Contains(this.scannedItem))
					{
						list.Add(manufactureItemPickingModel);
					}
				}
			}
			ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("Search Result", "Search Result");
			this.OrderItemGroups.Clear();
			foreach (ManufactureItemPickingModel itemPickingModel in list)
			{
				ManufactureItemPickingListViewModel manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(itemPickingModel.InventoryItem.Name));
				if (manufactureItemPickingListViewModel == null)
				{
					manufactureItemPickingListViewModel = new ManufactureItemPickingListViewModel(itemPickingModel);
					// Only binned items get a bin and a route sort key. Non-binned rows keep the
					// defaults set by the row's constructor.
					if (itemPickingModel.InventoryItem.IsBinnedItem)
					{
						manufactureItemPickingListViewModel.Bin = this.walkRouteGenerator.GetLocationForItem(itemPickingModel.InventoryItem.Name, itemPickingModel.LocationID);
						manufactureItemPickingListViewModel.SortKey = this.walkRouteGenerator.GetSortKeyForBin(itemPickingModel.LocationID, manufactureItemPickingListViewModel.Bin);
					}
					// For serial items with a line unit, the totals are shown in the base unit.
					if (itemPickingModel.LineItemUnitOfMeasure != null && itemPickingModel.InventoryItem.IsSerialItem)
					{
						manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + itemPickingModel.BaseUnitOfMeasure.UnitName;
						manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + itemPickingModel.BaseUnitOfMeasure.UnitName;
					}
					manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel);
				}
				else
				{
					// Merging adds this line's picked, remaining and ordered quantities to the
					// existing row, then rebuilds the display text with this line's unit name.
					manufactureItemPickingListViewModel.Picked += itemPickingModel.Picked;
					manufactureItemPickingListViewModel.Remaining += itemPickingModel.Remaining;
					manufactureItemPickingListViewModel.Quantity += itemPickingModel.Quantity;
					if (itemPickingModel.LineItemUnitOfMeasure != null)
					{
						if (!itemPickingModel.InventoryItem.IsSerialItem)
						{
							manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + itemPickingModel.LineItemUnitOfMeasure.UnitName;
							manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + itemPickingModel.LineItemUnitOfMeasure.UnitName;
						}
						else
						{
							manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + itemPickingModel.BaseUnitOfMeasure.UnitName;
							manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + itemPickingModel.BaseUnitOfMeasure.UnitName;
						}
					}
					else
					{
						manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString();
						manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString();
					}
				}
			}
			// The group's default sort orders the search result before the old groups are replaced
			// by it.
			manufactureItemPickingModelGroup.Sort();
			this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
		}

		/// <summary>
		/// Shows an action sheet with one button for each displayed row of the given item and
		/// returns true when the user chose one. The chosen row is then in selectedItemToPick.
		/// Order and kit groupings label each button with the group title, so orders can be told
		/// apart. Other groupings add the unit of measure, and the location when working with a
		/// location group.
		/// </summary>
		private async Task<bool> PromptForItemToPick(string itemID)
		{
			List<string> list = new List<string>();
			Dictionary<string, ManufactureItemPickingListViewModel> buttonToItemMap = new Dictionary<string, ManufactureItemPickingListViewModel>();
			foreach (ManufactureItemPickingModelGroup manufactureItemPickingModelGroup in this.OrderItemGroups)
			{
				foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in manufactureItemPickingModelGroup)
				{
					if (manufactureItemPickingListViewModel.ItemName.Equals(itemID))
					{
						string text = manufactureItemPickingListViewModel.ItemName;
						if (this.itemGrouping == ApplicationCommon.PickingItemGrouping.Orders || this.itemGrouping == ApplicationCommon.PickingItemGrouping.Kits)
						{
							text = text + Environment.NewLine + manufactureItemPickingModelGroup.Title;
							if (!string.IsNullOrWhiteSpace(manufactureItemPickingListViewModel.UnitOfMeasureName))
							{
								text = text + Environment.NewLine + "Unit Of Measure: " + manufactureItemPickingListViewModel.UnitOfMeasureName;
							}
						}
						else
						{
							if (ApplicationCommon.WorkingLocationGroup != null)
							{
								if (!string.IsNullOrWhiteSpace(manufactureItemPickingListViewModel.UnitOfMeasureName))
								{
									text = text + Environment.NewLine + "Location: " + manufactureItemPickingListViewModel.LocationName;
									text = text + Environment.NewLine + " Unit Of Measure: " + manufactureItemPickingListViewModel.UnitOfMeasureName;
								}
								else
								{
									text = text + " Unit Of Measure: " + manufactureItemPickingListViewModel.UnitOfMeasureName;
								}
							}
							else
							{
								if (!string.IsNullOrWhiteSpace(manufactureItemPickingListViewModel.UnitOfMeasureName))
								{
									text = text + " Unit Of Measure: " + manufactureItemPickingListViewModel.UnitOfMeasureName;
								}
							}
						}
						string baseText = text;
						// Numbering starts at 2, so a second button labelled "Widget" becomes
						// "Widget (2)" and a third becomes "Widget (3)".
						int displayIndex = 2;
						while (buttonToItemMap.ContainsKey(text))
						{
							text = baseText + " (" + displayIndex++ + ")";
						}
						list.Add(text);
						// The button text is the dictionary key, so two rows that produce the same
						// text are numbered above to keep Add from throwing.
						buttonToItemMap.Add(text, manufactureItemPickingListViewModel);
					}
				}
			}
			string selectedButton = await this.ShowActionSheetDialog("Select Item", "Cancel", null, list.ToArray<string>());
			// A Cancel answer returns false before the lookup runs. Any other answer goes through
			// TryGetValue into the field itself, so an answer that is not a button key sets
			// selectedItemToPick to null and returns false.
			return !selectedButton.Equals("Cancel") && buttonToItemMap.TryGetValue(selectedButton, out this.selectedItemToPick);
		}

		/// <summary>
		/// Handles hardware or camera scans while no dialog is open. Barcodes mapped to buttons run
		/// Submit (only when the command can execute), Cancel or Complete, and any other button
		/// name is ignored. Other scans go to the bin field when control 0 has focus. Otherwise
		/// they are matched as an item against every pickable line, and the match is resolved on
		/// the main thread.
		/// </summary>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			if (this.DialogShown || this.pageDialogShown)
			{
				return;
			}
			string buttonName;
			if (this.TriggerButtonActionForBarcodeScan(barcodeScanData, out buttonName))
			{
				string text = buttonName;
				string a = text;
				if (!(a == "Submit"))
				{
					if (!(a == "Cancel"))
					{
						if (!(a == "Complete"))
						{
							return;
						}
						this.DoneAtBin();
					}
					else
					{
						this.CancelIssue();
					}
				}
				else if (this.SubmitCommand.CanExecute())
				{
					this.SubmitIssue();
				}
			}
			else
			{
				if (barcodeScanData.UseSourceControlID)
				{
					// A scan that names its source control overrides the tracked focus, and the
					// override stays in effect for later scans.
					this.controlWithFocus = barcodeScanData.SourceControlID;
				}
				int num = this.controlWithFocus;
				if (num == 0)
				{
					// Multi-part barcodes are ignored when the bin field has focus. A plain scan
					// sets the bin and rebuilds the bin's list on the main thread. Unlike the
					// CurrentBin setter, this leaves walkRouteGenerator.CurrentBin as it was.
					if (barcodeScanData.MultiPartData == null)
					{
						this.currentBin = barcodeScanData.BarcodeData;
						base.RaisePropertyChanged("CurrentBin");
						Xamarin.Forms.Device.BeginInvokeOnMainThread(delegate()
						{
							this.PopulateBinItems(this.currentBin);
						});
					}
				}
				else
				{
					string itemId;
					// For multi-part barcodes only the item identifier part is matched. A blank
					// identifier ends the scan with no message.
					if (barcodeScanData.MultiPartData != null)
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
					List<ManufactureItemPickingModel> itemModels = new List<ManufactureItemPickingModel>();
					Dictionary<string, string> assignedTotes = new Dictionary<string, string>();
					List<AlternateLookup> alternateLookups = new List<AlternateLookup>();
					// Gathers every pickable line whose item accepts the scanned text, directly or
					// through one of its alternate lookups, together with the matched lookups. It
					// also records a tote for each order that has one. Any recorded tote later
					// makes fast-scan mode open the item page instead of auto-picking.
					foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
					{
						foreach (ManufactureItemPickingModel itemModel in manufacturePickingModel.GetAllItemsToPick())
						{
							if (itemModel.CanPick)
							{
								string itemIdentifier = itemId;
								int locationID = itemModel.LocationID;
								InventoryItem inventoryItem = itemModel.InventoryItem;
								IEnumerable<AlternateLookup> allAlternateLookups = this.allAlternateLookups;
								AlternateLookup item;
								// Passes only the lookups belonging to this line's item, or null
								// when no lookups were loaded. The out value is the lookup that
								// matched, if any.
								if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemIdentifier, locationID, inventoryItem, (allAlternateLookups != null) ? allAlternateLookups.Where((AlternateLookup x) => x.ItemID == itemModel.InventoryItem.InternalID) : null, out item))
								{
									itemModels.Add(itemModel);
									if (item != null)
									{
										alternateLookups.Add(item);
									}
									if (!string.IsNullOrWhiteSpace(manufacturePickingModel.ToteNumber))
									{
										assignedTotes.Add(manufacturePickingModel.OrderNumber, manufacturePickingModel.ToteNumber);
									}
								}
							}
						}
					}
					// Dialogs and navigation follow, so the resolution runs on the main thread.
					Xamarin.Forms.Device.BeginInvokeOnMainThread(async delegate()
					{
						int listViewCount = 0;
						AlternateLookup lookup = null;
						ManufactureItemPickingModel item = null;
						if (itemModels.Count > 0)
						{
							// Resolving which item was meant: with several matched lookups the
							// user picks by item name, a single lookup narrows the lines to its
							// item, and with no lookups the first matching line is used.
							if (alternateLookups.Count > 0)
							{
								if (alternateLookups.Count > 1)
								{
									string selection = "";
									Dictionary<string, AlternateLookup> alternateLookupsDictionary = new Dictionary<string, AlternateLookup>();
									foreach (AlternateLookup alternateLookup in alternateLookups)
									{
										// The dictionary is keyed by item name, so several lookups
										// for one item produce a single button, and the first
										// lookup for that item is kept.
										if (!alternateLookupsDictionary.ContainsKey(itemModels.FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.InternalID == alternateLookup.ItemID).InventoryItem.Name))
										{
											alternateLookupsDictionary.Add(itemModels.FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.InternalID == alternateLookup.ItemID).InventoryItem.Name, alternateLookup);
										}
									}
									selection = await this.ShowActionSheetDialog("Select Item", "Cancel", null, alternateLookupsDictionary.Keys.ToArray<string>());
									// Cancelling, or an answer that is not a key, leaves item
									// null, and the scan ends without opening anything.
									if (alternateLookupsDictionary.TryGetValue(selection, out lookup))
									{
										itemModels.RemoveAll((ManufactureItemPickingModel x) => x.InventoryItem.Name != selection);
										item = itemModels.FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(selection));
									}
								}
								else
								{
									itemModels.RemoveAll((ManufactureItemPickingModel x) => x.InventoryItem.InternalID != alternateLookups.First().ItemID);
									item = itemModels.FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.InternalID == alternateLookups.First().ItemID);
								}
							}
							else
							{
								item = itemModels.FirstOrDefault<ManufactureItemPickingModel>();
							}
							if (item != null)
							{
								// The lookup is looked up again here as the matched lookup whose
								// name equals the scanned text, so a scan of the plain item code
								// passes no lookup on.
								lookup = alternateLookups.FirstOrDefault((AlternateLookup x) => x.LookupName.Equals(itemId));
								// Counts the displayed rows with the item's name. More than one
								// row asks which to use, exactly one is used directly, and zero
								// rows, for example under an unrelated search filter, does
								// nothing.
								IEnumerator<ManufactureItemPickingModelGroup> enumerator = this.OrderItemGroups.GetEnumerator();
								try
								{
									while (enumerator.MoveNext())
									{
										foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in enumerator.Current)
										{
											if (manufactureItemPickingListViewModel.ItemName.Equals(item.InventoryItem.Name))
											{
												listViewCount++;
											}
										}
									}
								}
								finally
								{
									if (enumerator != null)
									{
										enumerator.Dispose();
									}
								}

								if (listViewCount > 1)
								{
									bool itemSelected = await this.PromptForItemToPick(item.InventoryItem.Name);
									if (itemSelected)
									{
										// In fast-scan mode, one unit is picked right here unless
										// an order has a tote. A tote, or an auto pick that did
										// not succeed, falls back to the item page with the same
										// barcode data.
										if (this.configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.FastScanScanningMode)
										{
											if (assignedTotes.Count != 0 || !await this.AutoPickItem(item.InventoryItem.Name, barcodeScanData.MultiPartData))
											{
												this.PickItem(barcodeScanData.MultiPartData, lookup);
											}
										}
										else
										{
											this.PickItem(barcodeScanData.MultiPartData, lookup);
										}
									}
								}
								else
								{
									if (listViewCount == 1)
									{
										ManufactureItemPickingListViewModel item2 = null;
										IEnumerator<ManufactureItemPickingModelGroup> enumerator2 = this.OrderItemGroups.GetEnumerator();
										try
										{
											while (enumerator2.MoveNext())
											{
												foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in enumerator2.Current)
												{
													if (manufactureItemPickingListViewModel.ItemName.Equals(item.InventoryItem.Name))
													{
														item2 = manufactureItemPickingListViewModel;
														break;
													}
												}
												if (item2 != null)
												{
													break;
												}
											}
										}
										finally
										{
											if (enumerator2 != null)
											{
												enumerator2.Dispose();
											}
										}

										if (this.configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.FastScanScanningMode)
										{
											if (assignedTotes.Count != 0 || !await this.AutoPickItem(item.InventoryItem.Name, barcodeScanData.MultiPartData))
											{
												this.selectedItemToPick = item2;
												this.PickItem(barcodeScanData.MultiPartData, lookup);
											}
										}
										else
										{
											this.selectedItemToPick = item2;
											this.PickItem(barcodeScanData.MultiPartData, lookup);
										}
									}
								}
							}
						}
						else
						{
							// After the alert, focus is requested for control 1, ready for the
							// next item scan.
							await this.ShowAlertDialog("Item Not Found", "Item " + itemId + " is not on any of the orders your are picking.", "OK");
							this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
						}
					});
				}
			}
		}

		/// <summary>
		/// Adds quantity to the line's existing pick operation that matches the same unit (when one
		/// is given), location, tote, bin (or non-binned), lot and status (when one is given).
		/// Otherwise it appends a new operation. Serial items that are not lot items never match an
		/// existing operation, so each serial scan gets its own. Example: two one-unit picks of lot
		/// L1 from bin B1 give one operation of 2, while two serial picks give two operations of 1.
		/// </summary>
		public static ManufacturePickOperationModel CreateOrUpdatePickOperation(ManufactureItemPickingModel itemPickingModel, InventoryStatus inventoryStatus, UnitOfMeasure unitOfMeasure, string location, string tote, string bin, string lotNumber, string serialNumber, double quantity)
		{
			ManufacturePickOperationModel manufacturePickOperationModel = null;
			if (itemPickingModel.PickingOperations.Count > 0)
			{
				// With a unit given, only operations in an equal unit can merge. Without one, the
				// next branch compares the same fields minus the unit.
				if (unitOfMeasure != null)
				{
					if (itemPickingModel.InventoryItem.IsLotItem)
					{
						if (itemPickingModel.InventoryItem.IsBinnedItem)
						{
							// A null status drops the status comparison, so any operation with
							// matching fields is reused whatever its status.
							if (inventoryStatus != null)
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
							}
							else
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
							}
						}
						else
						{
							if (inventoryStatus != null)
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
							}
							else
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
							}
						}
					}
					else
					{
						if (!itemPickingModel.InventoryItem.IsSerialItem)
						{
							if (itemPickingModel.InventoryItem.IsBinnedItem)
							{
								if (inventoryStatus != null)
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
								}
								else
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin));
								}
							}
							else
							{
								if (inventoryStatus != null)
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
								}
								else
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem);
								}
							}
						}
					}
				}
				else
				{
					if (itemPickingModel.InventoryItem.IsLotItem)
					{
						if (itemPickingModel.InventoryItem.IsBinnedItem)
						{
							if (inventoryStatus != null)
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
							}
							else
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
							}
						}
						else
						{
							if (inventoryStatus != null)
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
							}
							else
							{
								manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
							}
						}
					}
					else
					{
						if (!itemPickingModel.InventoryItem.IsSerialItem)
						{
							if (itemPickingModel.InventoryItem.IsBinnedItem)
							{
								if (inventoryStatus != null)
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
								}
								else
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.Bin.Equals(bin));
								}
							}
							else
							{
								if (inventoryStatus != null)
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
								}
								else
								{
									manufacturePickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault((ManufacturePickOperationModel x) => x.LocationName.Equals(location) && x.Tote.Equals(tote) && !x.IsBinnedItem);
								}
							}
						}
					}
				}
			}
			// A matched operation only gains quantity. Its serial number and order number stay as
			// they were first recorded.
			if (manufacturePickOperationModel != null)
			{
				manufacturePickOperationModel.Quantity += quantity;
			}
			else
			{
				// A new operation copies every argument and takes the order number from the line's
				// PickableOrderNumber.
				manufacturePickOperationModel = new ManufacturePickOperationModel();
				manufacturePickOperationModel.LocationName = location;
				manufacturePickOperationModel.Bin = bin;
				manufacturePickOperationModel.Tote = tote;
				manufacturePickOperationModel.OrderNumber = itemPickingModel.PickableOrderNumber;
				manufacturePickOperationModel.Status = inventoryStatus;
				manufacturePickOperationModel.PickedUnitOfMeasure = unitOfMeasure;
				manufacturePickOperationModel.LotNumber = lotNumber;
				manufacturePickOperationModel.SerialNumber = serialNumber;
				manufacturePickOperationModel.Quantity = quantity;
				itemPickingModel.PickingOperations.Add(manufacturePickOperationModel);
			}
			return manufacturePickOperationModel;
		}

		/// <summary>
		/// Picks exactly one unit of the named item on the first eligible line and returns true.
		/// Any case that needs more input or fails a check returns false, and the caller then opens
		/// the item page. When a row is selected, only lines of that row's order qualify, using the
		/// row's bin. Otherwise the first line with quantity left qualifies, using the walk route
		/// bin. After a pick it lowers the cached bin availability and rebuilds the list.
		/// </summary>
		private async Task<bool> AutoPickItem(string itemName, ParsedBarcodeData parsedBarcodeData)
		{
			string inventoryNumber = "";
			string lotNumber = "";
			string serialNumber = "";
			bool retVal = false;
			bool validateQuantity = false;
			// The default status is looked up lazily, exactly as in Initialize, in case it is
			// still unset.
			if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && this.defaultInventoryStatus == null)
			{
				this.defaultInventoryStatus = ApplicationCommon.InventoryStatuses.FirstOrDefault((InventoryStatus x) => x.IsDefault);
			}
			if (parsedBarcodeData != null)
			{
				if (!string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber))
				{
					lotNumber = parsedBarcodeData.LotNumber;
				}
				if (!string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber))
				{
					serialNumber = parsedBarcodeData.SerialNumber;
				}
			}
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				foreach (ManufactureItemPickingModel item in manufacturePickingModel.GetAllItemsToPick())
				{
					if (item.InventoryItem.Name.Equals(itemName))
					{
						// A lot item scanned with barcode data that lacks a lot number stops the
						// search in this order. The same applies to serial items lacking a serial
						// number. The outer loop then moves to the next order.
						if (item.InventoryItem.IsLotItem && parsedBarcodeData != null)
						{
							if (string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber))
							{
								break;
							}
							inventoryNumber = lotNumber;
						}
						if (item.InventoryItem.IsSerialItem && parsedBarcodeData != null)
						{
							if (string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber))
							{
								break;
							}
							inventoryNumber = serialNumber;
						}
						// Lot and serial items can be picked here only when the barcode supplied
						// parsed data. Untracked items always can. Example: a serial item scanned
						// as a plain code leaves validateQuantity false, the search breaks, false
						// is returned and the item page opens.
						if (item.InventoryItem.IsLotItem || item.InventoryItem.IsSerialItem)
						{
							if (parsedBarcodeData != null)
							{
								validateQuantity = true;
							}
						}
						else
						{
							validateQuantity = true;
						}
						if (this.selectedItemToPick != null)
						{
							if (this.selectedItemToPick.OrderNumber.Equals(item.PickableOrderNumber))
							{
								if (item.Remaining > 0.0)
								{
									// With real-time serial validation, the bin holding the serial
									// is resolved, by bin name for binned items or as the
									// non-binned bin, and by default status when statuses are
									// enabled. The serial is then checked. A confirmed serial is
									// added to the bin's cached numbers. A rejected serial clears
									// the scan's serial and stops. When Item1 is false the pick
									// continues to the quantity check.
									if (this.configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && item.InventoryItem.IsSerialItem && !string.IsNullOrWhiteSpace(serialNumber))
									{
										Bin bin;
										if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
										{
											if (item.InventoryItem.IsBinnedItem)
											{
												bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == this.selectedItemToPick.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.BinName == this.selectedItemToPick.Bin && x.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID);
											}
											else
											{
												bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == this.selectedItemToPick.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID);
											}
										}
										else
										{
											if (item.InventoryItem.IsBinnedItem)
											{
												bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == this.selectedItemToPick.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.BinName == this.selectedItemToPick.Bin);
											}
											else
											{
												bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == this.selectedItemToPick.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems);
											}
										}
										var result = await this.ValidateSerialNumberExists(item.InventoryItem.InternalID, item.InventoryItem.ItemType, bin.InternalID, serialNumber, item.InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
										if (result.Item1)
										{
											if (result.Item2)
											{
												bin.BinData[item.InventoryItem.InternalID].InventoryNumbers.Add(result.Item4);
											}
											else
											{
												parsedBarcodeData.SerialNumber = "";
												break;
											}
										}
									}
									if (!validateQuantity)
									{
										break;
									}
									string validationErrorMessage;
									// Checks that one unit is available in the line's unit, bin,
									// inventory number and default status before anything changes.
									if (this.validationService.ValidateQuantityAvailable(item.LocationID, itemName, this.selectedItemToPick.Bin, inventoryNumber, item.LineItemUnitOfMeasure, defaultInventoryStatus, 1.0, out validationErrorMessage))
									{
										// The location name is recorded only when working with a
										// location group. With a single location the operation's
										// location is an empty string.
										if (ApplicationCommon.WorkingLocationGroup != null)
										{
											Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID);
											WorkOrderIssuePageViewModel.CreateOrUpdatePickOperation(item, this.defaultInventoryStatus, item.LineItemUnitOfMeasure, (location != null) ? location.LocationName : null, "", this.selectedItemToPick.Bin, lotNumber, serialNumber, 1.0);
										}
										else
										{
											WorkOrderIssuePageViewModel.CreateOrUpdatePickOperation(item, this.defaultInventoryStatus, item.LineItemUnitOfMeasure, "", "", this.selectedItemToPick.Bin, lotNumber, serialNumber, 1.0);
										}
										// The line's totals move by one unit, and the message
										// shows the new running totals for the picker.
										item.Picked += 1.0;
										item.Remaining -= 1.0;
										this.messageService.Show(
											$"Picked Item: {item.InventoryItem.Name}{Environment.NewLine}Total Picked: {item.Picked}{Environment.NewLine}Total Remaining: {item.Remaining}");
										retVal = true;
										break;
									}
									// On a failed check, the lot and serial are cleared on the
									// same parsed data object that the caller then passes to the
									// item page.
									if (parsedBarcodeData != null)
									{
										parsedBarcodeData.LotNumber = "";
										parsedBarcodeData.SerialNumber = "";
									}
									await this.ShowAlertDialog("Validation Error", validationErrorMessage, "OK");
									break;
								}
							}
						}
						else
						{
							if (item.Remaining > 0.0)
							{
								// Without a selected row, binned lines use the bin the walk route
								// generator currently assigns to the item at the line's location.
								// Non-binned lines use an empty bin.
								string binName = "";
								if (item.InventoryItem.IsBinnedItem)
								{
									binName = this.walkRouteGenerator.GetLocationForItem(itemName, item.LocationID);
								}
								if (this.configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && item.InventoryItem.IsSerialItem && !string.IsNullOrWhiteSpace(serialNumber))
								{
									Bin bin;
									if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
									{
										if (item.InventoryItem.IsBinnedItem)
										{
											bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.BinName == binName && x.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID);
										}
										else
										{
											bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID);
										}
									}
									else
									{
										if (item.InventoryItem.IsBinnedItem)
										{
											bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.BinName == binName);
										}
										else
										{
											bin = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID).GetBinsForItem(item.InventoryItem.InternalID)?.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems);
										}
									}
									var result = await this.ValidateSerialNumberExists(item.InventoryItem.InternalID, item.InventoryItem.ItemType, bin.InternalID, serialNumber, item.InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
									if (result.Item1)
									{
										if (result.Item2)
										{
											bin.BinData[item.InventoryItem.InternalID].InventoryNumbers.Add(result.Item4);
										}
										else
										{
											parsedBarcodeData.SerialNumber = "";
											break;
										}
									}
								}
								if (!validateQuantity)
								{
									break;
								}
								string validationErrorMessage;
								if (this.validationService.ValidateQuantityAvailable(item.LocationID, itemName, binName, inventoryNumber, item.LineItemUnitOfMeasure, defaultInventoryStatus, 1.0, out validationErrorMessage))
								{
									if (ApplicationCommon.WorkingLocationGroup != null)
									{
										Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == item.LocationID);
										WorkOrderIssuePageViewModel.CreateOrUpdatePickOperation(item, this.defaultInventoryStatus, item.LineItemUnitOfMeasure, (location != null) ? location.LocationName : null, "", binName, lotNumber, serialNumber, 1.0);
									}
									else
									{
										WorkOrderIssuePageViewModel.CreateOrUpdatePickOperation(item, this.defaultInventoryStatus, item.LineItemUnitOfMeasure, "", "", binName, lotNumber, serialNumber, 1.0);
									}
									item.Picked += 1.0;
									item.Remaining -= 1.0;
									this.messageService.Show(
											$"Picked Item: {item.InventoryItem.Name}{Environment.NewLine}Total Picked: {item.Picked}{Environment.NewLine}Total Remaining: {item.Remaining}");
									retVal = true;
									break;
								}
								if (parsedBarcodeData != null)
								{
									parsedBarcodeData.LotNumber = "";
									parsedBarcodeData.SerialNumber = "";
								}
								await this.ShowAlertDialog("Validation Error", validationErrorMessage, "OK");
								break;
							}
						}
					}
				}
				// Stops the order loop after one successful pick, so a scan never picks more than
				// one unit.
				if (retVal)
				{
					break;
				}
			}
			if (retVal)
			{
				this.loggingService.LogEvent(
						GetType().Name,
						$"Auto picked item {itemName}",
						0);
				this.LogCurrentPickingModelInfo();
				// Lowers the cached availability once for each line carrying the item name, in the
				// bin found the same way as the pick: the route bin for binned items or the
				// non-binned bin, with the default status when set. A missing location, bin or bin
				// data entry is logged and skipped.
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					foreach (ManufactureItemPickingModel pickingModel in manufacturePickingModel.GetAllItemsToPick())
					{
						if (pickingModel.InventoryItem.Name.Equals(itemName))
						{
							Location location3 = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == pickingModel.LocationID);
							Bin bin3 = null;
							if (location3 != null)
							{
								if (pickingModel.InventoryItem.IsBinnedItem)
								{
									if (this.defaultInventoryStatus != null)
									{
										foreach (Bin bin4 in location3.GetBinsForItem(pickingModel.InventoryItem.InternalID))
										{
											if (bin4.BinName.Equals(this.walkRouteGenerator.GetLocationForItem(itemName, pickingModel.LocationID)) && bin4.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID)
											{
												bin3 = bin4;
												break;
											}
										}
									}
									else
									{
										bin3 = location3.Bins.FirstOrDefault((Bin x) => x.BinName.Equals(this.walkRouteGenerator.GetLocationForItem(itemName, pickingModel.LocationID)));
									}
								}
								else
								{
									if (this.defaultInventoryStatus != null)
									{
										bin3 = location3.Bins.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == this.defaultInventoryStatus.InternalID);
									}
									else
									{
										bin3 = location3.Bins.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems);
									}
								}
								if (bin3 != null)
								{
									if (bin3.BinData.ContainsKey(pickingModel.InventoryItem.InternalID))
									{
										// With no line unit, or a line unit equal to the stock
										// unit, availability drops by exactly 1. Otherwise both
										// values are rounded to the configured precision and the
										// converted quantity is subtracted. Example: precision 2,
										// available 7.456, converted 1.234 gives 7.46 - 1.23 =
										// 6.23.
										if (pickingModel.LineItemUnitOfMeasure == null)
										{
											bin3.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable -= 1.0;
										}
										else
										{
											if (pickingModel.LineItemUnitOfMeasure.InternalID == pickingModel.InventoryItem.StockUnitOfMeasure.InternalID)
											{
												bin3.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable -= 1.0;
											}
											else
											{
												bin3.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin3.BinData[pickingModel.InventoryItem.InternalID].QuantityAvailable, this.configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(1.0, pickingModel.InventoryItem.StockUnitOfMeasure, pickingModel.LineItemUnitOfMeasure), this.configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
											}
										}
									}
									else
									{
										this.loggingService.LogEvent(GetType().Name, "AutoPickItem(...) - Bin data dictionary doesn't contain a key for item " + pickingModel.InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
									}
								}
								else
								{
									this.loggingService.LogEvent(GetType().Name, "AutoPickItem(...) - Unable to find bin object to update item inventory data for auto pick operation for item " + pickingModel.InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
								}
							}
							else
							{
								this.loggingService.LogEvent(GetType().Name, "AutoPickItem(...) - Unable to find location object to update item inventory data for auto pick operation for item " + pickingModel.InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
							}
						}
					}
				}

				// Refreshes the view the same way a skip does, so the new totals and the next
				// suggestion are shown.
				if (!ArrivalScanMode)
				{
					ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
					ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
					if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
					{
						if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
						{
							this.GroupByOrders();
						}
					}
					else
					{
						this.GroupByBinWalkRoute();
					}
				}
				else
				{
					if (!string.IsNullOrWhiteSpace(this.currentBin))
					{
						this.PopulateBinItems(this.currentBin);
					}
					else
					{
						this.PopulateNonBinnedItems();
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Rebuilds the list as one group of binned lines for the items the walk route generator
		/// lists for its own current bin. The bin argument only supplies the title and each row's
		/// Bin. Merging is by item name, and by unit as well when the line has one. The first row
		/// with quantity left becomes the suggestion. The method also turns off bin entry and turns
		/// on Skip.
		/// </summary>
		private void PopulateBinItems(string bin)
		{
			ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("Bin: " + bin, "Bin:" + bin);
			foreach (string itemName in this.walkRouteGenerator.GenerateItemsToPickForCurrentBin())
			{
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					using (IEnumerator<ManufactureItemPickingModel> enumerator = manufacturePickingModel.GetAllItemsToPick().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ManufactureItemPickingModel item = enumerator.Current;
							if (item.InventoryItem.IsBinnedItem && item.InventoryItem.Name.Equals(itemName))
							{
								// The lookup returns the first row with the item's name. A line in
								// another unit therefore gets its own row, and later lines are
								// compared only with that first row.
								ManufactureItemPickingListViewModel manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(item.InventoryItem.Name));
								if (item.LineItemUnitOfMeasure != null)
								{
									if (manufactureItemPickingListViewModel == null)
									{
										ManufactureItemPickingListViewModel manufactureItemPickingListViewModel2 = new ManufactureItemPickingListViewModel(item);
										manufactureItemPickingListViewModel2.Bin = bin;
										manufactureItemPickingListViewModel2.ShowOverpickingControls = this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking;
										manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel2);
									}
									else
									{
										if (manufactureItemPickingListViewModel.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType && manufactureItemPickingListViewModel.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID)
										{
											manufactureItemPickingListViewModel.Remaining += item.Remaining;
											manufactureItemPickingListViewModel.Picked += item.Picked;
											manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
											manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
										}
										else
										{
											ManufactureItemPickingListViewModel manufactureItemPickingListViewModel3 = new ManufactureItemPickingListViewModel(item);
											manufactureItemPickingListViewModel3.Bin = bin;
											manufactureItemPickingListViewModel3.ShowOverpickingControls = this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking;
											manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel3);
										}
									}
								}
								else
								{
									if (manufactureItemPickingListViewModel == null)
									{
										ManufactureItemPickingListViewModel manufactureItemPickingListViewModel4 = new ManufactureItemPickingListViewModel(item);
										manufactureItemPickingListViewModel4.Bin = bin;
										manufactureItemPickingListViewModel4.ShowOverpickingControls = this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking;
										manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel4);
									}
									else
									{
										manufactureItemPickingListViewModel.Remaining += item.Remaining;
										manufactureItemPickingListViewModel.Picked += item.Picked;
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString();
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString();
									}
								}
							}
						}
					}
				}
			}
			this.EnableCurrentBin = false;
			this.SkipEnabled = true;
			manufactureItemPickingModelGroup.Sort();
			this.OrderItemGroups.Clear();
			this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
			// Each finished row sets "Done at bin" until a row with quantity left replaces the
			// text and ends the loop. Example: rows with remaining 0 and 3 give "Pick item:
			// <second row's item> from bin: <bin>".
			if (manufactureItemPickingModelGroup.Count > 0)
			{
				foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in manufactureItemPickingModelGroup)
				{
					if (manufactureItemPickingListViewModel.Remaining > 0.0)
					{
						this.suggestedBin = manufactureItemPickingListViewModel.Bin;
						this.suggestedItem = manufactureItemPickingListViewModel.ItemName;
						this.NextItemToPick = "Pick item: " + manufactureItemPickingListViewModel.ItemName + " from bin: " + bin;
						break;
					}
					this.NextItemToPick = "Done at bin: " + bin;
				}
			}
			else
			{
				this.NextItemToPick = "Done at bin: " + bin;
			}
			base.RaisePropertyChanged("SkipEnabled");
			base.RaisePropertyChanged("EnableCurrentBin");
			base.RaisePropertyChanged("NextItemToPick");
		}

		/// <summary>
		/// Same merge rules as PopulateBinItems, applied to non-binned lines of every order, ending
		/// with "Picking Complete" when nothing has quantity left. This list does not change
		/// suggestedBin, suggestedItem or the Skip and bin-entry flags.
		/// </summary>
		private void PopulateNonBinnedItems()
		{
			ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("Non-Binned Items", "Non-Binned Items");
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				using (IEnumerator<ManufactureItemPickingModel> enumerator = manufacturePickingModel.GetAllItemsToPick().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManufactureItemPickingModel item = enumerator.Current;
						if (!item.InventoryItem.IsBinnedItem)
						{
							ManufactureItemPickingListViewModel manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(item.InventoryItem.Name));
							if (item.LineItemUnitOfMeasure != null)
							{
								if (manufactureItemPickingListViewModel == null)
								{
									ManufactureItemPickingListViewModel manufactureItemPickingListViewModel2 = new ManufactureItemPickingListViewModel(item);
									manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel2);
								}
								else
								{
									if (manufactureItemPickingListViewModel.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType && manufactureItemPickingListViewModel.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID)
									{
										manufactureItemPickingListViewModel.Remaining += item.Remaining;
										manufactureItemPickingListViewModel.Picked += item.Picked;
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
									}
									else
									{
										ManufactureItemPickingListViewModel manufactureItemPickingListViewModel3 = new ManufactureItemPickingListViewModel(item);
										manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel3);
									}
								}
							}
							else
							{
								if (manufactureItemPickingListViewModel == null)
								{
									ManufactureItemPickingListViewModel manufactureItemPickingListViewModel4 = new ManufactureItemPickingListViewModel(item);
									manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel4);
								}
								else
								{
									manufactureItemPickingListViewModel.Remaining += item.Remaining;
									manufactureItemPickingListViewModel.Picked += item.Picked;
									manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString();
									manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString();
								}
							}
						}
					}
				}
			}
			manufactureItemPickingModelGroup.Sort();
			this.OrderItemGroups.Clear();
			this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
			if (manufactureItemPickingModelGroup.Count > 0)
			{
				foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in manufactureItemPickingModelGroup)
				{
					if (manufactureItemPickingListViewModel.Remaining > 0.0)
					{
						this.NextItemToPick = "Pick item: " + manufactureItemPickingListViewModel.ItemName;
						break;
					}
					this.NextItemToPick = "Picking Complete";
				}
			}
			else
			{
				this.NextItemToPick = "Picking Complete";
			}
			base.RaisePropertyChanged("NextItemToPick");
		}

		/// <summary>
		/// Builds the "All Items" group in two passes. The first pass walks the route the generator
		/// produces and adds one empty row for each route entry that has a line with that item and
		/// location, carrying the route's bin and sort key. The second pass goes through every
		/// pickable line and either adds its quantities to the matching row or creates a new row
		/// for lines the route did not cover, such as non-binned items.
		/// </summary>
		private ManufactureItemPickingModelGroup CreateBinWalkRouteGroup()
		{
			Location location;
			ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("All Items", "All Items");
			// One completion flag per binned item name. It stays false while any line of that name
			// still has quantity left.
			Dictionary<string, bool> itemsComplete = new Dictionary<string, bool>();
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				foreach (ManufactureItemPickingModel manufactureItemPickingModel in manufacturePickingModel.GetAllItemsToPick())
				{
					if (manufactureItemPickingModel.InventoryItem.IsBinnedItem)
					{
						if (itemsComplete.ContainsKey(manufactureItemPickingModel.InventoryItem.Name))
						{
							if (manufactureItemPickingModel.Remaining > 0.0 && itemsComplete[manufactureItemPickingModel.InventoryItem.Name])
							{
							 itemsComplete[manufactureItemPickingModel.InventoryItem.Name] = false;
							}
						}
						else
						{
							if (manufactureItemPickingModel.Remaining > 0.0)
							{
								itemsComplete.Add(manufactureItemPickingModel.InventoryItem.Name, false);
							}
							else
							{
								itemsComplete.Add(manufactureItemPickingModel.InventoryItem.Name, true);
							}
						}
					}
				}
			}
			// When no binned item has quantity left, which includes having no binned items at all,
			// the generator's current bin is cleared so the route restarts from the beginning.
			if (!itemsComplete.Values.Contains(false))
			{
				this.walkRouteGenerator.CurrentBin = "";
			}
			using (IEnumerator<WalkRouteLocation> enumerator = this.walkRouteGenerator.GenerateItemGatherWalkRoute().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					WalkRouteLocation itemLocation = enumerator.Current;
					foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
					{
						using (IEnumerator<ManufactureItemPickingModel> enumerator6 = (from x in manufacturePickingModel.GetAllItemsToPick()
						where x.InventoryItem.Name.Equals(itemLocation.InventoryItem.Name) && x.LocationID == itemLocation.LocationID
						select x).GetEnumerator())
						{
							while (enumerator6.MoveNext())
							{
								ManufactureItemPickingModel itemModel = enumerator6.Current;
								ManufactureItemPickingListViewModel manufactureItemPickingListViewModel;
								// Rows carrying a unit are matched by unit id as well, so the same
								// item in two units at one location gets two rows.
								if (itemModel.LineItemUnitOfMeasure != null)
								{
									manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID && x.UnitOfMeasureInternalID == itemModel.LineItemUnitOfMeasure.InternalID);
								}
								else
								{
									manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(itemModel.InventoryItem.Name) && x.LocationID == itemModel.LocationID);
								}
								// A line with a unit or a non-zero location gives a row with
								// location and unit details, plus the location name when a
								// location group is in use. Otherwise the row gets only the basic
								// item fields.
								if (itemModel.LineItemUnitOfMeasure != null || itemModel.LocationID != 0)
								{
									if (manufactureItemPickingListViewModel == null)
									{
										ManufactureItemPickingListViewModel manufactureItemPickingListViewModel2 = new ManufactureItemPickingListViewModel();
										manufactureItemPickingListViewModel2.OrderNumber = itemModel.PickableOrderNumber;
										manufactureItemPickingListViewModel2.ItemName = itemModel.InventoryItem.Name;
										manufactureItemPickingListViewModel2.ItemDescription = itemModel.InventoryItem.Description;
										manufactureItemPickingListViewModel2.LocationID = itemModel.LocationID;
										manufactureItemPickingListViewModel2.Bin = itemLocation.LocationName;
										manufactureItemPickingListViewModel2.SortKey = itemLocation.SortKey;
										if (itemModel.LineItemUnitOfMeasure != null)
										{
											manufactureItemPickingListViewModel2.ParentUnitOfMeasureType = itemModel.LineItemUnitOfMeasure.ParentUnitType;
											manufactureItemPickingListViewModel2.UnitOfMeasureInternalID = itemModel.LineItemUnitOfMeasure.InternalID;
											manufactureItemPickingListViewModel2.UnitOfMeasureName = itemModel.LineItemUnitOfMeasure.UnitName;
										}
										if (ApplicationCommon.WorkingLocationGroup != null)
										{
											location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault((Location x) => x.InternalID == itemModel.LocationID);
											if (location != null)
											{
												manufactureItemPickingListViewModel2.LocationName = location.LocationName;
											}
										}
										manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel2);
									}
								}
								else
								{
									if (manufactureItemPickingListViewModel == null)
									{
										ManufactureItemPickingListViewModel manufactureItemPickingListViewModel3 = new ManufactureItemPickingListViewModel();
										manufactureItemPickingListViewModel3.OrderNumber = itemModel.PickableOrderNumber;
										manufactureItemPickingListViewModel3.ItemName = itemModel.InventoryItem.Name;
										manufactureItemPickingListViewModel3.ItemDescription = itemModel.InventoryItem.Description;
										manufactureItemPickingListViewModel3.Bin = itemLocation.LocationName;
										manufactureItemPickingListViewModel3.SortKey = itemLocation.SortKey;
										manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel3);
									}
								}
							}
						}
					}
				}
			}
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				using (IEnumerator<ManufactureItemPickingModel> enumerator = manufacturePickingModel.GetAllItemsToPick().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManufactureItemPickingModel item = enumerator.Current;
						// Only pickable lines contribute quantities. A route-created row whose
						// lines are all unpickable keeps the values its parameterless constructor
						// gave it.
						if (item.CanPick)
						{
							ManufactureItemPickingListViewModel manufactureItemPickingListViewModel;
							if (item.LineItemUnitOfMeasure != null)
							{
								// Matches on parent unit type as well as unit id, so a line in a
								// unit with the same id but a different parent type creates its
								// own row.
								manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(item.InventoryItem.Name) && x.LocationID == item.LocationID && x.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType && x.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID);
							}
							else
							{
								manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(item.InventoryItem.Name) && x.LocationID == item.LocationID);
							}
							if (manufactureItemPickingListViewModel != null)
							{
								if (item.LineItemUnitOfMeasure != null)
								{
									manufactureItemPickingListViewModel.Remaining += item.Remaining;
									manufactureItemPickingListViewModel.Picked += item.Picked;
									manufactureItemPickingListViewModel.Quantity += item.Quantity;
									if (!item.InventoryItem.IsSerialItem)
									{
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + item.LineItemUnitOfMeasure.UnitName;
									}
									else
									{
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + item.BaseUnitOfMeasure.UnitName;
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + item.BaseUnitOfMeasure.UnitName;
									}
								}
								else
								{
									manufactureItemPickingListViewModel.Remaining += item.Remaining;
									manufactureItemPickingListViewModel.Picked += item.Picked;
									manufactureItemPickingListViewModel.Quantity += item.Quantity;
									manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString();
									manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString();
								}
							}
							else
							{
								// New rows here get their bin and sort key from the generator, so
								// after sorting they fall into place among the route rows.
								if (item.LineItemUnitOfMeasure != null)
								{
									ManufactureItemPickingListViewModel manufactureItemPickingListViewModel5 = new ManufactureItemPickingListViewModel(item);
									manufactureItemPickingListViewModel5.Bin = this.walkRouteGenerator.GetLocationForItem(item.InventoryItem.Name, item.LocationID);
									manufactureItemPickingListViewModel5.SortKey = this.walkRouteGenerator.GetSortKeyForBin(item.LocationID, manufactureItemPickingListViewModel5.Bin);
									if (item.InventoryItem.IsSerialItem)
									{
										manufactureItemPickingListViewModel5.RemainingDisplayText = manufactureItemPickingListViewModel5.Remaining.ToString() + " " + item.BaseUnitOfMeasure.UnitName;
										manufactureItemPickingListViewModel5.PickedDisplayText = manufactureItemPickingListViewModel5.Picked.ToString() + " " + item.BaseUnitOfMeasure.UnitName;
									}
									manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel5);
								}
								else
								{
									ManufactureItemPickingListViewModel manufactureItemPickingListViewModel5 = new ManufactureItemPickingListViewModel(item);
									manufactureItemPickingListViewModel5.LocationID = item.LocationID;
									manufactureItemPickingListViewModel5.Bin = this.walkRouteGenerator.GetLocationForItem(item.InventoryItem.Name, item.LocationID);
									manufactureItemPickingListViewModel5.SortKey = this.walkRouteGenerator.GetSortKeyForBin(item.LocationID, manufactureItemPickingListViewModel5.Bin);
									if (ApplicationCommon.WorkingLocationGroup != null)
									{
										location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault((Location x) => x.InternalID == item.LocationID);
										if (location != null)
										{
											manufactureItemPickingListViewModel5.LocationName = location.LocationName;
										}
									}
									manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel5);
								}
							}
						}
					}
				}
			}
			return manufactureItemPickingModelGroup;
		}

		/// <summary>
		/// Asks whether to clear the generator's current bin when one is set, then re-sorts the
		/// route forward and rebuilds the list under the current grouping. Kit grouping keeps its
		/// list as it was.
		/// </summary>
		private async void ForwardWalkRoute()
		{
			if (!string.IsNullOrWhiteSpace(this.walkRouteGenerator.CurrentBin))
			{
				bool reset = await this.ShowAlertDialog("Reset Current Bin", "Do you want to reset the current bin and start picking based upon first item to pick based upon selected walk route direction?", "Yes", "No");
				if (reset)
				{
					this.walkRouteGenerator.CurrentBin = "";
				}
			}
			this.walkRouteDirection = ApplicationCommon.WalkRouteDirection.ForwardWalkRoute;
			this.walkRouteGenerator.SortWalkRoute(this.walkRouteDirection);
			ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
			ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
			if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
			{
				if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
				{
					this.GroupByOrders();
				}
			}
			else
			{
				this.GroupByBinWalkRoute();
			}
		}

		/// <summary>
		/// Mirror of ForwardWalkRoute with the reverse direction, using the same prompt and the
		/// same rebuild.
		/// </summary>
		private async void ReverseWalkRoute()
		{
			if (!string.IsNullOrWhiteSpace(this.walkRouteGenerator.CurrentBin))
			{
				bool reset = await this.ShowAlertDialog("Reset Current Bin", "Do you want to reset the current bin and start picking based upon first item to pick based upon selected walk route direction?", "Yes", "No");
				if (reset)
				{
					this.walkRouteGenerator.CurrentBin = "";
				}
			}
			this.walkRouteDirection = ApplicationCommon.WalkRouteDirection.ReverseWalkRoute;
			this.walkRouteGenerator.SortWalkRoute(this.walkRouteDirection);
			ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
			ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
			if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
			{
				if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
				{
					this.GroupByOrders();
				}
			}
			else
			{
				this.GroupByBinWalkRoute();
			}
		}

		/// <summary>
		/// Switches to item grouping, builds the route group and sorts it with the group's default
		/// comparer for a forward route or the reverse bin comparer for a reverse route, then
		/// updates the instruction.
		/// </summary>
		private void GroupByBinWalkRoute()
		{
			this.itemGrouping = ApplicationCommon.PickingItemGrouping.Items;
			ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = this.CreateBinWalkRouteGroup();
			ApplicationCommon.WalkRouteDirection walkRouteDirection = this.walkRouteDirection;
			ApplicationCommon.WalkRouteDirection walkRouteDirection2 = walkRouteDirection;
			if (walkRouteDirection2 != ApplicationCommon.WalkRouteDirection.ForwardWalkRoute)
			{
				if (walkRouteDirection2 == ApplicationCommon.WalkRouteDirection.ReverseWalkRoute)
				{
					manufactureItemPickingModelGroup.Sort(new ReverseBinManufacturePickingComparer());
				}
			}
			else
			{
				manufactureItemPickingModelGroup.Sort();
			}
			this.OrderItemGroups.Clear();
			this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
			this.UpdatePickingInstructions();
		}

		/// <summary>
		/// Switches to order grouping with one group per order, titled "Order # " and the order
		/// number. Each pickable line becomes its own row, with no merging, carrying route bin,
		/// tote, sort key and location name. Orders without pickable lines get no group.
		/// </summary>
		private void GroupByOrders()
		{
			this.itemGrouping = ApplicationCommon.PickingItemGrouping.Orders;
			this.OrderItemGroups.Clear();
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("Order # " + manufacturePickingModel.OrderNumber, manufacturePickingModel.OrderNumber);
				using (IEnumerator<ManufactureItemPickingModel> enumerator = manufacturePickingModel.GetAllItemsToPick().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{

						ManufactureItemPickingModel item = enumerator.Current;
						Location location;
						if (item.CanPick)
						{
							ManufactureItemPickingListViewModel manufactureItemPickingListViewModel = new ManufactureItemPickingListViewModel(item);
							manufactureItemPickingListViewModel.LocationID = item.LocationID;
							manufactureItemPickingListViewModel.Bin = this.walkRouteGenerator.GetLocationForItem(item.InventoryItem.Name, item.LocationID);
							manufactureItemPickingListViewModel.Tote = manufacturePickingModel.ToteNumber;
							manufactureItemPickingListViewModel.SortKey = this.walkRouteGenerator.GetSortKeyForBin(item.LocationID, manufactureItemPickingListViewModel.Bin);
							if (ApplicationCommon.WorkingLocationGroup != null)
							{
								location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault((Location x) => x.InternalID == item.LocationID);
								if (location != null)
								{
									manufactureItemPickingListViewModel.LocationName = location.LocationName;
								}
							}
							manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel);
						}
					}
				}
				if (manufactureItemPickingModelGroup.Count > 0)
				{
					ApplicationCommon.WalkRouteDirection walkRouteDirection = this.walkRouteDirection;
					ApplicationCommon.WalkRouteDirection walkRouteDirection2 = walkRouteDirection;
					if (walkRouteDirection2 != ApplicationCommon.WalkRouteDirection.ForwardWalkRoute)
					{
						if (walkRouteDirection2 == ApplicationCommon.WalkRouteDirection.ReverseWalkRoute)
						{
							manufactureItemPickingModelGroup.Sort(new ReverseManufactureItemGroupByComparer());
						}
					}
					else
					{
						manufactureItemPickingModelGroup.Sort(new ManufactureItemGroupByComparer());
					}
					this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
				}
			}
			this.UpdatePickingInstructions();
		}

		/// <summary>
		/// Collects print data from every recorded pick operation and opens the label page with it.
		/// There is one transaction entry per order and one item entry per operation. Lot entries
		/// are merged per lot number and item, and serial entries per serial number. Cached bin
		/// data supplies dates and custom fields where available.
		/// </summary>
		private async void Print()
		{
			Bin bin = null;
			NavigationParameters parameters = new NavigationParameters();
				List<TransactionPrintData> allOrderPrintData = new List<TransactionPrintData>();
				List<InventoryItemPrintData> allInventoryItemPrintData = new List<InventoryItemPrintData>();
				List<InventoryNumberPrintData> allInventoryNumberPrintData = new List<InventoryNumberPrintData>();
				List<BinPrintData> binPrintData = new List<BinPrintData>();
				foreach (ManufacturePickingModel orderModel in this.manufacturePickingModels)
				{
					// Orders are keyed by order number, so two picking models with the same number
					// share one transaction entry.
					TransactionPrintData transactionPrintData = allOrderPrintData.FirstOrDefault((TransactionPrintData x) => x.TransactionNumber.Equals(orderModel.OrderNumber));
					if (transactionPrintData == null)
					{
						transactionPrintData = new TransactionPrintData();
						transactionPrintData.TransactionNumber = orderModel.OrderNumber;
						transactionPrintData.ToteNumber = orderModel.ToteNumber;
						transactionPrintData.Company = orderModel.Company;
						transactionPrintData.CustomFields = orderModel.OrderCustomFields;
						// Only work orders get a transaction type. Other order types leave it
						// unset.
						if (orderModel.OrderType == ManufactureOrder.ManufacturingOrderType.WorkOrder)
						{
							transactionPrintData.TransactionType = "Work Order";
						}
						allOrderPrintData.Add(transactionPrintData);
					}
					foreach (ManufactureItemPickingModel itemModel in orderModel.GetAllItemsToPick())
						{
							Location itemLocation = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == itemModel.LocationID);
							foreach (ManufacturePickOperationModel operationModel in itemModel.PickingOperations)
						{
									InventoryItemPrintData inventoryItemPrintData = new InventoryItemPrintData();
									inventoryItemPrintData.OrderNumber = itemModel.PickableOrderNumber;
									inventoryItemPrintData.Name = itemModel.InventoryItem.Name;
									inventoryItemPrintData.Description = itemModel.InventoryItem.Description;
									inventoryItemPrintData.UPC = itemModel.InventoryItem.UPC;
									inventoryItemPrintData.UnitOfMeasure = operationModel.PickedUnitOfMeasure;
									inventoryItemPrintData.InventoryStatus = operationModel.StatusName;
									inventoryItemPrintData.Quantity = operationModel.Quantity;
									inventoryItemPrintData.CustomFields = itemModel.InventoryItem.CustomFields;
									allInventoryItemPrintData.Add(inventoryItemPrintData);
									if (itemModel.InventoryItem.IsBinnedItem)
									{
										// Takes the cached bin with the operation's name, for every
										// operation, since the lot and serial lookups below read it.
										// A name missing from the location's bins gives a null bin
										// here.
										bin = itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault((Bin x) => x.BinName.Equals(operationModel.Bin));
										if (!binPrintData.Any((BinPrintData x) => x.Name.Equals(operationModel.Bin)))
										{
											binPrintData.Add(new BinPrintData
											{
												Name = operationModel.Bin,
												ItemName = itemModel.InventoryItem.Name,
												CustomFields = bin.CustomFields
											});
										}
									}
									else
									{
										bin = itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems);
									}
									if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
									{
										InventoryNumberPrintData inventoryNumberPrintData = null;
										if (itemModel.InventoryItem.IsLotItem)
										{
											// Lot entries are keyed by lot number and item name.
											// Example: operations of 2 and 3 units from lot L1 of
											// one item produce one entry of 5.
											inventoryNumberPrintData = allInventoryNumberPrintData.FirstOrDefault((InventoryNumberPrintData x) => x.Number.Equals(operationModel.LotNumber) && x.ItemName.Equals(itemModel.InventoryItem.Name));
											InventoryNumber inventoryNumber = (from x in bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers
												where x.Name.Equals(operationModel.LotNumber)
												select x).FirstOrDefault<InventoryNumber>();
											if (inventoryNumberPrintData == null)
											{
												inventoryNumberPrintData = new InventoryNumberPrintData();
												inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
												inventoryNumberPrintData.Number = operationModel.LotNumber;
												inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
												inventoryNumberPrintData.InventoryStatus = operationModel.StatusName;
												inventoryNumberPrintData.Quantity = operationModel.Quantity;
												if (inventoryNumber != null)
												{
													inventoryNumberPrintData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
													inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
													inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
												}
												if (itemModel.InventoryItem.IsBinnedItem)
												{
													inventoryNumberPrintData.BinName = operationModel.Bin;
												}
												allInventoryNumberPrintData.Add(inventoryNumberPrintData);
											}
											else
											{
												inventoryNumberPrintData.Quantity += operationModel.Quantity;
											}
										}
										if (itemModel.InventoryItem.IsSerialItem)
										{
											// Serial entries are keyed by serial number alone. A
											// serial seen again is not added a second time and its
											// quantity is not increased.
											inventoryNumberPrintData = allInventoryNumberPrintData.FirstOrDefault((InventoryNumberPrintData x) => x.Number.Equals(operationModel.SerialNumber));
											InventoryNumber inventoryNumber = (from x in bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers
												where x.Name.Equals(operationModel.SerialNumber)
												select x).FirstOrDefault<InventoryNumber>();
											if (inventoryNumberPrintData == null)
											{
												inventoryNumberPrintData = new InventoryNumberPrintData();
												inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
												inventoryNumberPrintData.Number = operationModel.SerialNumber;
												inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
												inventoryNumberPrintData.InventoryStatus = operationModel.StatusName;
												inventoryNumberPrintData.Quantity = operationModel.Quantity;
												if (inventoryNumber != null)
												{
													inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
													inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
												}
												if (itemModel.InventoryItem.IsBinnedItem)
												{
													inventoryNumberPrintData.BinName = operationModel.Bin;
												}
												allInventoryNumberPrintData.Add(inventoryNumberPrintData);
											}
										}
									}
								}
						}
					}
				// Besides the collected data, the label page receives the configured label list
				// and default label, and the kinds of print data it may offer.
				parameters.Add("AvailableLabels", this.configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels);
				parameters.Add("DefaultLabel", this.configurationService.CompanyConfiguration.ManufactureConfiguration.DefaultLabel);
				parameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>{ApplicationCommon.PrintingDataSupport.Order,ApplicationCommon.PrintingDataSupport.InventoryItem,ApplicationCommon.PrintingDataSupport.InventoryNumber,ApplicationCommon.PrintingDataSupport.SubmitResult});
				parameters.Add("AvailableOrderPrintData", allOrderPrintData);
				parameters.Add("AvailableInventoryItemPrintData", allInventoryItemPrintData);
				parameters.Add("AvailableInventoryNumberPrintData", allInventoryNumberPrintData);
				await this.NavigateToNewPage("PrintLabelPage", parameters);
		}

		/// <summary>
		/// Hands the current suggestion to the walk route generator as skipped, then rebuilds the
		/// list so the next suggestion appears. When reasons are required it first opens the reason
		/// dialog, and the reason chosen there is stored by DialogClosed against suggestedItem and
		/// suggestedBin as they stand when that dialog closes.
		/// </summary>
		private void SkipPickingSuggestion()
		{
			// Slots: 0 item name, 1 bin name, 2 location internal id as text, 3 left null.
			string[] array = new string[4];
			if (this.configurationService.CompanyConfiguration.ManufactureConfiguration.MustProvideReasonForSkip)
			{
				DialogParameters dialogParameters = new DialogParameters();
				dialogParameters.Add("PreDefinedSkipReasons", this.configurationService.CompanyConfiguration.ManufactureConfiguration.SkipSuggestionReasons);
				dialogParameters.Add("AllowFreeFormSkipReason", this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowFreeFormSkipReason);
				base.ShowDialog("SkipSuggestionDialog", dialogParameters);
			}
			array[1] = this.suggestedBin;
			array[0] = this.suggestedItem;
			// The location id comes from the location whose name matches the suggestion, or from
			// the working location when the suggestion has no location name. If neither applies,
			// slot 2 stays null.
			if (!string.IsNullOrWhiteSpace(this.suggestedLocation))
			{
				Location location = this.itemLocations.FirstOrDefault((Location x) => x.LocationName.Equals(this.suggestedLocation));
				if (location != null)
				{
					array[2] = location.InternalID.ToString();
				}
			}
			else
			{
				if (ApplicationCommon.WorkingLocation != null)
				{
					array[2] = ApplicationCommon.WorkingLocation.InternalID.ToString();
				}
			}
			this.walkRouteGenerator.SkipWalkRouteLocation(array);
			if (this.ArrivalScanMode)
			{
				if (!string.IsNullOrWhiteSpace(this.currentBin))
				{
					this.PopulateBinItems(this.currentBin);
				}
				else
				{
					this.PopulateNonBinnedItems();
				}
			}
			else
			{
				ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
				ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
				if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
				{
					if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
					{
						this.GroupByOrders();
					}
				}
				else
				{
					this.GroupByBinWalkRoute();
				}
			}
		}

		/// <summary>
		/// Ends work at the current bin. Items shown in the first group are marked complete or not
		/// in the walk route generator, and the generator is then asked for the next bin. If it
		/// names one, the list is emptied and the user is told to go there. Otherwise the list
		/// falls back to pickable non-binned lines and shows either the next pick or "Picking
		/// Complete". Nothing happens when no group is displayed.
		/// </summary>
		private void DoneAtBin()
		{
			if (this.OrderItemGroups.Count == 0)
			{
				return;
			}
			bool flag = true;
			Dictionary<string, bool> itemsComplete = new Dictionary<string, bool>();
			this.suggestedBin = "";
			this.suggestedItem = "";
			// With over-picking allowed, a row flagged OverpickItem also keeps its item
			// incomplete. Example: rows for item A with remaining 0 and 2 mark A incomplete, and a
			// single row for B with remaining 0 and no overpick flag marks B complete.
			if (this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
			{
				foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in this.OrderItemGroups[0])
				{
					if (itemsComplete.ContainsKey(manufactureItemPickingListViewModel.ItemName))
					{
						if ((manufactureItemPickingListViewModel.Remaining > 0.0 || manufactureItemPickingListViewModel.OverpickItem) && itemsComplete[manufactureItemPickingListViewModel.ItemName])
						{
							itemsComplete[manufactureItemPickingListViewModel.ItemName] = false;
						}
					}
					else
					{
						if (manufactureItemPickingListViewModel.Remaining > 0.0)
						{
							itemsComplete.Add(manufactureItemPickingListViewModel.ItemName, false);
						}
						else
						{
							if (manufactureItemPickingListViewModel.OverpickItem)
							{
								itemsComplete.Add(manufactureItemPickingListViewModel.ItemName, false);
							}
							else
							{
								itemsComplete.Add(manufactureItemPickingListViewModel.ItemName, true);
							}
						}
					}
				}
			}
			else
			{
				foreach (ManufactureItemPickingListViewModel manufactureItemPickingListViewModel in this.OrderItemGroups[0])
				{
					if (itemsComplete.ContainsKey(manufactureItemPickingListViewModel.ItemName))
					{
						if (manufactureItemPickingListViewModel.Remaining > 0.0 && itemsComplete[manufactureItemPickingListViewModel.ItemName])
						{
							itemsComplete[manufactureItemPickingListViewModel.ItemName] = false;
						}
					}
					else
					{
						if (manufactureItemPickingListViewModel.Remaining > 0.0)
						{
							itemsComplete.Add(manufactureItemPickingListViewModel.ItemName, false);
						}
						else
						{
							itemsComplete.Add(manufactureItemPickingListViewModel.ItemName, true);
						}
					}
				}
			}
			foreach (KeyValuePair<string, bool> keyValuePair in itemsComplete)
			{
				this.walkRouteGenerator.SetItemPickingComplete(keyValuePair.Key, keyValuePair.Value);
			}
			// Item1 is the next bin name, blank when none is left. Item2 is its zone, which is
			// shown only when non-blank.
			ValueTuple<string, string> nextBin = this.walkRouteGenerator.GetCurrentBinToPick();
			string item = nextBin.Item1;
			string item2 = nextBin.Item2;
			if (!string.IsNullOrWhiteSpace(item))
			{
				this.OrderItemGroups.Clear();
				flag = false;
				this.EnableCurrentBin = true;
				this.SkipEnabled = false;
				if (string.IsNullOrWhiteSpace(item2))
				{
					this.NextItemToPick = "Go To Bin: " + item;
				}
				else
				{
					this.NextItemToPick = "Go To Bin: " + item + " in zone " + item2;
				}
				base.RaisePropertyChanged("SkipEnabled");
				base.RaisePropertyChanged("EnableCurrentBin");
				base.RaisePropertyChanged("NextItemToPick");
			}
			if (flag)
			{
				// Rows are merged by item name. The new row's constructor fills the first line's
				// values, and later lines add their picked and remaining quantities.
				ManufactureItemPickingModelGroup manufactureItemPickingModelGroup = new ManufactureItemPickingModelGroup("Non-Binned Items", "Non-Binned Items");
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					using (IEnumerator<ManufactureItemPickingModel> enumerator = manufacturePickingModel.GetAllItemsToPick().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ManufactureItemPickingModel item3 = enumerator.Current;
							if (!item3.InventoryItem.IsBinnedItem && item3.CanPick)
							{
								ManufactureItemPickingListViewModel manufactureItemPickingListViewModel = manufactureItemPickingModelGroup.FirstOrDefault((ManufactureItemPickingListViewModel x) => x.ItemName.Equals(item3.InventoryItem.Name));
								if (manufactureItemPickingListViewModel == null)
								{
									ManufactureItemPickingListViewModel manufactureItemPickingListViewModel4 = new ManufactureItemPickingListViewModel(item3);
									manufactureItemPickingModelGroup.Add(manufactureItemPickingListViewModel4);
								}
								else
								{
									manufactureItemPickingListViewModel.Picked += item3.Picked;
									manufactureItemPickingListViewModel.Remaining += item3.Remaining;
									if (item3.LineItemUnitOfMeasure == null)
									{
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString();
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString();
									}
									else
									{
										manufactureItemPickingListViewModel.PickedDisplayText = manufactureItemPickingListViewModel.Picked.ToString() + " " + item3.LineItemUnitOfMeasure.UnitName;
										manufactureItemPickingListViewModel.RemainingDisplayText = manufactureItemPickingListViewModel.Remaining.ToString() + " " + item3.LineItemUnitOfMeasure.UnitName;
									}
								}
							}
						}
					}
				}
				this.EnableCurrentBin = false;
				this.SkipEnabled = true;
				manufactureItemPickingModelGroup.Sort();
				this.OrderItemGroups.Clear();
				this.OrderItemGroups.Add(manufactureItemPickingModelGroup);
				base.RaisePropertyChanged("EnableCurrentBin");
				base.RaisePropertyChanged("SkipEnabled");
				if (manufactureItemPickingModelGroup.Count == 0)
				{
					this.suggestedBin = "";
					this.suggestedItem = "";
					this.NextItemToPick = "Picking Complete";
					base.RaisePropertyChanged("NextItemToPick");
				}
				else
				{
					this.UpdatePickingInstructions();
				}
			}
			// Only the backing field is cleared, so the walk route generator keeps whatever bin it
			// was last given.
			this.currentBin = "";
			base.RaisePropertyChanged("CurrentBin");
		}

		private async void EditContainer()
		{
			await this.NavigateToNewPage("ItemContainerPage", null);
		}

		/// <summary>
		/// Prepares the workflow-driven print for a successful submit. It runs only when the option
		/// stored under "WorkOrderWIP" for "Work Order Issue Submit" has label printing on, names a
		/// configured printing option, and that option's label has a template. It uses the first
		/// resulting record and the first picking model. It builds submit result and transaction
		/// data, and for "Item Data" options also item and inventory number data, then passes
		/// everything to CreateWorkflowDrivenPrintEventData.
		/// </summary>
		private void CreateWorkflowDrivenPrintingData(OrderSubmitResponseMessage responseMessage, WorkflowPrintingSettings workflowPrintingSettings)
		{
			OrderPrintOption orderWorkflowPrintingSetting = null;
			// Takes the first record list found in the response and its first record. An empty
			// response ends the method with nothing prepared.
			List<ResultingRecordData> resultingRecords = responseMessage.ResultingRecordData.Values.FirstOrDefault<List<ResultingRecordData>>();
			ResultingRecordData resultingRecord = resultingRecords?.FirstOrDefault<ResultingRecordData>();
			if (resultingRecord == null)
			{
				return;
			}
			ManufacturePickingModel pickingModel = this.manufacturePickingModels.FirstOrDefault<ManufacturePickingModel>();
			if (workflowPrintingSettings.OrderEventPrintOptions.ContainsKey("WorkOrderWIP"))
			{
				workflowPrintingSettings.OrderEventPrintOptions["WorkOrderWIP"].TryGetValue("Work Order Issue Submit", out orderWorkflowPrintingSetting);
			}
			if (orderWorkflowPrintingSetting != null && orderWorkflowPrintingSetting.LabelPrintEnabled)
			{
				List<InventoryItemPrintData> allInventoryItemPrintData = new List<InventoryItemPrintData>();
				List<InventoryNumberPrintData> allInventoryNumberPrintData = new List<InventoryNumberPrintData>();
				WorkflowPrintingOption printingOption = this.configurationService.CompanyConfiguration.ManufactureConfiguration.WorkflowPrintingOptions.FirstOrDefault((WorkflowPrintingOption x) => x.OptionName.Equals(orderWorkflowPrintingSetting.WorkflowOptionToPrint));
				if (printingOption != null)
				{
					LabelTemplate labelTemplate;
					if (this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(printingOption.Label, out labelTemplate))
					{
						List<SubmitResultPrintData> allSubmitResults = new List<SubmitResultPrintData>();
						SubmitResultPrintData submitResultPrintData = new SubmitResultPrintData
						{
							RecordInternalID = resultingRecord.InternalID.ToString(),
							ReferenceNumber = resultingRecord.ReferenceNumber,
							SubmitType = "Work Order Issue"
						};
						IEnumerable<CustomFieldData> customFields;
						if (responseMessage.CustomFields.TryGetValue(resultingRecord.InternalID, out customFields))
						{
							submitResultPrintData.CustomFields = customFields;
						}
						allSubmitResults.Add(submitResultPrintData);
						TransactionPrintData transactionPrintData = new TransactionPrintData();
						transactionPrintData.TransactionNumber = pickingModel.OrderNumber;
						transactionPrintData.ToteNumber = pickingModel.ToteNumber;
						transactionPrintData.CustomFields = pickingModel.OrderCustomFields;
						transactionPrintData.TransactionType = "Work Order";
						if (printingOption.DataToPrint.Equals("Item Data"))
						{
							foreach (ManufactureItemPickingModel itemModel in pickingModel.ItemPickingModels)
							{
								// Items flagged IgnoreForWorkflowDrivenPrinting contribute
								// nothing, not even their inventory numbers.
								if (!itemModel.InventoryItem.IgnoreForWorkflowDrivenPrinting)
								{
									foreach (ManufacturePickOperationModel operationModel in itemModel.PickingOperations)
									{
										InventoryItemPrintData inventoryItemPrintData = new InventoryItemPrintData();
										inventoryItemPrintData.OrderNumber = itemModel.PickableOrderNumber;
										inventoryItemPrintData.BinName = operationModel.Bin;
										inventoryItemPrintData.Name = itemModel.InventoryItem.Name;
										inventoryItemPrintData.Description = itemModel.InventoryItem.Description;
										inventoryItemPrintData.UPC = itemModel.InventoryItem.UPC;
										inventoryItemPrintData.UnitOfMeasure = operationModel.PickedUnitOfMeasure;
										inventoryItemPrintData.Quantity = operationModel.Quantity;
										inventoryItemPrintData.CustomFields = itemModel.InventoryItem.CustomFields;
										allInventoryItemPrintData.Add(inventoryItemPrintData);
										if (printingOption.PrintItemInventoryNumbers)
										{
											if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
											{
												InventoryNumber inventoryNumber = null;
												// Searches every location's bins for the item until
												// the lot or serial is found. Both breaks are
												// needed: the inner one leaves the bin loop and the
												// outer one leaves the location loop. When no number
												// is found, the entry is still added without dates
												// or custom fields.
												using (List<Location>.Enumerator enumerator = this.itemLocations.GetEnumerator())
												{
													while (enumerator.MoveNext())
													{
														Location itemLocation = enumerator.Current;
														using (IEnumerator<Bin> enumerator3 = itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).GetEnumerator())
														{
															while (enumerator3.MoveNext())
															{
																Bin itemBin = enumerator3.Current;
																if (itemModel.InventoryItem.IsLotItem)
																{
																	inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(operationModel.LotNumber));
																}
																else
																{
																	inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(operationModel.SerialNumber));
																}
																if (inventoryNumber != null)
																{
																	break;
																}
															}
															if (inventoryNumber != null)
															{
																break;
															}
														}
													}
												}
												InventoryNumberPrintData inventoryNumberPrintData = new InventoryNumberPrintData();
												inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
												inventoryNumberPrintData.BinName = operationModel.Bin;
												inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
												if (itemModel.InventoryItem.IsLotItem)
												{
													inventoryNumberPrintData.Number = operationModel.LotNumber;
												}
												else
												{
													inventoryNumberPrintData.Number = operationModel.SerialNumber;
												}
												inventoryNumberPrintData.Quantity = operationModel.Quantity;
												if (inventoryNumber != null)
												{
													inventoryNumberPrintData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
													inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
													inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
												}
												allInventoryNumberPrintData.Add(inventoryNumberPrintData);
											}
										}
									}
								}
							}
						}
						WorkflowDrivenPrintData workflowDrivenPrintData = new WorkflowDrivenPrintData();
						workflowDrivenPrintData.TransactionData = transactionPrintData;
						workflowDrivenPrintData.SubmitResultData = allSubmitResults;
						workflowDrivenPrintData.InventoryItemData = allInventoryItemPrintData;
						workflowDrivenPrintData.InventoryNumberData = allInventoryNumberPrintData;
						workflowDrivenPrintData.PrintOption = printingOption;
						workflowDrivenPrintData.Template = labelTemplate;
						// Records once for each item name whether it is lot or serial controlled,
						// based on the first picking line with that name.
						foreach (InventoryItemPrintData itemPrintData in allInventoryItemPrintData)
						{
							ManufactureItemPickingModel manufactureItemPickingModel = pickingModel.ItemPickingModels.FirstOrDefault((ManufactureItemPickingModel x) => x.InventoryItem.Name.Equals(itemPrintData.Name));
							if (manufactureItemPickingModel != null)
							{
								if (!workflowDrivenPrintData.IsInventoryNumberControlled.ContainsKey(manufactureItemPickingModel.InventoryItem.Name))
								{
									if (manufactureItemPickingModel.InventoryItem.IsLotItem || manufactureItemPickingModel.InventoryItem.IsSerialItem)
									{
										workflowDrivenPrintData.IsInventoryNumberControlled.Add(manufactureItemPickingModel.InventoryItem.Name, true);
									}
									else
									{
										workflowDrivenPrintData.IsInventoryNumberControlled.Add(manufactureItemPickingModel.InventoryItem.Name, false);
									}
								}
							}
						}
						this.CreateWorkflowDrivenPrintEventData(workflowDrivenPrintData);
					}
				}
			}
		}

		/// <summary>
		/// Checks the partial picking rule, settles any queued serial validations, then gathers
		/// every line with a positive picked quantity into one WorkOrderIssue. Its header comes
		/// from the first order that has such a line. The issue is sent only if at least one line
		/// was picked. Without a usable connection, a closed connection is noted so ServerReconnect
		/// can replay the submit.
		/// </summary>
		private async void SubmitIssue()
		{
			bool taskError = false;


			Location location = null;
			WorkOrderIssue workOrderIssue = null;
			if (!this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowPartialPicking)
			{
				// With partial picking off, any line with quantity left blocks the submit.
				// Example: a line with 4 ordered and 3 picked has 1 remaining, so the alert is
				// shown and nothing is sent.
				foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
				{
					if (manufacturePickingModel.GetAllItemsToPick().Any((ManufactureItemPickingModel x) => x.Remaining > 0.0))
					{
						await this.ShowAlertDialog("Cannot Submit", "Partial picking isn’t allowed. All items must be picked to completion to submit pick.", "OK");
						return;
					}
				}
			}
			if (ManufactureWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
			{
				// Item1 false means no validation responses were processed, so the submit stops
				// and offers the connection page. Item2 false means the user declined to continue
				// after operations were removed, so the list is rebuilt and the submit stops.
				var result = await this.CheckQueuedSerialNumberValidation(true);
				bool item = result.Item1;
				bool item2 = result.Item2;
				if (!item)
				{
					if (await this.ShowAlertDialog("Cannot Submit", "Unable to process serial numbers that needed validation, issue submit cannot be performed. Do you want to view the connection status page to verify the connection with the server?", "Yes", "No"))
					{
						await this.NavigateToNewPage("ConnectionStatusPage", null);
					}
					return;
				}
				if (!item2)
				{
					ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
					ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
					if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
					{
						if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
						{
							this.GroupByOrders();
						}
					}
					else
					{
						this.GroupByBinWalkRoute();
					}
					return;
				}
			}
			foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
			{
				foreach (ManufactureItemPickingModel itemPickingModel in manufacturePickingModel.GetAllItemsToPick())
				{
					if (!(itemPickingModel.Picked <= 0.0))
					{
						// The issue is created lazily on the first picked line, so later orders
						// add their items to the same issue under the first order's header.
						if (workOrderIssue == null)
						{
							workOrderIssue = new WorkOrderIssue();
							workOrderIssue.PickedItems = new List<ManufacturedInventoryItem>();
							workOrderIssue.InternalID = manufacturePickingModel.InternalID;
							workOrderIssue.OrderNumber = manufacturePickingModel.OrderNumber;
							workOrderIssue.OrderType = manufacturePickingModel.OrderType;
							workOrderIssue.AssignedTote = manufacturePickingModel.ToteNumber;
							workOrderIssue.SalesSystemExtraData = manufacturePickingModel.SalesSystemExtraData;
							workOrderIssue.StartOperation = this.selectedStartOperation;
							workOrderIssue.EndOperation = this.selectedEndOperation;

						}
						// Items are keyed by name within the issue. Skip reasons are attached only
						// when an item's entry is first created, so each reason is submitted once.
						ManufacturedInventoryItem manufacturedInventoryItem = workOrderIssue.PickedItems.FirstOrDefault((ManufacturedInventoryItem x) => x.ItemName.Equals(itemPickingModel.InventoryItem.Name));
						if (manufacturedInventoryItem == null)
						{
							manufacturedInventoryItem = new ManufacturedInventoryItem();
							manufacturedInventoryItem.InternalID = itemPickingModel.InventoryItem.InternalID;
							manufacturedInventoryItem.ItemName = itemPickingModel.InventoryItem.Name;
							manufacturedInventoryItem.ItemPickData = new List<InventoryItemPickData>();
							manufacturedInventoryItem.LineNumber = itemPickingModel.LineNumber;
							if (this.skipReasonList.Count > 0)
							{
								foreach ((string, string, string) item in this.skipReasonList.FindAll((ValueTuple<string, string, string> x) => x.Item1.Equals(manufacturedInventoryItem.ItemName)))
								{
									SkippedReason skippedReason = new SkippedReason
									{
										ItemInternalID = manufacturedInventoryItem.InternalID,
										OrderInternalID = workOrderIssue.InternalID,
										Reason = item.Item3
									};
									if (!string.IsNullOrWhiteSpace(item.Item2))
									{
										// The skip reason's bin name is turned into an internal id
										// with GetBinInternalID. An unknown name gives 0.
										skippedReason.BinInternalID = this.GetBinInternalID(item.Item2);
									}
									workOrderIssue.SkipReasonList.Add(skippedReason);
								}
							}
						}
						foreach (ManufacturePickOperationModel pickOperation in itemPickingModel.PickingOperations)
						{
							// With a location group, the location is found by the operation's
							// location name. With a single working location, it is found by the
							// line's location id, and this lookup wins when both are set.
							if (ApplicationCommon.WorkingLocationGroup != null)
							{
								location = this.itemLocations.FirstOrDefault((Location x) => x.LocationName.Equals(pickOperation.LocationName));
							}
							if (ApplicationCommon.WorkingLocation != null)
							{
								location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == itemPickingModel.LocationID);
							}
							if (location != null)
							{
								InventoryItemPickData inventoryItemPickData = new InventoryItemPickData();
								inventoryItemPickData.PickedUnitOfMeasure = pickOperation.PickedUnitOfMeasure;
								inventoryItemPickData.PickedStatus = pickOperation.Status;
								Bin bin;
								// Binned picks resolve the bin by name and, when the operation has
								// a status, by status too. Non-binned picks use the location's
								// non-binned bin chosen the same way.
								if (itemPickingModel.InventoryItem.IsBinnedItem)
								{
									if (pickOperation.Status != null)
									{
										bin = location.Bins.FirstOrDefault((Bin x) => x.BinName.Equals(pickOperation.Bin) && x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
									}
									else
									{
										bin = location.Bins.FirstOrDefault((Bin x) => x.BinName.Equals(pickOperation.Bin));
									}
									inventoryItemPickData.BinInternalID = bin.InternalID;
									inventoryItemPickData.BinName = bin.BinName;
								}
								else
								{
									if (pickOperation.Status != null)
									{
										bin = location.Bins.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
									}
									else
									{
										bin = location.Bins.FirstOrDefault((Bin x) => x.IsBinForNonBinnedItems);
									}
								}
								// For lot and serial picks, the inventory number's internal id
								// comes from the cached bin data. Plain picks send only the
								// quantity.
								if (!string.IsNullOrWhiteSpace(pickOperation.LotNumber))
								{
									InventoryNumber inventoryNumber = bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(pickOperation.LotNumber));
									inventoryItemPickData.PickedInventoryNumberInternalId = inventoryNumber.InternalID;
									inventoryItemPickData.PickedInventoryNumber = pickOperation.LotNumber;
									inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
								}
								else
								{
									if (!string.IsNullOrWhiteSpace(pickOperation.SerialNumber))
									{
										InventoryNumber inventoryNumber = bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(pickOperation.SerialNumber));
										inventoryItemPickData.PickedInventoryNumberInternalId = inventoryNumber.InternalID;
										inventoryItemPickData.PickedInventoryNumber = pickOperation.SerialNumber;
										inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
									}
									else
									{
										inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
									}
								}
								manufacturedInventoryItem.ItemPickData.Add(inventoryItemPickData);
							}
							else
							{
								this.loggingService.LogEvent(GetType().Name, "SubmitIssue(...) - Location object not found for picked item " + itemPickingModel.InventoryItem.Name + " for order " + workOrderIssue.OrderNumber + ", details for pick operations on item not able to be submitted.", BrisaRex.LoggingEnums.LogLevel.Error);
							}
						}
						// The reference check stops an item entry found earlier for another line
						// from being added a second time.
						if (!workOrderIssue.PickedItems.Contains(manufacturedInventoryItem))
						{
							workOrderIssue.PickedItems.Add(manufacturedInventoryItem);
						}
					}
				}
			}
			if (workOrderIssue != null)
			{
				if (this.CanSendNetworkRequest())
				{
					this.selectedItemToPick = null;
					base.ShowDialog("StatusDialog", null);
						if (this.loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent)
						{
							this.loggingService.LogDebugEvent(GetType().Name, "Pick issue data: " + JsonConvert.SerializeObject(workOrderIssue), ApplicationCommon.MinorDebugLogEvent);
						}
					// The status dialog stays open until the request finishes or fails, and is
					// closed on both paths.
					Task<OrderSubmitResponseMessage> task = this.dataCommunicationService.SubmitWorkOrderIssueSessionResultAsync(workOrderIssue);
					OrderSubmitResponseMessage responseMessage = null;
					try
					{
						responseMessage = await task;
					}
					catch (Exception ex)
					{
						string message = ex.Message;
						Exception exception = task.Exception;
						this.loggingService.LogEvent(GetType().Name + "." + "SubmitIssue", "Exception occured during task execution of sending submit work order issue session result request. caught exception: " + message + " task exception: " + ((exception != null) ? exception.Message : null), BrisaRex.LoggingEnums.LogLevel.Error);
						// After an exception, taskError suppresses the "no response" alert,
						// because the failure has already been logged.
						taskError = true;
						responseMessage = null;
					}
					this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
					if (responseMessage != null)
					{
						this.IssueSubmitResult(responseMessage);
					}
					else
					{
						if (!taskError)
						{
							await this.ShowAlertDialog("Submit Error", "No response received from server for the issue submit.", "OK");
						}
					}
				}
				else
				{
					if (this.dataCommunicationService.ConnectionClosed)
					{
						this.lastServerOperation = ServerOperation.SubmitIssue;
					}
					this.DisplayConnectionStatus();
				}
			}
		}

		/// <summary>
		/// Returns the id of the first bin, across all item locations, whose name matches. Example:
		/// "A1" existing in two locations gives the id from the first location in itemLocations,
		/// and an unknown name gives 0.
		/// </summary>
		private int GetBinInternalID(string binName)
		{
			int result = 0;
			foreach (Location location in this.itemLocations)
			{
				Bin bin = location.Bins.FirstOrDefault((Bin x) => x.BinName.Equals(binName));
				if (bin != null)
				{
					result = bin.InternalID;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Acts on the server's reply. An error reply shows an error dialog. Otherwise workflow
		/// print data is prepared when "Manufacture" workflow printing is enabled and the current
		/// user has a selected printer. A reply with per-order errors keeps only the failed orders
		/// on screen. A clean reply logs the session result, confirms, and either prints or returns
		/// to the root page.
		/// </summary>
		private async void IssueSubmitResult(OrderSubmitResponseMessage responseMessage)
		{
			if (responseMessage.Error)
			{
				await this.ShowErrorDialog("Submit Error", "Error occurred while submitting the issue.", responseMessage);
			}
			else
			{
				WorkflowPrintingSettings workflowPrintingSettings;
				// TryGetValue leaves workflowPrintingSettings null when no "Manufacture" entry
				// exists, which the later null checks rely on.
				if (this.configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Manufacture", out workflowPrintingSettings) && workflowPrintingSettings.WorkflowPrintingEnabled)
				{
					if (this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser))
					{
						this.CreateWorkflowDrivenPrintingData(responseMessage, workflowPrintingSettings);
					}
				}
				if (responseMessage.OrderSubmitErrors.Count > 0)
				{
					string errorText = "";
					foreach (KeyValuePair<string, List<RequestErrorData>> error in responseMessage.OrderSubmitErrors)
					{
						errorText = errorText + "Order: " + error.Key + Environment.NewLine;
						foreach (RequestErrorData errorData in error.Value)
						{
							errorText = errorText + "Error: " + errorData.ErrorMessage + Environment.NewLine;
						}
					}
					// Walks backwards so that removing an order does not shift the orders still to
					// be visited. Example: orders A, B, C with errors only for B removes C and
					// then A, leaving B to retry.
					for (int i = this.manufacturePickingModels.Count - 1; i > -1; i--)
					{
						ManufacturePickingModel pickingModel = this.manufacturePickingModels[i];
						if (!responseMessage.OrderSubmitErrors.ContainsKey(pickingModel.OrderNumber))
						{
							this.manufacturePickingModels.Remove(pickingModel);
						}
					}
					await this.ShowAlertDialog("Issue Submitted", "Issue was successfully submitted but a issue wasn't created for the following order." + Environment.NewLine + errorText, "OK");
					ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
					ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
					if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
					{
						if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
						{
							this.GroupByOrders();
						}
					}
					else
					{
						this.GroupByBinWalkRoute();
					}
					if (workflowPrintingSettings != null && workflowPrintingSettings.WorkflowPrintingEnabled && this.workflowDrivenPrintData.Count > 0)
					{
						// The print flow keeps the user on this page here, while the clean path
						// below sets it to go to the root page after printing. When
						// GetUserDataForWorkflowDrivenPrint returns false, the print runs at once.
						this.navigateToRootPage = false;
						this.processingWorkflowDrivenPrintData = true;
						if (!await this.GetUserDataForWorkflowDrivenPrint())
						{
							this.ExecuteWorkflowDrivenPrint();
						}
					}
				}
				else
				{
					// Duration is the time since SessionStartTime, which Initialize sets. It uses
					// the TimeSpan custom format for hours, minutes and seconds, so 1 h 5 min 9 s
					// gives "01:05:09" and whole days are not shown.
					ApplicationCommon.LogAppCenterEvent("ManufacturingSessionResults", new Dictionary<string, string>
					{
						{
							"Completed",
							"true"
						},

						{
							"Duration",
							DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss")
						},
						{
							"Operation",
							"Issue"
						}
					});
					await this.ShowAlertDialog("Issue Submitted", "Issue was successfully submitted.", "OK");
					if (workflowPrintingSettings != null && workflowPrintingSettings.WorkflowPrintingEnabled && this.workflowDrivenPrintData.Count > 0)
					{
						this.navigateToRootPage = true;
						this.processingWorkflowDrivenPrintData = true;
						if (!await this.GetUserDataForWorkflowDrivenPrint())
						{
							this.ExecuteWorkflowDrivenPrint();
						}
					}
					else
					{
						await this.NavigateToRoot(null);
					}
				}
			}
		}

		/// <summary>
		/// After the user confirms, it navigates back and logs the session as not completed, with
		/// the elapsed time.
		/// </summary>
		private async void CancelIssue()
		{
			if (await this.ShowAlertDialog("Discard Issue", "Do you want to discard your current issuing session and return to the work order page?", "Yes", "No"))
			{
				await this.NavigateToPreviousPage(null);
				ApplicationCommon.LogAppCenterEvent("ManufacturingSessionResults", new Dictionary<string, string>
				{
					{
						"Completed",
						"false"
					},

					{
						"Duration",
						DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss")
					},
					{
						"Operation",
						"Issue"
					}
				});
			}
		}

		/// <summary>
		/// Receives focus events from the page. A control gaining focus becomes the scan target,
		/// and any control losing focus resets the target to -1.
		/// </summary>
		private void ControlFocused((int sourceControlID, bool hasFocus) eventData)
		{
			if (eventData.hasFocus)
			{
				this.controlWithFocus = eventData.sourceControlID;
			}
			else
			{
				this.controlWithFocus = -1;
			}
		}

		/// <summary>
		/// Closes any open status dialog and replays a submit that was blocked by a closed
		/// connection. SubmitIssue is async void, so the reset to None happens as soon as the
		/// replay starts, not when it finishes.
		/// </summary>
		private void ServerReconnect()
		{
			this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
			if (this.lastServerOperation == ServerOperation.SubmitIssue)
			{
				this.SubmitIssue();
				this.lastServerOperation = ServerOperation.None;
			}
		}

		/// <summary>
		/// Serializes every picking model to the debug log, but only when debug or live logging is
		/// on at the major level or higher. The serialization runs on a thread-pool task so the
		/// caller does not wait for it.
		/// </summary>
		private void LogCurrentPickingModelInfo()
		{
			if (this.loggingService.DebugLogging || this.loggingService.LiveLogging)
			{
				if (this.loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
				{
					Task.Run(delegate()
					{
						string text = "Current picking model data";
						foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
						{
							text = text + Environment.NewLine + JsonConvert.SerializeObject(manufacturePickingModel);
						}
						this.loggingService.LogDebugEvent(GetType().Name, text, ApplicationCommon.MajorDebugLogEvent);
					});
				}
			}
		}

		/// <summary>
		/// After any dialog, a chosen skip reason is stored with the current suggested item and
		/// bin, and a finished camera scan is fed into BarcodeScanned as if it had come from the
		/// scanner.
		/// </summary>
		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);
			string suggestedBinChange;
			if (result.Parameters.TryGetValue<string>("SelectedReason", out suggestedBinChange))
			{
				this.skipReasonList.Add((this.suggestedItem, this.suggestedBin, suggestedBinChange));
			}
			if (result.Parameters.ContainsKey("ScanComplete"))
			{
				BarcodeScanData barcodeScanData = base.GetCameraScanResults(result);
				if (barcodeScanData != null)
				{
					this.BarcodeScanned(barcodeScanData);
				}
			}
		}

		/// <summary>
		/// Processes queued serial validations and returns (processed, continue), which starts as
		/// (false, true). Each answered serial is looked for in every serial line's operations.
		/// Invalid or failed answers remove the operation through RemoveIssueOperation. Valid
		/// answers add the number to the first bin named in the reply. Removed serials are listed
		/// to the user, and with promptForContinue the user's Yes or No becomes the second value.
		/// </summary>
		private async Task<ValueTuple<bool, bool>> CheckQueuedSerialNumberValidation(bool promptForContinue)
		{
			ValueTuple<bool, bool> result = new ValueTuple<bool, bool>(false, true);
			if (ManufactureWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
			{
				IEnumerable<ValueTuple<string, ValidateInventoryNumberResponseMessage>> responses = await this.ProcessQueuedSerialNumberValidationRequest(ManufactureWorkflowCommon.QueuedInventoryNumberValidations);
				if (responses != null && responses.Any<ValueTuple<string, ValidateInventoryNumberResponseMessage>>())
				{
					List<string> removedReasons = new List<string>();
					foreach (ValueTuple<string, ValidateInventoryNumberResponseMessage> item in responses)
					{
						string serialNumber;
						serialNumber=item.Item1;
						ValidateInventoryNumberResponseMessage response= item.Item2;
						foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
						{
							foreach (ManufactureItemPickingModel itemModel in manufacturePickingModel.ItemPickingModels)
							{
								// Runs from the end of the list because RemoveIssueOperation is
								// given the operation at this index and earlier indexes must stay
								// valid.
								for (int index = itemModel.PickingOperations.Count - 1; index >= 0; index--)
								{
									if (itemModel.InventoryItem.IsSerialItem && itemModel.PickingOperations[index].SerialNumber == serialNumber)
									{
										Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == itemModel.LocationID);
										if (response.Error || !response.IsValid)
										{
											removedReasons.Add(serialNumber);
											ManufactureWorkflowCommon.RemoveIssueOperation(serialNumber, location, itemModel, itemModel.PickingOperations[index], this.configurationService, this.loggingService);
										}
										else
										{
											if (response.IsValid)
											{
												Bin bin;
												// The status id is compared only when statuses are
												// enabled, and not when they are disabled.
												if (!this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
												{
													bin = location.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault((Bin x) => x.InternalID == response.Bins.First<InventoryNumberValidationBinData>().BinInternalId);
												}
												else
												{
													bin = location.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault((Bin x) => x.InternalID == response.Bins.First<InventoryNumberValidationBinData>().BinInternalId && x.InventoryStatus.InternalID == response.Bins.First<InventoryNumberValidationBinData>().StatusId);
												}
												if (bin != null)
												{
													// The cached bin gets the validated number with its
													// available and on-hand totals, so later lookups by
													// serial name in this bin find it.
													bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.Add(new InventoryNumber
													{
														InternalID = response.InventoryNumberInternalId,
														Name = response.InventoryNumber,
														QuantityAvailable = response.TotalQuantityAvailable,
														QuantityOnHand = response.TotalQuantityOnHand
													});
												}
											}
										}
									}
								}
							}
						}
					}
					if (removedReasons.Count > 0)
					{
						string displayMessage = "Validation of the following inventory numbers failed, picking operations in relation to these inventory numbers have been removed." + Environment.NewLine;
						foreach (string removeReason in removedReasons)
						{
							displayMessage = displayMessage + Environment.NewLine + removeReason;
						}
						if (!promptForContinue)
						{
							await this.ShowAlertDialog("Operations Removed", displayMessage, "OK");
						}
						else
						{
							bool hasConnection = await this.ShowAlertDialog("Operations Removed", displayMessage + Environment.NewLine + Environment.NewLine + "Do you wish to continue with the submit?", "Yes", "No");
							// Item2 becomes the user's Yes or No answer.
							result.Item2 = hasConnection;
						}
					}
					result.Item1 = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Receives the order, locations, alternate lookups and operations from the previous page.
		/// It builds the order's picking model and registers every line whose location is known:
		/// binned items go to the walk route generator, all items go to the validation service.
		/// With partial picking on, lines whose item has no inventory data in the working locations
		/// or zones are marked unpickable and logged. It then sorts the route forward and starts
		/// the session timer.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
		{
			bool flag = parameters.TryGetValue<IEnumerable<AlternateLookup>>("AlternateLookupsList", out this.allAlternateLookups);

			ManufactureOrder order;
			if (parameters.TryGetValue<ManufactureOrder>("ManufacturingOrder", out order))
			{
				if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && this.defaultInventoryStatus == null)
				{
					this.defaultInventoryStatus = ApplicationCommon.InventoryStatuses.FirstOrDefault((InventoryStatus x) => x.IsDefault);
				}
				// The locations are loaded into the validation service before any item is added,
				// and every line lookup that follows depends on this list.
				parameters.TryGetValue<List<Location>>("ItemLocations", out this.itemLocations);

				foreach (Location location in this.itemLocations)
				{
					this.validationService.AddLocation(location);
				}
				this.manufacturePickingModels.Add(new ManufacturePickingModel(order));
				if (this.configurationService.CompanyConfiguration.ManufactureConfiguration.AllowPartialPicking)
				{
					// The location list is the working group's locations or the single working
					// location. With zones enabled, zone ids come from all of the user's available
					// location groups, or from the working location's zones.
					List<int> listOfLocationIds;
					List<int> listOfZoneIds = null;
					if (ApplicationCommon.WorkingLocationGroup != null)
					{
						listOfLocationIds = new List<int>(ApplicationCommon.WorkingLocationGroup.GetLocationInternalIDs());
						if (this.configurationService.CompanyConfiguration.EnabledFeatures.Zones)
						{
							listOfZoneIds = new List<int>();
							foreach (LocationGroup locationGroup in this.configurationService.UserConfiguration.AvailableLocationGroups)
							{
								foreach (int internalID in locationGroup.GetZoneInternalIDs())
								{
									listOfZoneIds.Add(internalID);
								}
							}
						}
					}
					else
					{
						listOfLocationIds = new List<int>
						{
							ApplicationCommon.WorkingLocation.InternalID
						};
						if (this.configurationService.CompanyConfiguration.EnabledFeatures.Zones)
						{
							if (ApplicationCommon.WorkingLocation.Zones != null)
							{
								listOfZoneIds = new List<int>();
								foreach (Zone zone in ApplicationCommon.WorkingLocation.Zones)
								{
									listOfZoneIds.Add(zone.InternalID);
								}
							}
						}
					}
					foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
					{
						if (this.loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
						{
							this.loggingService.LogDebugEvent(GetType().Name, "Contents of ManufacturePickingModel after creation: " + JsonConvert.SerializeObject(manufacturePickingModel), ApplicationCommon.MajorDebugLogEvent);
						}
						foreach (ManufactureItemPickingModel itemModel in manufacturePickingModel.GetAllItemsToPick())
						{
							if (ApplicationCommon.ValidateItemInventoryData(this.itemLocations, listOfLocationIds, listOfZoneIds, itemModel.InventoryItem))
							{
								// Lines whose location is missing from itemLocations are left out
								// of both the route and the validation service.
								Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == itemModel.LocationID);
								if (location != null)
								{
									if (itemModel.InventoryItem.IsBinnedItem)
									{
										this.walkRouteGenerator.AddItem(itemModel.InventoryItem, location.InternalID, location.GetZonesForItem(itemModel.InventoryItem.InternalID), location.GetBinsForItem(itemModel.InventoryItem.InternalID), new List<PreAssignedInventoryNumber>());
									}
									this.validationService.AddInventoryItem(itemModel.InventoryItem);
								}
							}
							else
							{
								itemModel.CanPick = false;
								this.loggingService.LogEvent(GetType().Name, "Partial picking is enabled but no inventory data was returned for inventory item " + itemModel.InventoryItem.Name + ", item will not be available for picking", BrisaRex.LoggingEnums.LogLevel.Error);
							}
						}
					}
				}
				else
				{
					foreach (ManufacturePickingModel manufacturePickingModel in this.manufacturePickingModels)
					{
						if (this.loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
						{
							this.loggingService.LogDebugEvent(GetType().Name, "Contents of ManufacturePickingModel after creation: " + JsonConvert.SerializeObject(manufacturePickingModel), ApplicationCommon.MajorDebugLogEvent);
						}
						foreach (ManufactureItemPickingModel itemModel in manufacturePickingModel.GetAllItemsToPick())
						{
							Location location = this.itemLocations.FirstOrDefault((Location x) => x.InternalID == itemModel.LocationID);
							if (location != null)
							{
								if (itemModel.InventoryItem.IsBinnedItem)
								{
									this.walkRouteGenerator.AddItem(itemModel.InventoryItem, location.InternalID, location.GetZonesForItem(itemModel.InventoryItem.InternalID), location.GetBinsForItem(itemModel.InventoryItem.InternalID), new List<PreAssignedInventoryNumber>());
								}
								this.validationService.AddInventoryItem(itemModel.InventoryItem);
							}
						}
					}
				}
				// Every new session starts with a forward walk route, sorted before the first
				// grouping in OnNavigatedTo.
				this.walkRouteDirection = ApplicationCommon.WalkRouteDirection.ForwardWalkRoute;
				this.walkRouteGenerator.SortWalkRoute(this.walkRouteDirection);
				this.GroupByOrderCommand.RaiseCanExecuteChanged();
			}

			ManufacturingOperations manufOperation;
			if (parameters.TryGetValue<ManufacturingOperations>("StartOperation", out manufOperation))
			{
				this.selectedStartOperation = manufOperation;
			}
            if (parameters.TryGetValue<ManufacturingOperations>("EndOperation", out manufOperation))
            {
				this.selectedEndOperation = manufOperation;
            }

			// Skip stays off while the user is being sent to a bin. Otherwise it is enabled.
			if (this.EnableCurrentBin)
			{
				this.SkipEnabled = false;
			}
			else
			{
				this.SkipEnabled = true;
			}
			base.RaisePropertyChanged("SkipEnabled");
			ApplicationCommon.SessionStartTime = DateTime.Now;
		}

		/// <summary>
		/// Clears the selection and the search text through their backing fields, so neither setter
		/// runs: nothing regroups and no pick page opens. It then notifies the bindings so the
		/// controls show the cleared values.
		/// </summary>
		public override void OnNavigatedFrom(INavigationParameters parameters)
		{
			base.OnNavigatedFrom(parameters);
			this.selectedItemToPick = null;
			this.scannedItem = "";
			base.RaisePropertyChanged("SelectedItem");
			base.RaisePropertyChanged("ScannedItem");
		}

		/// <summary>
		/// Each time the page appears, it clears the search flag and subscribes to scanner, focus
		/// and reconnect events, but only on forward or back navigation. The subscription tokens go
		/// into a shared queue. It then refreshes the Submit guard, settles queued serial
		/// validations without a continue prompt, rebuilds the list under the current grouping and
		/// runs a pending workflow print when asked to.
		/// </summary>
		public override async void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			this.itemListFiltered = false;
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!this.CameraScannerEnabled)
                {
					// Hardware scan events are subscribed only when the camera scanner is off.
					// Camera results arrive instead through DialogClosed.
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(new Action<BarcodeScanData>(this.BarcodeScanned), ThreadOption.PublisherThread, false, null));
				}
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(new Action<(int sourceControlID, bool hasFocus)>(this.ControlFocused), ThreadOption.PublisherThread, false, null));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(new Action(this.ServerReconnect)));
			}
			this.SubmitCommand.RaiseCanExecuteChanged();
			await this.CheckQueuedSerialNumberValidation(false);
			this.LogCurrentPickingModelInfo();
			ApplicationCommon.PickingItemGrouping pickingItemGrouping = this.itemGrouping;
			ApplicationCommon.PickingItemGrouping pickingItemGrouping2 = pickingItemGrouping;
			if (pickingItemGrouping2 != ApplicationCommon.PickingItemGrouping.Items)
			{
				if (pickingItemGrouping2 == ApplicationCommon.PickingItemGrouping.Orders)
				{
					this.GroupByOrders();
				}
			}
			else
			{
				this.GroupByBinWalkRoute();
			}
            if (parameters.ContainsKey("ExecutePrint"))
            {
				this.ExecuteWorkflowDrivenPrint();
			}
		}

		/// <summary>
		/// Operations that can be deferred until the server connection returns. Only SubmitIssue
		/// exists.
		/// </summary>
		private enum ServerOperation
		{
			None,
			SubmitIssue
		}
	}
}
