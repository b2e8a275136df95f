/*
 * Adds stock of one inventory item to a license plate that is being built. Each entry is checked
 * against the item's bin, lot and serial availability for the chosen location, held in memory.
 * Initialize receives the item model, the location and optional lookup data. Values then arrive
 * through bindings, barcode scans and control-completion events, and SetControlFocus moves the
 * user to the next empty field, running AddItem once no field is empty. AddItem validates the
 * entry, subtracts it from the shared Bin and InventoryNumber objects, and folds it into the
 * item's operation list, which EditOperation and RemoveOperation undo. Done returns the changed
 * licensePlateItem to the previous page, and Print turns its operations into label data.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
	/// <summary>
	/// Prism calls IInitialize.Initialize with the navigation parameters before OnNavigatedTo.
	/// OnNavigatedTo reads licensePlateItem without a null check, so the page must be opened with a
	/// LicensePlateItem parameter.
	/// </summary>
	public class LicensePlateBuildItemPageViewModel : ViewModelBase, IInitialize
	{
		/// <summary>
		/// Read from the BinMode navigation parameter at the end of Initialize. While it is true,
		/// CanExecuteChangeOperation disables the Add, Edit and Remove commands.
		/// </summary>
		private bool binMode;
		private readonly IMessageService messageService;
		/// <summary>
		/// ID of the page control that a barcode scan should fill, or -1 for none. ControlFocused,
		/// ControlEntryComplete and scans that carry a source control ID all set it, and
		/// BarcodeScanned reads it to decide which field gets the scanned value.
		/// </summary>
		private int controlWithFocus;
		/// <summary>
		/// Backing value for QuantityToAdd. Zero means nothing has been entered. Several methods
		/// write it directly so that the string setter's parsing is skipped.
		/// </summary>
		private double quantityToAdd;
		/// <summary>
		/// Location chosen for the plate. Its InternalID picks the matching entry in
		/// licensePlateItem.ItemInventoryData wherever bins or availability are looked up.
		/// </summary>
		private Location lpLocation;
		/// <summary>
		/// The item model shared with the previous page. AddItem changes its Quantity, its
		/// LicensePlateOperations and the availability numbers inside its ItemInventoryData, and
		/// Done passes the same object back.
		/// </summary>
		private LicensePlateItemModel licensePlateItem;
		/// <summary>
		/// Several methods write this field directly instead of going through SelectedStatus, so
		/// the setter's call to SetControlFocus does not fire in the middle of a reset or a
		/// restore.
		/// </summary>
		private InventoryStatus selectedStatus;
		/// <summary>
		/// Written directly by Initialize and EditOperation so that the setter's UpdateUIQuantities
		/// call is skipped. They raise the property change themselves afterwards.
		/// </summary>
		private UnitOfMeasure selectedUnitOfMeasure;

		/// <summary>
		/// Set from the item's base64 image in Initialize or from the fetched image in
		/// OnNavigatedTo. ToggleImageVisibilty does nothing while this is null.
		/// </summary>
		public ImageSource ItemImageSource { get; private set; }

		public int ItemImageWidth { get; private set; }

		public int ItemImageHeight { get; private set; }

		/// <summary>
		/// Set by Initialize. It is false when the item has only one unit or is a serial item.
		/// </summary>
		public bool CanSelectUnitOfMeasure { get; set; }

		public string ItemName { get; private set; }

		public string ItemDescription { get; private set; }

		public bool ImageVisible { get; private set; }

		/// <summary>
		/// Copied from the item. It decides whether a bin name must be entered and whether bins are
		/// matched by name or by the flag for non-binned items.
		/// </summary>
		public bool IsBinnedItem { get; private set; }

		/// <summary>
		/// Shown as a plain number until a unit is selected. After that, UpdateUIQuantities shows
		/// the converted total followed by the unit name.
		/// </summary>
		public string ItemQuantity { get; private set; }

		public string ItemQuantityAvailable { get; private set; }

		/// <summary>
		/// False only for serial items. A serial item always adds a quantity of 1, so
		/// SetControlFocus never asks for a quantity for it.
		/// </summary>
		public bool IsNonSerial { get; private set; }

		public bool CanEnterQuantity { get; private set; }

		/// <summary>
		/// String view of quantityToAdd used by the quantity entry. Zero is shown as an empty
		/// string, which lets SetControlFocus and AddItem treat zero as "not entered".
		/// </summary>
		public string QuantityToAdd
		{
			get
			{
				// Example: after an add resets quantityToAdd to 0, the entry shows blank rather
				// than "0", so the next SetControlFocus call asks for a quantity again.
				if (quantityToAdd == 0)
					return "";
				else
					return quantityToAdd.ToString();
			}
			set
			{
				// A blank or whitespace value is ignored, so clearing the entry keeps the previous
				// number. A value that doesn't parse makes TryParse write 0, so "abc" is shown as
				// blank. Parsing uses the current culture. The setter raises no change
				// notification.
				if (!string.IsNullOrWhiteSpace(value))
					double.TryParse(value, out quantityToAdd);
			}
		}

		public string Bin { get; set; }
		/// <summary>
		/// ShowDataCollectionControls is always the opposite of ShowOperationList.
		/// ToggleOperationListVisibility and EditOperation flip the two together.
		/// </summary>
		public bool ShowDataCollectionControls { get; private set; } = true;
		/// <summary>
		/// True when inventory status is enabled in the company configuration, but Initialize
		/// forces it to false for serial items, whose status AddItem works out from the bin that
		/// holds the serial.
		/// </summary>
		public bool ShowInventoryStatusControls { get; private set; }
		/// <summary>
		/// UpdateAvailableInventoryStatuses sets this to false when zero or one status fits the
		/// entered data, and to true when more than one fits. AddItem and ControlEntryComplete also
		/// change it when they reset or clear the list.
		/// </summary>
		public bool CanChangeInventoryStatus { get; private set; }
		/// <summary>
		/// Rebuilt by UpdateAvailableInventoryStatuses from the bins that match the entered bin and
		/// lot or serial, with no two entries sharing an InternalID.
		/// </summary>
		public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }

		/// <summary>
		/// Assigning a non-null status moves focus to the next empty field. Assigning null changes
		/// only the field.
		/// </summary>
		public InventoryStatus SelectedStatus
		{
			get { return selectedStatus; }
			set
			{
				selectedStatus = value;
				if (selectedStatus != null)
					SetControlFocus();
			}
		}

		public bool IsLotItem { get; private set; }

		public string LotNumber { get; set; }

		public string SerialNumber { get; set; }

		public bool IsSerialItem { get; private set; }

		public bool HasUnitOfMeasure { get; private set; }

		public List<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

		/// <summary>
		/// Assigning a non-null unit recalculates ItemQuantity in that unit.
		/// </summary>
		public UnitOfMeasure SelectedUnitOfMeasure
		{
			get { return selectedUnitOfMeasure; }
			set
			{
				selectedUnitOfMeasure = value;

				if (selectedUnitOfMeasure != null)
					UpdateUIQuantities();
			}
		}

		public bool ShowOperationList { get; private set; } = false;

		public DelegateCommand ShowOperationListCommand { get; private set; }

		/// <summary>
		/// On-screen copy of licensePlateItem.LicensePlateOperations. It is filled from the model
		/// in Initialize, and added to or removed from alongside the model by
		/// UpdateLicensePlateOperations, EditOperation and RemoveOperation.
		/// </summary>
		public ObservableCollection<LicensePlateOperationModel> ItemOperations { get; private set; }

		public LicensePlateOperationModel SelectedOperation { get; set; }

		public DelegateCommand HideShowImageCommand { get; private set; }

		/// <summary>
		/// The label for the next toggle action. It starts as "Hide Image" because Initialize shows
		/// the image whenever one is present.
		/// </summary>
		public string HideShowImageMenuText { get; private set; } = "Hide Image";

		public DelegateCommand PrintCommand { get; private set; }

		public DelegateCommand AddCommand { get; private set; }

		public DelegateCommand EditOperationCommand { get; private set; }

		public DelegateCommand RemoveOperationCommand { get; private set; }

		public DelegateCommand DoneCommand { get; private set; }

		/// <summary>
		/// The Add, Edit and Remove commands share one can-execute check tied to binMode. binMode
		/// is known only after Initialize, which raises CanExecuteChanged for these three commands.
		/// </summary>
		public LicensePlateBuildItemPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService,
			IPageDialogService pageDialogService, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService,
			ILoggingService loggingService, IMessageService messageService)
			: base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
		{
			this.messageService = messageService;
			// -1 means no control has focus, so a scan fills no field until a focus event or a
			// source control ID arrives.
			controlWithFocus = -1;

			AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();
			ItemOperations = new ObservableCollection<LicensePlateOperationModel>();
			ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
			HideShowImageCommand = new DelegateCommand(ToggleImageVisibilty);
			EditOperationCommand = new DelegateCommand(EditOperation, CanExecuteChangeOperation);
			RemoveOperationCommand = new DelegateCommand(RemoveOperation, CanExecuteChangeOperation);
			PrintCommand = new DelegateCommand(Print);
			AddCommand = new DelegateCommand(AddItem, CanExecuteChangeOperation);
			DoneCommand = new DelegateCommand(Done);
		}

		/// <summary>
		/// Returns false in bin mode, which disables every command built with this check.
		/// </summary>
		private bool CanExecuteChangeOperation()
		{
			return !binMode;
		}

		/// <summary>
		/// Switches between the list of operations and the entry controls. Only one of the two is
		/// shown at a time.
		/// </summary>
		private void ToggleOperationListVisibility()
		{
			if (ShowOperationList)
			{
				ShowOperationList = false;
				ShowDataCollectionControls = true;
			}
			else
			{
				ShowOperationList = true;
				ShowDataCollectionControls = false;
			}

			RaisePropertyChanged(nameof(ShowOperationList));
			RaisePropertyChanged(nameof(ShowDataCollectionControls));
		}

		/// <summary>
		/// Does nothing when there is no image. Otherwise it flips ImageVisible and sets the menu
		/// text to the opposite action.
		/// </summary>
		private void ToggleImageVisibilty()
		{
			if (ItemImageSource != null)
			{
				if (ImageVisible)
				{
					HideShowImageMenuText = "Show Image";
					ImageVisible = false;
				}
				else
				{
					HideShowImageMenuText = "Hide Image";
					ImageVisible = true;
				}

				RaisePropertyChanged(nameof(ImageVisible));
				RaisePropertyChanged(nameof(HideShowImageMenuText));
			}
		}

		/// <summary>
		/// Turns a saved operation back into editable input. The operation is removed from the list
		/// and from the model, the quantities are recalculated, and its bin, quantity, lot, serial,
		/// unit and status are copied into the entry fields so the user can change them and add
		/// them again.
		/// </summary>
		private void EditOperation()
		{
			var inventoryNumber = "";

			if (SelectedOperation != null)
			{
				// The lot or serial number tells the shared remove helper which inventory number
				// to look up. For items with neither, an empty string is passed.
				if (IsLotItem)
					inventoryNumber = SelectedOperation.LotNumber;
				else if (IsSerialItem)
					inventoryNumber = SelectedOperation.SerialNumber;

				ShowOperationList = false;
				ShowDataCollectionControls = true;
				// The removal happens before the fields are copied back, so UpdateUIQuantities
				// already shows the total without this operation. SelectedOperation is still held
				// locally, so its values can be read after it leaves the list.
				ItemOperations.Remove(SelectedOperation);
				LicensePlateWorkflowCommon.RemoveLicensePlateOperation(inventoryNumber, lpLocation, licensePlateItem, SelectedOperation, loggingService);
				UpdateUIQuantities();

				Bin = SelectedOperation.ItemBin;
				// Backing fields are written here so that the unit setter's recalculation and the
				// string parse of QuantityToAdd are skipped. The change notifications below then
				// refresh the bound controls in one pass.
				quantityToAdd = SelectedOperation.Quantity;
				LotNumber = SelectedOperation.LotNumber;
				SerialNumber = SelectedOperation.SerialNumber;
				selectedUnitOfMeasure = SelectedOperation.SelectedUnitOfMeasure;

				RaisePropertyChanged(nameof(ShowOperationList));
				RaisePropertyChanged(nameof(ShowDataCollectionControls));
				RaisePropertyChanged(nameof(QuantityToAdd));
				RaisePropertyChanged(nameof(ItemQuantity));
				RaisePropertyChanged(nameof(Bin));
				RaisePropertyChanged(nameof(LotNumber));
				RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
				RaisePropertyChanged(nameof(SerialNumber));

				// UpdateAvailableInventoryStatuses has to run before the lookup because it clears
				// and rebuilds the list. The saved status is then matched by InternalID. When no
				// status in the rebuilt list has that ID, selectedStatus ends up null.
				if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !licensePlateItem.Item.IsNonInventoryItem())
				{
					UpdateAvailableInventoryStatuses();
					selectedStatus = AvailableInventoryStatuses.FirstOrDefault(x => (x.InternalID == SelectedOperation.SelectedStatus.InternalID));
					RaisePropertyChanged(nameof(SelectedStatus));
				}

				// Logs a usage event tagged with the workflow and sub-workflow. RemoveOperation
				// logs the same tags under a different event name.
				ApplicationCommon.LogAppCenterEvent("OperationEdit", new Dictionary<string, string>()
				{
					{ "Workflow", "License Plate" },
					{ "SubWorkflow", "Build" }
				});
			}
		}

		/// <summary>
		/// Same removal steps as EditOperation, but the entry fields are left as they are.
		/// </summary>
		private void RemoveOperation()
		{
			var inventoryNumber = "";

			if (SelectedOperation != null)
			{
				if (IsLotItem)
					inventoryNumber = SelectedOperation.LotNumber;
				else if (IsSerialItem)
					inventoryNumber = SelectedOperation.SerialNumber;

				ItemOperations.Remove(SelectedOperation);
				LicensePlateWorkflowCommon.RemoveLicensePlateOperation(inventoryNumber, lpLocation, licensePlateItem, SelectedOperation, loggingService);
				UpdateUIQuantities();

				ApplicationCommon.LogAppCenterEvent("OperationDelete", new Dictionary<string, string>()
				{
					{ "Workflow", "License Plate" },
					{ "SubWorkflow", "Build" }
				});
			}
		}

		/// <summary>
		/// Rebuilds the ItemQuantity text after a unit change or after an add, edit or remove.
		/// </summary>
		private void UpdateUIQuantities()
		{
			var quantity = 0.0;

			// With no unit selected, the item's own Quantity is shown. That value includes any
			// quantity the model carried in, not only the operations listed here.
			if (SelectedUnitOfMeasure == null)
				ItemQuantity = licensePlateItem.Quantity.ToString();
			else
			{
				// Each operation is recorded in its own unit, so each quantity is converted into
				// the selected unit before it is summed. Both the running sum and each converted
				// term are rounded to six decimals before they are added.
				foreach (var operationModel in ItemOperations)
					quantity = Math.Round(quantity, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(operationModel.Quantity, selectedUnitOfMeasure, operationModel.SelectedUnitOfMeasure), 6);

				ItemQuantity = quantity.ToString() + " " + selectedUnitOfMeasure.UnitName;
			}

			RaisePropertyChanged(nameof(ItemQuantity));
		}

		/// <summary>
		/// Validates the current entry, subtracts it from the in-memory availability, and records
		/// it as a license plate operation. Any failed check shows a dialog, usually clears or
		/// refocuses the offending field, and returns before any data is changed.
		/// </summary>
		private async void AddItem()
		{
			Bin bin = null;
			InventoryNumber inventoryNumber = null;
			string message;

			// A serial number always stands for exactly one unit, whatever the quantity field
			// holds.
			if (IsSerialItem)
				quantityToAdd = 1;

			// Builds a verbose log line describing the attempt. The wording depends on whether a
			// unit, a lot, a serial and a status are present. Binned items get the bin appended
			// below.
			if (SelectedUnitOfMeasure != null)
			{
				if (!string.IsNullOrWhiteSpace(LotNumber))
				{
					if (SelectedStatus != null)
						message = "Attempting to add " + quantityToAdd + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
					else
						message = "Attempting to add " + quantityToAdd + " of lot " + LotNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
				}
				else if (!string.IsNullOrWhiteSpace(SerialNumber))
				{
					if (SelectedStatus != null)
						message = "Attempting to add serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
					else
						message = "Attempting to add serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " from bin " + Bin;
				}
				else if (SelectedStatus != null)
					message = "Attempting to add " + quantityToAdd + " of item " + ItemName + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName;
				else
					message = "Attempting to add " + quantityToAdd + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName;
			}
			else
			{
				if (!string.IsNullOrWhiteSpace(LotNumber))
				{
					if (SelectedStatus != null)
						message = "Attempting to add " + quantityToAdd + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
					else
						message = ("Attempting to add " + quantityToAdd + " of lot " + LotNumber + " for item " + ItemName);
				}
				else if (!string.IsNullOrWhiteSpace(SerialNumber))
				{
					if (SelectedStatus != null)
						message = "Attempting to add serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
					else
						message = "Attempting to add serial number " + SerialNumber + " for item " + ItemName;
				}
				else if (SelectedStatus != null)
					message = "Attempting to add " + quantityToAdd + " of item " + ItemName + " with a status of " + SelectedStatus.Name;
				else
					message = "Attempting to add " + quantityToAdd + " of item " + ItemName;
			}

			if (IsBinnedItem)
				message += " from bin " + Bin;

			loggingService.LogEvent("LicensePlateBuildItemPageViewModel", message,
				(int)System.Diagnostics.TraceLevel.Verbose);

			// Every later lookup needs the inventory data for the plate's location. Without it,
			// the add is stopped here and a warning is logged.
			var location = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == lpLocation.InternalID));
			if (location == null)
			{
				await ShowAlertDialog("Invalid Add", "No location data received for item " + ItemName + ".", "OK");
				loggingService.LogEvent("LicensePlateBuildItemPageViewModel", nameof(AddItem) + "(...) - Item " + ItemName + " doesn't exist in provided location data.",
					(int)System.Diagnostics.TraceLevel.Warning);
				return;
			}

			// The status picker must have a value when it is shown. Serial items never reach this
			// check because their status controls are hidden.
			if (ShowInventoryStatusControls && !licensePlateItem.Item.IsNonInventoryItem() && SelectedStatus == null)
			{
				await ShowAlertDialog("Invalid Add", "An inventory status must be selected when adding this item.", "OK");
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.StatusPickerControl, true));
				return;
			}

			// Lot items need a lot number and a positive quantity before the availability check
			// against the bin and the lot.
			if (IsLotItem)
			{
				if (string.IsNullOrWhiteSpace(LotNumber))
				{
					await ShowAlertDialog("Missing Information", "A lot number must be provided when adding this item.", "OK");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl, true));
					return;
				}

				if (quantityToAdd <= 0)
				{
					await ShowAlertDialog("Missing Information", "A quantity must be provided when adding this item.", "OK");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl, true));
					return;
				}

				if (!ValidateQuantityAvailable(location.InternalID, ItemName, Bin, LotNumber, selectedUnitOfMeasure, SelectedStatus, quantityToAdd, out message))
				{
					await ShowAlertDialog("Invalid Add", message, "OK");
					return;
				}
			}
			else if (IsSerialItem)
			{
				// Serial items are checked in order: the serial must be present, it must not
				// already be on this plate, and it must be confirmed either through real-time
				// validation or through a request to the server.
				if (string.IsNullOrWhiteSpace(SerialNumber))
				{
					await ShowAlertDialog("Missing Information", "A serial number must be provided when ading this item.", "OK");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
					return;
				}

				// Tells the null-response branch below whether the request threw, which is only
				// logged, or returned nothing, which shows an alert.
				var taskError = false;

				// Checks every operation already on the plate, including those loaded when the
				// page opened. The comparison is ordinal and case-sensitive, so "SN1" and "sn1"
				// count as different serials.
				foreach (var operationModel in licensePlateItem.LicensePlateOperations)
				{
					if (operationModel.SerialNumber.Equals(SerialNumber))
					{
						await ShowAlertDialog("Invalid Add", "Serial number " + SerialNumber + " has already been added.", "OK");
						SerialNumber = "";
						RaisePropertyChanged(nameof(SerialNumber));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
						return;
					}
				}

				// The company configuration chooses between checking against local and queued data
				// here, or asking the server whether the serial is already on another license
				// plate.
				if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
				{
					// If any bin for this item already holds the serial with quantity available,
					// valid becomes false and the existence check below is skipped.
					var valid = true;
					foreach (var testbin in location.GetBinsForItem(licensePlateItem.Item.InternalID))
					{
						inventoryNumber = testbin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name == SerialNumber);
						if ((inventoryNumber != null) && (inventoryNumber.QuantityAvailable > 0))
						{
							valid = false;
							break;
						}
					}

					if (valid)
					{
						(bool valid, bool acceptNew, InventoryNumberValidationBinData binData, InventoryNumber inventoryNumberData) result;
						// A binned item uses the bin with the entered name. Any other item uses
						// the bin flagged for non-binned items. That bin's InternalID is sent to
						// the validation, or 0 when the item is not binned.
						bin = licensePlateItem.Item.IsBinnedItem ? location.GetBinsForItem(licensePlateItem.Item.InternalID)?.FirstOrDefault(x => x.BinName == Bin) :
							location.GetBinsForItem(licensePlateItem.Item.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
						// The queued validations shared through LicensePlateWorkflowCommon are
						// passed along with the item, bin and serial.
						result = await ValidateSerialNumberExists(licensePlateItem.Item.InternalID, licensePlateItem.Item.ItemType, licensePlateItem.Item.IsBinnedItem ? bin.InternalID : 0, SerialNumber, licensePlateItem.Item.IsBinnedItem,
							LicensePlateWorkflowCommon.QueuedInventoryNumberValidations);

						if (result.valid)
						{
							// When the check accepts a new serial, the bin is looked up again
							// using the status the validation reports, if statuses are enabled.
							// The returned inventory number is then added to that bin's list, so
							// the lookups further down can find it.
							if (result.acceptNew)
							{
								if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
								{
									bin = licensePlateItem.Item.IsBinnedItem ? location.GetBinsForItem(licensePlateItem.Item.InternalID)?.FirstOrDefault(x => x.BinName == Bin && x.InventoryStatus.InternalID == result.binData.StatusId) :
										location.GetBinsForItem(licensePlateItem.Item.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == result.binData.StatusId);
								}

								bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.Add(result.inventoryNumberData);
							}
							else
							{
								// The check rejected the serial for this use, so the entry is
								// cleared and focus goes back to the serial field. No data is
								// changed.
								SerialNumber = "";
								RaisePropertyChanged(nameof(SerialNumber));
								// Uses the raw control ID 7 where the other branches use
								// PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl.
								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
								return;
							}
						}
					}
				}
				else
				{
					// Opens the status dialog and posts a progress message before the request. The
					// close event below is published after both the success path and the exception
					// path.
					ShowDialog("StatusDialog", null);
					eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Validating serial number" });
					var task = dataCommunicationService.ValidateLicensePlateSerialNumber(SerialNumber);

					BrisaRex.ResponseMessageObjects.ValidateLicensePlateSerialNumberResponseMessage resp;

					// An exception is logged together with the task's own exception, and the
					// response becomes null, so every failure falls into the same branch of
					// clearing the serial and refocusing the field.
					try
					{
						resp = await task;
					}
					catch (Exception ex)
					{
						loggingService.LogEvent(nameof(LicensePlateBuildItemPageViewModel) + "." + nameof(AddItem), "Exception occured during task execution of sending validate license plate serial number request. " +
							"caught exception: " + ex.Message + " task exception: " + task.Exception?.Message,
							(int)System.Diagnostics.TraceLevel.Warning);

						taskError = true;
						resp = null;
					}

					eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

					// A response with Error set shows the error dialog. A response saying the
					// serial is not valid means it is already on another license plate. Either way
					// the serial is cleared and the field is refocused.
					if (resp != null)
					{
						if (!resp.Error)
						{
							if (!resp.ValidSerialNumber)
							{
								await ShowAlertDialog("Invalid Serial Number", "Serial number " + SerialNumber + " already exist on a license plate. " +
									"A serial number that doesn't already exist on a license plate must be provided.", "OK");
								SerialNumber = "";
								RaisePropertyChanged(nameof(SerialNumber));
								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
								return;
							}
						}
						else
						{
							await ShowErrorDialog("Request Error", "Error occurred when attempting to validate serial number doesn't already exist on a license plate.", resp);
							SerialNumber = "";
							RaisePropertyChanged(nameof(SerialNumber));
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
							return;
						}
					}
					else
					{
						if (!taskError)
							await ShowAlertDialog("Request Error", "No response received when attempting to validate serial number doesn't already exist on a license plate.", "OK");

						SerialNumber = "";
						RaisePropertyChanged(nameof(SerialNumber));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
						return;
					}

					// Serial items hide the status picker, so the status is taken from the first
					// bin for the item that holds the serial. Assigning it through the property
					// also runs SetControlFocus. If no bin holds the serial, the add is rejected.
					if (SelectedStatus == null && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !licensePlateItem.Item.IsNonInventoryItem())
					{
						foreach (var testBin in location.GetBinsForItem(licensePlateItem.Item.InternalID))
						{
							inventoryNumber = testBin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(SerialNumber)));
							if (inventoryNumber != null)
							{
								SelectedStatus = testBin.InventoryStatus;
								break;
							}
						}

						if (SelectedStatus == null)
						{
							if (IsBinnedItem)
								await ShowAlertDialog("Invalid Add", "Serial number " + SerialNumber + " does not exist in bin " + Bin + ".", "OK");
							else
								await ShowAlertDialog("Invalid Add", "Serial number " + SerialNumber + " does not exist.", "OK");

							SerialNumber = "";
							RaisePropertyChanged(nameof(SerialNumber));
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
							return;
						}
					}

					// In the server path, the serial must also exist in the matching bin with
					// enough item quantity there.
					if (!ValidateQuantityAvailable(location.InternalID, ItemName, Bin, SerialNumber, selectedUnitOfMeasure, SelectedStatus, quantityToAdd, out message))
					{
						await ShowAlertDialog("Invalid Add", message, "OK");
						return;
					}
				}
			}
			else
			{
				// Items that are neither lot nor serial items need only a positive quantity and
				// enough stock in the bin.
				if (quantityToAdd <= 0)
				{
					// The blank test tells "nothing entered" from "not positive". Typing "abc"
					// parses to 0, which is shown as blank, so the missing-quantity message
					// appears. Typing "-3" gives the text "-3", so the positive-quantity message
					// appears.
					if (string.IsNullOrWhiteSpace(QuantityToAdd))
						await ShowAlertDialog("Missing Information", "A quantity must be provided when adding this item.", "OK");
					else
						await ShowAlertDialog("Invalid Pick", "A positive numeric quantity must be provided when adding this item.", "OK");

					quantityToAdd = 0;
					RaisePropertyChanged(nameof(QuantityToAdd));
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl, true));
					return;
				}

				if (!ValidateQuantityAvailable(location.InternalID, ItemName, Bin, "", selectedUnitOfMeasure, SelectedStatus, quantityToAdd, out message))
				{
					await ShowAlertDialog("Invalid Add", message, "OK");
					return;
				}
			}

			// Finds the bin to subtract from, using the same rules as ValidateQuantityAvailable,
			// so the deduction hits the bin that was just checked. Bins with the same name are
			// told apart by inventory status when a status is chosen.
			if (IsBinnedItem)
			{
				if (SelectedStatus != null)
				{
					// With zones enabled, bins under the item's zones are searched first. If none
					// matches, the location's bins for the item are searched.
					if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
					{
						foreach (var testZone in location.GetZonesForItem(licensePlateItem.Item.InternalID))
						{
							foreach (var testBin in testZone.GetBinsForItem(licensePlateItem.Item.InternalID))
							{
								if (testBin.BinName.Equals(Bin) && testBin.InventoryStatus.InternalID == SelectedStatus.InternalID)
								{
									bin = testBin;
									break;
								}
							}

							if (bin != null)
								break;
						}
					}

					if (bin == null)
					{
						foreach (var testBin in location.GetBinsForItem(licensePlateItem.Item.InternalID))
						{
							if (testBin.BinName.Equals(Bin) && testBin.InventoryStatus.InternalID == SelectedStatus.InternalID)
							{
								bin = testBin;
								break;
							}
						}
					}
				}
				else
				{
					if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
					{
						foreach (var testZone in location.GetZonesForItem(licensePlateItem.Item.InternalID))
						{
							foreach (var testBin in testZone.GetBinsForItem(licensePlateItem.Item.InternalID))
							{
								if (testBin.BinName.Equals(Bin))
								{
									bin = testBin;
									break;
								}
							}

							if (bin != null)
								break;
						}
					}

					// With no status, the first bin with the entered name is used, taken from all
					// of the location's bins.
					if (bin == null)
						bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(Bin));
				}
			}
			else
			{
				// Non-binned items use the location's bin flagged for non-binned items, picked by
				// status when one is chosen.
				if (SelectedStatus != null)
					bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
				else
					bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
			}

			// A missing item entry in the bin's data is only logged here. In that case no
			// inventory number is found, so only the bin-level deduction below can apply.
			if (bin.BinData.ContainsKey(licensePlateItem.Item.InternalID))
			{
				if (IsLotItem)
					inventoryNumber = bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(LotNumber)));
				else if (IsSerialItem)
					inventoryNumber = bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(SerialNumber)));
				else
					inventoryNumber = null;
			}
			else
				loggingService.LogEvent("LicensePlateBuildItemPageViewModel", nameof(AddItem) + "(...) - Bin data dictionary doesn't contain key for item " + ItemName, (int)System.Diagnostics.TraceLevel.Warning);

			// Subtracts the added quantity from the in-memory availability, so later checks in
			// this session see what is left. Example: a bin holds 10 in the stock unit and 4 are
			// added, leaving 6. A later add of 7 then fails with "Remaining quantity of item is
			// 6."
			if (selectedUnitOfMeasure == null)
			{
				if (inventoryNumber != null)
					inventoryNumber.QuantityAvailable -= quantityToAdd;

				if (bin != null)
					bin.BinData[licensePlateItem.Item.InternalID].QuantityAvailable -= quantityToAdd;
			}
			else
			{
				// When the entry is in the stock unit, it is subtracted as entered. Other units
				// are converted into stock units first.
				if (selectedUnitOfMeasure.InternalID == licensePlateItem.Item.StockUnitOfMeasure.InternalID)
				{
					if (inventoryNumber != null)
						inventoryNumber.QuantityAvailable -= quantityToAdd;

					if (bin != null)
						bin.BinData[licensePlateItem.Item.InternalID].QuantityAvailable -= quantityToAdd;
				}
				else
				{
					// The stored value and the converted amount are each rounded to
					// PickingConfiguration.UnitOfMeasurePrecision before the subtraction.
					if (inventoryNumber != null)
						inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(quantityToAdd, licensePlateItem.Item.StockUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

					if (bin != null)
						bin.BinData[licensePlateItem.Item.InternalID].QuantityAvailable = Math.Round(bin.BinData[licensePlateItem.Item.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(quantityToAdd, licensePlateItem.Item.StockUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
				}
			}

			// Has to run before the entry fields are cleared, because it reads Bin, LotNumber,
			// SerialNumber, SelectedStatus and quantityToAdd.
			UpdateLicensePlateModel();
			Bin = "";
			LotNumber = "";
			quantityToAdd = 0;

			// Decides which status to keep for the next entry. Binned and serial items always
			// reset it. Non-binned lot items reset it only when more than one status was possible,
			// so a single auto-selected status stays. Other non-binned items keep it.
			if (IsBinnedItem)
			{
				selectedStatus = null;
				CanChangeInventoryStatus = true;
				AvailableInventoryStatuses.Clear();
			}
			else
			{
				if (IsLotItem)
				{
					if (AvailableInventoryStatuses.Count > 1)
					{
						selectedStatus = null;
						CanChangeInventoryStatus = true;
						AvailableInventoryStatuses.Clear();
					}
				}

				if (IsSerialItem)
				{
					selectedStatus = null;
					CanChangeInventoryStatus = true;
					AvailableInventoryStatuses.Clear();
				}
			}

			if (IsSerialItem)
				SerialNumber = "";

			// Sends focus to the first empty field. This usually means the bin, lot or serial, or
			// the quantity, so the user can start the next entry at once.
			SetControlFocus();

			RaisePropertyChanged(nameof(Bin));
			RaisePropertyChanged(nameof(LotNumber));
			RaisePropertyChanged(nameof(SerialNumber));
			RaisePropertyChanged(nameof(SelectedStatus));
			RaisePropertyChanged(nameof(CanChangeInventoryStatus));
			RaisePropertyChanged(nameof(QuantityToAdd));
			RaisePropertyChanged(nameof(ItemQuantity));
		}

		/// <summary>
		/// Adds the entered quantity to the item's total, converted into stock units and rounded to
		/// six decimals when a unit is selected. It then records the operation, refreshes the
		/// displayed total and shows a confirmation message.
		/// </summary>
		private void UpdateLicensePlateModel()
		{
			if (SelectedUnitOfMeasure == null)
				licensePlateItem.Quantity += quantityToAdd;
			else
				licensePlateItem.Quantity = Math.Round(licensePlateItem.Quantity, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(quantityToAdd, licensePlateItem.Item.StockUnitOfMeasure, selectedUnitOfMeasure), 6);

			UpdateLicensePlateOperations();
			UpdateUIQuantities();
			messageService.Show("Item Added");
		}

		/// <summary>
		/// Records the entry in the operation list. It adds to an existing operation with the same
		/// key when there is one, and otherwise creates a new operation.
		/// </summary>
		private void UpdateLicensePlateOperations()
		{
			Location location = null;
			Bin bin = null;
			InventoryNumber inventoryNumberData = null;
			LicensePlateOperationModel operationData = null;

			location = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == lpLocation.InternalID));

			// Finds the bin again from the location's bins only, by name for binned items and by
			// the non-binned flag otherwise, matching status when one is set. The bin's InternalID
			// goes onto a new operation.
			if (licensePlateItem.Item.IsBinnedItem)
			{
				if (SelectedStatus == null)
					bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(Bin));
				else
					bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(Bin) && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
			}
			else
			{
				if (SelectedStatus == null)
					bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
				else
					bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
			}

			// For lot and serial items, the matching inventory number gives its InternalID to a
			// new operation.
			if (bin != null)
			{
				if (licensePlateItem.Item.IsLotItem)
					inventoryNumberData = bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(LotNumber)));

				if (licensePlateItem.Item.IsSerialItem)
					inventoryNumberData = bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(SerialNumber)));
			}

			// The merge key is the unit (when one is selected), the location name, the bin (or no
			// bin), the lot number and the status. Example: adding 5 and then 3 of lot L1 in bin A
			// with the same unit and status leaves one operation of 8. Serial items never merge,
			// so each serial keeps its own operation.
			if (licensePlateItem.LicensePlateOperations.Count > 0)
			{
				if (SelectedUnitOfMeasure != null)
				{
					if (licensePlateItem.Item.IsLotItem)
					{
						if (licensePlateItem.Item.IsBinnedItem)
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.LotNumber.Equals(LotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.LotNumber.Equals(LotNumber));
						}
						else
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.LotNumber.Equals(LotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.LotNumber.Equals(LotNumber));
						}
					}
					else if (licensePlateItem.Item.IsSerialItem)
					{
						//Do nothing
					}
					else
					{
						if (licensePlateItem.Item.IsBinnedItem)
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin));
						}
						else
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.SelectedUnitOfMeasure.Equals(SelectedUnitOfMeasure) && x.LocationName.Equals(location.LocationName) && !x.HasItemBin);
						}
					}
				}
				else
				{
					if (licensePlateItem.Item.IsLotItem)
					{
						if (licensePlateItem.Item.IsBinnedItem)
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.LotNumber.Equals(LotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.LotNumber.Equals(LotNumber));
						}
						else
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.LotNumber.Equals(LotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.LotNumber.Equals(LotNumber));
						}
					}
					else if (licensePlateItem.Item.IsSerialItem)
					{
						//Do nothing
					}
					else
					{
						if (licensePlateItem.Item.IsBinnedItem)
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin) && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && x.ItemBin.Equals(Bin));
						}
						else
						{
							if (SelectedStatus != null)
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && !x.HasItemBin && x.SelectedStatus.InternalID == SelectedStatus.InternalID);
							else
								operationData = licensePlateItem.LicensePlateOperations.FirstOrDefault(x =>
									x.LocationName.Equals(location.LocationName) && !x.HasItemBin);
						}
					}
				}
			}

			// A merged operation gets the quantity as entered, which works because the key
			// includes the unit. A new operation goes into both the model list and ItemOperations
			// so the two stay in step.
			if (operationData != null)
				operationData.Quantity += quantityToAdd;
			else
			{
				operationData = new LicensePlateOperationModel();
				operationData.OrginalLicensePlateNumber = licensePlateItem.LicensePlateNumber;
				operationData.LocationName = location.LocationName;
				operationData.ItemBin = Bin;
				operationData.ItemBinInternalID = bin.InternalID;
				operationData.SelectedStatus = SelectedStatus;
				operationData.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
				operationData.LotNumber = LotNumber;
				operationData.SerialNumber = SerialNumber;

				if (inventoryNumberData != null)
					operationData.InventoryNumberInternalId = inventoryNumberData.InternalID;

				operationData.Quantity = quantityToAdd;
				licensePlateItem.LicensePlateOperations.Add(operationData);
				ItemOperations.Add(operationData);
			}
		}

		/// <summary>
		/// Returns false and fills error with the message to show when the requested quantity can't
		/// come from the matching bin. It finds the bin the same way AddItem does, works out what
		/// is available in the requested unit, and then applies the lot, serial or plain rule.
		/// </summary>
		private bool ValidateQuantityAvailable(int locationID, string itemName, string binName, string inventoryNumber, UnitOfMeasure unitOfMeasure, InventoryStatus inventoryStatus, double quantity, out string error)
		{
			double tempUnitOfMeasureQuantityAvailable;
			double tempBaseUnitOfMeasureQuantityAvailable;
			var valid = true;
			error = "";

			var location = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == locationID));
			var item = licensePlateItem.Item;
			Bin bin = null;

			// When the item is null, no check runs, so the method returns true with an empty
			// error.
			if (item != null)
			{
				// Same bin search as AddItem: zone bins first when zones are enabled, then the
				// location's bins, matched by name and, when given, by status. Non-binned items
				// use the bin flagged for non-binned items.
				if (item.IsBinnedItem)
				{
					if (inventoryStatus != null)
					{
						if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
						{
							foreach (var testZone in location.GetZonesForItem(item.InternalID))
							{
								foreach (var testBin in testZone.GetBinsForItem(item.InternalID))
								{
									if (testBin.BinName.Equals(binName) && testBin.InventoryStatus.InternalID == inventoryStatus.InternalID)
									{
										bin = testBin;
										break;
									}
								}

								if (bin != null)
									break;
							}
						}

						if (bin == null)
						{
							foreach (var testBin in location.GetBinsForItem(item.InternalID))
							{
								if (testBin.BinName.Equals(binName) && testBin.InventoryStatus.InternalID == inventoryStatus.InternalID)
								{
									bin = testBin;
									break;
								}
							}
						}
					}
					else
					{
						if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
						{
							foreach (var testZone in location.GetZonesForItem(item.InternalID))
							{
								foreach (var testBin in testZone.GetBinsForItem(item.InternalID))
								{
									if (testBin.BinName.Equals(binName))
									{
										bin = testBin;
										break;
									}
								}

								if (bin != null)
									break;
							}
						}

						if (bin == null)
							bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(binName));
					}
				}
				else
				{
					if (inventoryStatus != null)
						bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == inventoryStatus.InternalID);
					else
						bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
				}

				if (bin != null)
				{
					// Converts the bin's quantity into the requested unit when the unit differs
					// from the stock unit. When the bin has no entry for the item, the available
					// quantity is 0, so any positive request fails the bin-level comparison.
					if (bin.BinData.ContainsKey(item.InternalID))
					{
						if (unitOfMeasure == null)
							tempUnitOfMeasureQuantityAvailable = bin.BinData[item.InternalID].QuantityAvailable;
						else
						{
							if (unitOfMeasure.InternalID == item.StockUnitOfMeasure.InternalID)
								tempUnitOfMeasureQuantityAvailable = bin.BinData[item.InternalID].QuantityAvailable;
							else
								tempUnitOfMeasureQuantityAvailable = Math.Round(ApplicationCommon.CalculateUOMQty(bin.BinData[item.InternalID].QuantityAvailable, item.StockUnitOfMeasure, unitOfMeasure), 6);
						}
					}
					else
						tempUnitOfMeasureQuantityAvailable = 0;

					// A request of zero or less fails before any lot, serial or stock check.
					if (quantity > 0)
					{
						// Lot requests must pass three checks in turn: the bin total, whether the
						// lot exists in the bin, and the lot's own remaining quantity.
						if (item.IsLotItem)
						{
							if (!string.IsNullOrWhiteSpace(inventoryNumber))
							{
								// Example: the bin total is 10 and lot L1 has 4 left, both in the
								// stock unit. A request for 6 passes the bin check, finds L1, then
								// fails because 6 > 4, with "Remaining quantity of lot is 4."
								if (quantity <= tempUnitOfMeasureQuantityAvailable)
								{
									var inventoryNumberData = bin.BinData[item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(inventoryNumber)));

									if (inventoryNumberData != null)
									{
										if (item.StockUnitOfMeasure == null)
											tempBaseUnitOfMeasureQuantityAvailable = inventoryNumberData.QuantityAvailable;
										else
										{
											if (item.StockUnitOfMeasure.InternalID == unitOfMeasure.InternalID)
												tempBaseUnitOfMeasureQuantityAvailable = inventoryNumberData.QuantityAvailable;
											else
												tempBaseUnitOfMeasureQuantityAvailable = Math.Round(ApplicationCommon.CalculateUOMQty(inventoryNumberData.QuantityAvailable, item.StockUnitOfMeasure, unitOfMeasure), 6);
										}

										if (quantity > tempBaseUnitOfMeasureQuantityAvailable)
										{
											// The message names the bin only for binned items
											// whose bin lists inventory numbers. Otherwise it
											// names only the lot and, when given, the status.
											if (item.IsBinnedItem && bin.BinData[item.InternalID].InventoryNumbers.Count() > 0)
											{
												if (inventoryStatus != null)
													error = "Attempted to add more quantity of lot " + inventoryNumber + " than is available in bin " + binName + " for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + tempBaseUnitOfMeasureQuantityAvailable + ".";
												else
													error = "Attempted to add more quantity of lot " + inventoryNumber + " than is available in bin " + binName + ". Remaining quantity of lot is " + tempBaseUnitOfMeasureQuantityAvailable + ".";
											}
											else
											{
												if (inventoryStatus != null)
													error = "Attempted to add more quantity of lot " + inventoryNumber + " than is available for inventory status " + inventoryStatus.Name + ". Remaining quantity of lot is " + tempBaseUnitOfMeasureQuantityAvailable + ".";
												else
													error = "Attempted to add more quantity of lot " + inventoryNumber + " than is available. Remaining quantity of lot is " + tempBaseUnitOfMeasureQuantityAvailable + ".";
											}

											valid = false;
										}
									}
									else
									{
										// The lot isn't in the matched bin. The message names the
										// bin for binned items, and otherwise the selected
										// location.
										if (item.IsBinnedItem)
										{
											if (inventoryStatus != null)
												error = "Lot number " + inventoryNumber + " doesn't exist in bin " + binName + " with an inventory status of " + inventoryStatus.Name + ".";
											else
												error = "Lot number " + inventoryNumber + " doesn't exist in bin " + binName + ".";
										}
										else
										{
											if (inventoryStatus != null)
												error = "Lot number " + inventoryNumber + " doesn't exist in selected location with an inventory status of " + inventoryStatus.Name + ".";
											else
												error = "Lot number " + inventoryNumber + " doesn't exist in selected location.";
										}

										valid = false;
									}
								}
								else
								{
									if (item.IsBinnedItem)
									{
										if (inventoryStatus != null)
											error = "Attempted to add more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
										else
											error = "Attempted to add more quantity than is available in bin " + binName + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									}
									else
									{
										if (inventoryStatus != null)
											error = "Attempted to add more quantity than is available with a status of " + inventoryStatus.Name + " for lot number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
										else
											error = "Attempted to add more quantity than is available for lot number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									}

									valid = false;
								}
							}
							else
							{
								error = "A lot number must be provided when adding this item.";
								valid = false;
							}
						}
						else if (item.IsSerialItem)
						{
							// Serial requests must fit the bin total and name a serial that the
							// matched bin lists. The serial's own quantity is not compared.
							if (!string.IsNullOrWhiteSpace(inventoryNumber))
							{
								if (quantity <= tempUnitOfMeasureQuantityAvailable)
								{
									var inventoryNumberData = bin.BinData[item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(inventoryNumber)));

									if (inventoryNumberData == null)
									{
										error = inventoryNumber + " is not a valid serial number for item " + itemName + " .";
										valid = false;
									}
								}
								else
								{
									if (item.IsBinnedItem)
									{
										if (inventoryStatus != null)
											error = "Attempted to add more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
										else
											error = "Attempted to add more quantity than is available in bin " + binName + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									}
									else
									{
										if (inventoryStatus != null)
											error = "Attempted to add more quantity than is available with a status of " + inventoryStatus.Name + " for serial number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
										else
											error = "Attempted to add more quantity than is available for serial number " + inventoryNumber + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									}

									valid = false;
								}
							}
							else
							{
								error = "A serial number must be provided when adding this item.";
								valid = false;
							}
						}
						else
						{
							// Other items are checked only against the bin total in the requested
							// unit.
							if (quantity > tempUnitOfMeasureQuantityAvailable)
							{
								if (item.IsBinnedItem)
								{
									if (inventoryStatus != null)
										error = "Attempted to add more quantity than is available in bin " + binName + " with a status of " + inventoryStatus.Name + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									else
										error = "Attempted to add more quantity than is available in bin " + binName + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
								}
								else
								{
									if (inventoryStatus != null)
										error = "Attempted to add more quantity than is available with a status of " + inventoryStatus.Name + ". Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
									else
										error = "Attempted to add more quantity than is available. Remaining quantity of item is " + tempUnitOfMeasureQuantityAvailable + ".";
								}

								valid = false;
							}
						}
					}
					else
					{
						error = "A quantity must be provided when adding this item.";
						valid = false;
					}
				}
				else
				{
					// No bin matched the name or status. The message names the bin for binned
					// items, and otherwise the selected location.
					if (item.IsBinnedItem)
					{
						if (inventoryStatus != null)
							error = "Item " + itemName + " doesn't exist in bin " + binName + " with an inventory status of " + inventoryStatus.Name + ".";
						else
							error = "Item " + itemName + " doesn't exist in bin " + binName + ".";
					}
					else
					{
						if (inventoryStatus != null)
							error = "Item " + itemName + " doesn't exist with an inventory status of " + inventoryStatus.Name + " in the selected location.";
						else
							error = "Item " + itemName + " doesn't exist in the selected location.";
					}

					valid = false;
				}
			}

			return valid;
		}

		/// <summary>
		/// Sends licensePlateItem, including the quantities and operations added on this page, back
		/// to the previous page.
		/// </summary>
		private async void Done()
		{
			NavigationParameters parameters = new NavigationParameters();

			parameters.Add("LicensePlateItem", licensePlateItem);

			await NavigateToPreviousPage(parameters);
		}

		/// <summary>
		/// Builds label data for the plate: one license plate record, one item record for each
		/// operation, and inventory-number records for lot or serial items. It then opens the label
		/// printing page with the configured labels.
		/// </summary>
		private async void Print()
		{
			NavigationParameters parameters = new NavigationParameters();
			InventoryNumber inventoryNumber = null;
			MelnoVan.DataObjects.LicensePlatePrintData licensePlatePrintData;
			MelnoVan.DataObjects.InventoryItemPrintData inventoryItemPrintData;
			MelnoVan.DataObjects.InventoryNumberPrintData inventoryNumberData;
			List<MelnoVan.DataObjects.InventoryItemPrintData> availableInventoryItemPrintData = new List<MelnoVan.DataObjects.InventoryItemPrintData>();
			List<MelnoVan.DataObjects.InventoryNumberPrintData> availableInventoryNumberPrintData = new List<MelnoVan.DataObjects.InventoryNumberPrintData>();

			licensePlatePrintData = new MelnoVan.DataObjects.LicensePlatePrintData();
			licensePlatePrintData.LicensePlateNumber = licensePlateItem.LicensePlateNumber;

			// Every operation produces its own item label record with that operation's unit,
			// status and quantity.
			foreach (var operationModel in licensePlateItem.LicensePlateOperations)
			{
				inventoryNumber = null;

				inventoryItemPrintData = new MelnoVan.DataObjects.InventoryItemPrintData();
				inventoryItemPrintData.LicensePlate = licensePlateItem.LicensePlateNumber;
				inventoryItemPrintData.Name = licensePlateItem.Item.Name;
				inventoryItemPrintData.Description = licensePlateItem.Item.Description;
				inventoryItemPrintData.UPC = licensePlateItem.Item.UPC;
				inventoryItemPrintData.UnitOfMeasure = operationModel.SelectedUnitOfMeasure;
				inventoryItemPrintData.InventoryStatus = operationModel.InventoryStatusName;
				inventoryItemPrintData.Quantity = operationModel.Quantity;
				inventoryItemPrintData.CustomFields = licensePlateItem.Item.CustomFields;
				availableInventoryItemPrintData.Add(inventoryItemPrintData);

				// Each serial operation gets a label with a quantity of 1. Its receipt date and
				// custom fields come from the first bin in any location that holds the serial. If
				// none holds it, those fields are left unset.
				if (licensePlateItem.Item.IsSerialItem)
				{
					foreach (var testLocation in licensePlateItem.ItemInventoryData)
					{
						foreach (var testBin in testLocation.GetBinsForItem(licensePlateItem.Item.InternalID))
						{
							inventoryNumber = testBin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(operationModel.SerialNumber)));

							if (inventoryNumber != null)
								break;
						}

						if (inventoryNumber != null)
							break;
					}

					inventoryNumberData = new MelnoVan.DataObjects.InventoryNumberPrintData();
					inventoryNumberData.ItemName = licensePlateItem.Item.Name;
					inventoryNumberData.Number = operationModel.SerialNumber;
					inventoryNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
					inventoryNumberData.InventoryStatus = operationModel.InventoryStatusName;
					inventoryNumberData.Quantity = 1;

					if (inventoryNumber != null)
					{
						inventoryNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
						inventoryNumberData.CustomFields = inventoryNumber.CustomFields;
					}

					availableInventoryNumberPrintData.Add(inventoryNumberData);
				}
				else if (licensePlateItem.Item.IsLotItem)
				{
					// Lot labels are merged by lot number. Example: operations of L1 for 3 and for
					// 2 in different bins give one L1 label with a quantity of 5. Dates come from
					// the first bin holding the lot and are formatted with ToShortDateString.
					inventoryNumberData = availableInventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber));

					if (inventoryNumberData == null)
					{
						foreach (var testLocation in licensePlateItem.ItemInventoryData)
						{
							foreach (var bin in testLocation.GetBinsForItem(licensePlateItem.Item.InternalID))
							{
								inventoryNumber = bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.FirstOrDefault(x => (x.Name.Equals(operationModel.LotNumber)));

								if (inventoryNumber != null)
									break;
							}

							if (inventoryNumber != null)
								break;
						}

						inventoryNumberData = new MelnoVan.DataObjects.InventoryNumberPrintData();
						inventoryNumberData.ItemName = licensePlateItem.Item.Name;
						inventoryNumberData.UnitOfMeasure = operationModel.UnitOfMeasureName;
						inventoryNumberData.InventoryStatus = operationModel.InventoryStatusName;
						inventoryNumberData.Number = operationModel.LotNumber;
						inventoryNumberData.Quantity = operationModel.Quantity;

						if (inventoryNumber != null)
						{
							inventoryNumberData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
							inventoryNumberData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
							inventoryNumberData.CustomFields = inventoryNumber.CustomFields;
						}

						availableInventoryNumberPrintData.Add(inventoryNumberData);
					}
					else
						inventoryNumberData.Quantity += operationModel.Quantity;
				}
			}

			// The label page receives the available and default labels, the kinds of data it may
			// print, and the three lists built above.
			parameters.Add("AvailableLabels", configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels);
			parameters.Add("DefaultLabel", configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultLabel);
			parameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>() { ApplicationCommon.PrintingDataSupport.LicensePlate,
				ApplicationCommon.PrintingDataSupport.InventoryItem, ApplicationCommon.PrintingDataSupport.InventoryNumber });
			parameters.Add("AvailableLicensePlatePrintData", new List<MelnoVan.DataObjects.LicensePlatePrintData>() { licensePlatePrintData });
			parameters.Add("AvailableInventoryItemPrintData", availableInventoryItemPrintData);
			parameters.Add("AvailableInventoryNumberPrintData", availableInventoryNumberPrintData);

			await NavigateToNewPage("PrintLabelPage", parameters);
		}

		/// <summary>
		/// Handles a hardware or camera scan by putting the value into the field that has focus,
		/// then moving focus on. Once no required field is empty, AddItem runs, so scanning the
		/// last missing value completes the entry.
		/// </summary>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			// Scans are ignored while any dialog is open.
			if (DialogShown || pageDialogShown)
			{
				return;
			}

			var nextView = "";

			//If we should do an action when a qr code is scanned do that action
			if (TriggerButtonActionForBarcodeScan(barcodeScanData, out nextView))
			{
				// Only the "Complete" action is handled here. It finishes the page the same way
				// the Done command does.
				switch (nextView)
				{
					case "Complete":
						Done();
						break;
					default:
						break;
				}

				//Return from barcode scanning so no data is populated
				return;
			}

			// A scan can name its own target control, which overrides the focus last reported.
			if (barcodeScanData.UseSourceControlID)
				controlWithFocus = barcodeScanData.SourceControlID;

			// Bound properties and focus requests are changed on the main thread.
			Device.BeginInvokeOnMainThread(() =>
			{
				var lot = "";
				var serial = "";

				// Barcodes with several parts fill an empty lot or serial field, whichever control
				// has focus. Plain barcodes use the whole value as the candidate for whichever
				// field has focus.
				if (barcodeScanData.MultiPartData != null)
				{
					lot = barcodeScanData.MultiPartData.LotNumber;
					serial = barcodeScanData.MultiPartData.SerialNumber;

					if (IsLotItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
					{
						if (string.IsNullOrWhiteSpace(LotNumber))
						{
							LotNumber = barcodeScanData.MultiPartData.LotNumber;
							RaisePropertyChanged(nameof(LotNumber));
						}
					}
					else if (IsSerialItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber))
					{
						if (string.IsNullOrWhiteSpace(SerialNumber))
						{
							SerialNumber = barcodeScanData.MultiPartData.SerialNumber;
							RaisePropertyChanged(nameof(SerialNumber));
						}
					}
				}
				else
				{
					lot = barcodeScanData.BarcodeData;
					serial = barcodeScanData.BarcodeData;
				}

				// Example: a non-binned lot item with focus on the lot entry scans "ABC".
				// LotNumber becomes "ABC", focus is reset to -1 and the statuses are refreshed.
				// SetControlFocus then asks for a status or a quantity, so no add runs yet.
				switch (controlWithFocus)
				{
					case (int)PageCommon.LicensePlateBuildItemPageControls.LocationPickerControl:
						//Do nothing since we only set location from a new page on this workflow
						break;
					case (int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl:
						Bin = barcodeScanData.BarcodeData;
						RaisePropertyChanged(nameof(Bin));
						controlWithFocus = -1;
						UpdateAvailableInventoryStatuses();
						break;
					// The lot and serial fields are updated only when the value changes. A
					// repeated scan of the same lot neither clears the focus nor refreshes the
					// statuses.
					case (int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl:
						if (LotNumber != lot)
						{
							LotNumber = lot;
							RaisePropertyChanged(nameof(LotNumber));
							controlWithFocus = -1;
							UpdateAvailableInventoryStatuses();
						}
						break;
					case (int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl:
						if (SerialNumber != serial)
						{
							SerialNumber = serial;
							RaisePropertyChanged(nameof(SerialNumber));
							controlWithFocus = -1;
							UpdateAvailableInventoryStatuses();
						}
						break;
					// A value that doesn't parse sets the quantity to 0, so the field shows blank.
					// The focused control is kept.
					case (int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl:
						if (!double.TryParse(barcodeScanData.BarcodeData, out quantityToAdd))
							quantityToAdd = 0;

						RaisePropertyChanged(nameof(QuantityToAdd));
						break;
					default:
						break;
				}

				if (!SetControlFocus())
					AddItem();
			});
		}

		/// <summary>
		/// Tracks which control currently has focus. A blur event clears it to -1, so a later scan
		/// fills no field until another focus event arrives.
		/// </summary>
		private void ControlFocused((int control, bool focused) eventData)
		{
			if (eventData.focused)
				controlWithFocus = eventData.control;
			else
				controlWithFocus = -1;
		}

		/// <summary>
		/// Runs when the user finishes typing in a field. It checks the bin or lot against the
		/// location's data, clears an invalid value, and then either moves focus on or, if nothing
		/// is missing, adds the item.
		/// </summary>
		private async void ControlEntryComplete(int controlID)
		{
			controlWithFocus = controlID;

			switch (controlID)
			{
				case (int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl:
					if (!string.IsNullOrWhiteSpace(Bin))
					{
						var testLocation = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == lpLocation.InternalID));

						if (testLocation != null)
						{
							// Only the bin name is checked, against all of the location's bins.
							// The status is not part of this check.
							if (testLocation.Bins.Any(x => x.BinName.Equals(Bin)))
							{
								if (ShowInventoryStatusControls)
									UpdateAvailableInventoryStatuses();
							}
							else
							{
								await ShowAlertDialog("Invalid Bin", "Bin " + Bin + " isn't valid for this item!", "OK");
								Bin = "";
								RaisePropertyChanged(nameof(Bin));

								// After a bin or lot is rejected, the status list is emptied and
								// locked until valid data is entered.
								if (ShowInventoryStatusControls)
								{
									AvailableInventoryStatuses.Clear();
									CanChangeInventoryStatus = false;
									RaisePropertyChanged(nameof(CanChangeInventoryStatus));
								}
							}
						}
					}

					break;
				case (int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl:
					if (!string.IsNullOrWhiteSpace(LotNumber))
					{
						Location location = null;
						Bin bin = null;

						location = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == lpLocation.InternalID));

						if (location != null)
						{
							// For binned items the lot is looked up only after a bin name is
							// entered. Non-binned items use the bin flagged for non-binned items.
							if (IsBinnedItem)
							{
								if (!string.IsNullOrWhiteSpace(Bin))
									bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(Bin));
							}
							else
								bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);

							if (bin != null)
							{
								if (bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.Any(x => x.Name.Equals(LotNumber)))
								{
									if (ShowInventoryStatusControls)
										UpdateAvailableInventoryStatuses();
								}
								else
								{
									await ShowAlertDialog("Invalid Lot", "Lot " + LotNumber + " isn't valid for this item!", "OK");
									LotNumber = "";
									RaisePropertyChanged(nameof(LotNumber));

									if (ShowInventoryStatusControls)
									{
										AvailableInventoryStatuses.Clear();
										CanChangeInventoryStatus = false;
										RaisePropertyChanged(nameof(CanChangeInventoryStatus));
									}
								}
							}
						}
					}

					break;
				// Serial numbers are not checked here. AddItem checks them when it runs.
				case (int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl:
					break;
				default:
					break;
			}

			// When every field is filled, the entry is added straight away. Otherwise the statuses
			// are refreshed for whatever has been entered so far.
			if (!SetControlFocus())
				AddItem();
			else
				UpdateAvailableInventoryStatuses();
		}

		//Returns true if a control is set to focus by focus manager
		private bool SetControlFocus()
		{
			// Asks for the first missing value in this order: bin (binned items), then lot or
			// serial, then status (only when the picker is shown, no status is chosen and more
			// than one fits), then quantity (non-serial items). A return of false tells callers
			// that the entry is complete.
			var setFocus = false;

			if (IsBinnedItem && string.IsNullOrWhiteSpace(Bin))
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.BinEntryControl, true));
				setFocus = true;
			}

			if (!setFocus)
			{
				if (IsLotItem)
				{
					if (string.IsNullOrWhiteSpace(LotNumber))
					{
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.LotNumberEntryControl, true));
						setFocus = true;
					}
				}
				else if (IsSerialItem)
				{
					if (string.IsNullOrWhiteSpace(SerialNumber))
					{
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.SerialNumberEntryControl, true));
						setFocus = true;
					}
				}
			}

			if (!setFocus)
			{
				// A status list with exactly one entry is already auto-selected, and an empty list
				// has nothing to pick, so only a choice between several statuses asks for input.
				if (ShowInventoryStatusControls)
				{
					if (SelectedStatus == null && AvailableInventoryStatuses.Count > 1)
					{
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.StatusPickerControl, true));
						setFocus = true;
					}
				}
			}

			// quantity to be added is checked last for focus purpose because it should be entered after other fields
			if (!setFocus)
			{
				if (string.IsNullOrWhiteSpace(QuantityToAdd) && IsNonSerial)
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(((int)PageCommon.LicensePlateBuildItemPageControls.QuantityToAddEntryControl, true));
					setFocus = true;
				}
			}

			return setFocus;
		}

		/// <summary>
		/// Rebuilds the status choices from the bins that fit the entered bin and lot or serial.
		/// With exactly one status left, it selects it and locks the picker. It does nothing when
		/// inventory status is disabled or the item is not an inventory item.
		/// </summary>
		private void UpdateAvailableInventoryStatuses()
		{
			var readyToUpdate = false;
			var inventoryNumber = "";
			Location location = null;

			if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !licensePlateItem.Item.IsNonInventoryItem())
			{
				if (IsLotItem)
					inventoryNumber = LotNumber;
				else if (IsSerialItem)
					inventoryNumber = SerialNumber;

				// Waits until the data that narrows the bins is present: a bin name for binned
				// items, plus a lot or serial number for lot or serial items. Until then the
				// current list is left as it is.
				if (IsBinnedItem)
				{
					if (!string.IsNullOrWhiteSpace(Bin))
					{
						if (IsLotItem)
						{
							if (!string.IsNullOrWhiteSpace(LotNumber))
								readyToUpdate = true;
						}
						else if (IsSerialItem)
						{
							if (!string.IsNullOrWhiteSpace(SerialNumber))
								readyToUpdate = true;
						}
						else
							readyToUpdate = true;
					}
				}
				else
				{
					if (IsLotItem)
					{
						if (!string.IsNullOrWhiteSpace(LotNumber))
							readyToUpdate = true;
					}
					else if (IsSerialItem)
					{
						if (!string.IsNullOrWhiteSpace(SerialNumber))
							readyToUpdate = true;
					}
					else
						readyToUpdate = true;
				}

				if (readyToUpdate)
				{
					AvailableInventoryStatuses.Clear();
					location = licensePlateItem.ItemInventoryData.FirstOrDefault(x => (x.InternalID == lpLocation.InternalID));

					if (location != null)
					{
						// Bins under zones are scanned first, then the location's bins. Statuses
						// are de-duplicated by InternalID, so a bin listed in both places adds its
						// status only once.
						if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
						{
							foreach (var zone in location.GetZonesForItem(licensePlateItem.Item.InternalID))
							{
								foreach (var bin in zone.GetBinsForItem(licensePlateItem.Item.InternalID))
								{
									if (IsBinnedItem == false || bin.BinName.Equals(Bin))
									{
										if (!string.IsNullOrWhiteSpace(inventoryNumber))
										{
											if (bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) && !AvailableInventoryStatuses.Any(x => (x.InternalID == bin.InventoryStatus.InternalID)))
												AvailableInventoryStatuses.Add(bin.InventoryStatus);
										}
										else
										{
											if (!AvailableInventoryStatuses.Any(x => (x.InternalID == bin.InventoryStatus.InternalID)))
												AvailableInventoryStatuses.Add(bin.InventoryStatus);
										}
									}
								}
							}
						}

						foreach (var bin in location.GetBinsForItem(licensePlateItem.Item.InternalID))
						{
							// Non-binned items take every bin for the item, and binned items only
							// bins with the entered name. When a lot or serial is set, the bin
							// must also list that inventory number.
							if (IsBinnedItem == false || bin.BinName.Equals(Bin))
							{
								if (!string.IsNullOrWhiteSpace(inventoryNumber))
								{
									if (bin.BinData[licensePlateItem.Item.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) && !AvailableInventoryStatuses.Any(x => (x.InternalID == bin.InventoryStatus.InternalID)))
										AvailableInventoryStatuses.Add(bin.InventoryStatus);
								}
								else
								{
									if (!AvailableInventoryStatuses.Any(x => (x.InternalID == bin.InventoryStatus.InternalID)))
										AvailableInventoryStatuses.Add(bin.InventoryStatus);
								}
							}
						}

						// Example: bin "A1" exists under two statuses, Good and Hold, but lot L1
						// is only in the Good one. The list becomes [Good], which is selected
						// through the field so that SetControlFocus does not run, and the picker
						// is locked.
						if (AvailableInventoryStatuses.Count == 1)
						{
							selectedStatus = AvailableInventoryStatuses.First();
							CanChangeInventoryStatus = false;
							RaisePropertyChanged(nameof(SelectedStatus));
							RaisePropertyChanged(nameof(CanChangeInventoryStatus));
						}
						else if (AvailableInventoryStatuses.Count > 1)
						{
							CanChangeInventoryStatus = true;
							RaisePropertyChanged(nameof(CanChangeInventoryStatus));
						}
						else
						{
							CanChangeInventoryStatus = false;
							RaisePropertyChanged(nameof(CanChangeInventoryStatus));
						}
					}
				}
			}
		}

		/// <summary>
		/// When the camera scanner dialog closes with a scan result, the barcode goes through the
		/// same BarcodeScanned path as a hardware scan.
		/// </summary>
		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);

			if (result.Parameters.ContainsKey("ScanComplete"))
			{
				var barcode = GetCameraScanResults(result);

				if (barcode != null)
					BarcodeScanned(barcode);
			}
		}

		/// <summary>
		/// Loads the location, the optional alternate lookup, the item and any parsed barcode data
		/// from the navigation parameters. It sets the item's flags, units and starting values and
		/// raises change notifications for the bound properties. binMode is read whether or not an
		/// item was passed.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
		{
			// The location is read first because UpdateAvailableInventoryStatuses, called further
			// down, looks up the location by its InternalID.
			parameters.TryGetValue("SelectedLocation", out lpLocation);

			AlternateLookup alt;
			parameters.TryGetValue("AlternateLookup", out alt);

			if (parameters.TryGetValue("LicensePlateItem", out LicensePlateItemModel item))
			{
				licensePlateItem = item;

				ItemName = licensePlateItem.Item.Name;
				ItemDescription = licensePlateItem.Item.Description;
				ItemQuantity = licensePlateItem.Quantity.ToString();

				// The stream factory decodes the base64 string each time it is called, and the
				// image starts visible. When the item has no encoded image, OnNavigatedTo can
				// fetch one later.
				if (!string.IsNullOrWhiteSpace(licensePlateItem.Item.EncodedStoreDisplayImage))
				{
					ItemImageSource = ImageSource.FromStream(() =>
					{
						return new MemoryStream(Convert.FromBase64String(licensePlateItem.Item.EncodedStoreDisplayImage));
					});
					ImageVisible = true;
				}
				else
					ImageVisible = false;

				IsBinnedItem = licensePlateItem.Item.IsBinnedItem;
				IsLotItem = licensePlateItem.Item.IsLotItem;
				IsSerialItem = licensePlateItem.Item.IsSerialItem;

				if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
					ShowInventoryStatusControls = true;

				// Serial items hide the status picker and leave CanEnterQuantity false. Every
				// other item allows a quantity to be typed.
				if (IsSerialItem)
				{
					ShowInventoryStatusControls = false;
					IsNonSerial = false;
				}
				else
				{
					CanEnterQuantity = true;
					IsNonSerial = true;
				}


				// Non-binned items don't wait for a bin, so their statuses can load now. This runs
				// before ParsedBarcodeData fills LotNumber, so for a lot item it finds no lot and
				// leaves the list empty.
				if (ShowInventoryStatusControls && !IsBinnedItem)
					UpdateAvailableInventoryStatuses();

				// With no alternate lookup, non-serial items start in their stock unit and serial
				// items in their base unit. A lookup's unit is chosen instead when one is given.
				// The unit can be changed only for non-serial items that have more than one unit.
				if (licensePlateItem.Item.AvailableUnitOfMeasures.Count > 0)
				{
					HasUnitOfMeasure = true;
					AvailableUnitsOfMeasure = new List<UnitOfMeasure>(licensePlateItem.Item.AvailableUnitOfMeasures);

					if (alt == null)
					{
						if (IsNonSerial)
						{
							foreach (var testUOM in AvailableUnitsOfMeasure)
							{
								// Written to the backing field, so ItemQuantity keeps the plain
								// total set above until the unit changes or an add or remove runs.
								if (testUOM.InternalID == licensePlateItem.Item.StockUnitOfMeasure.InternalID)
									selectedUnitOfMeasure = testUOM;
							}

							if (licensePlateItem.Item.AvailableUnitOfMeasures.Count == 1)
								CanSelectUnitOfMeasure = false;
							else
								CanSelectUnitOfMeasure = true;
						}
						else
						{
							foreach (var testUOM in AvailableUnitsOfMeasure)
							{
								if (testUOM.IsBaseUnit)
									selectedUnitOfMeasure = testUOM;
							}

							CanSelectUnitOfMeasure = false;
						}
					}
					else
					{
						if (IsNonSerial)
						{
							if (licensePlateItem.Item.AvailableUnitOfMeasures.Count == 1)
								CanSelectUnitOfMeasure = false;
							else
								CanSelectUnitOfMeasure = true;
						}
						else
							CanSelectUnitOfMeasure = false;

						foreach (var testUOM in AvailableUnitsOfMeasure)
						{
							if (testUOM.InternalID == alt.UnitOfMeasure.InternalID)
							{
								selectedUnitOfMeasure = testUOM;
								break;
							}
						}
					}

				}
				else
					HasUnitOfMeasure = false;

				// Lot and serial values decoded from the barcode that opened this page fill the
				// entry fields in advance.
				if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData pbc))
				{
					LotNumber = pbc.LotNumber;
					SerialNumber = pbc.SerialNumber;
				}

				foreach (var operation in licensePlateItem.LicensePlateOperations)
					ItemOperations.Add(operation);

				// An alternate lookup also supplies the starting quantity.
				if (alt != null)
					quantityToAdd = alt.Quantity;

				RaisePropertyChanged(nameof(ItemName));
				RaisePropertyChanged(nameof(ItemDescription));
				RaisePropertyChanged(nameof(ItemQuantity));
				RaisePropertyChanged(nameof(ItemImageSource));
				RaisePropertyChanged(nameof(ImageVisible));
				RaisePropertyChanged(nameof(IsBinnedItem));
				RaisePropertyChanged(nameof(IsLotItem));
				RaisePropertyChanged(nameof(LotNumber));
				RaisePropertyChanged(nameof(IsSerialItem));
				RaisePropertyChanged(nameof(SerialNumber));
				RaisePropertyChanged(nameof(IsNonSerial));
				RaisePropertyChanged(nameof(ShowInventoryStatusControls));
				RaisePropertyChanged(nameof(HasUnitOfMeasure));
				RaisePropertyChanged(nameof(AvailableUnitsOfMeasure));
				RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
				RaisePropertyChanged(nameof(CanSelectUnitOfMeasure));
				RaisePropertyChanged(nameof(CanEnterQuantity));
				RaisePropertyChanged(nameof(QuantityToAdd));
			}

			// Read after the item setup. The three change-operation commands then re-run their
			// can-execute check so that bin mode takes effect.
			parameters.TryGetValue("BinMode", out binMode);
			EditOperationCommand.RaiseCanExecuteChanged();
			RemoveOperationCommand.RaiseCanExecuteChanged();
			AddCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Subscribes to scan, focus and entry-complete events when the page is entered by forward
		/// or back navigation. It loads the item image if one is still missing and then moves focus
		/// to the first empty field.
		/// </summary>
		public override async void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
				// The hardware scan event is subscribed only when the camera scanner is off.
				// Camera results arrive through DialogClosed instead. The tokens are queued in
				// ApplicationCommon.ViewModelEventSubscriptionTokens.
				if (!CameraScannerEnabled)
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));

				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
			}

			// The image is fetched only when the item has an image ID, no earlier load failed, and
			// no encoded image is present yet. The returned size is then used for the displayed
			// image.
			if (!licensePlateItem.Item.StoreDisplayImageLoadError && licensePlateItem.Item.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(licensePlateItem.Item.EncodedStoreDisplayImage))
			{
				await GetImageContent(licensePlateItem.Item, false, true);
				var displayImageData = ApplicationCommon.GetImageSourceFromInventoryItem(licensePlateItem.Item, loggingService);
				var imageSource = displayImageData.imageSource;
				var imageWidth = displayImageData.imageWidth;
				var imageHeight = displayImageData.imageHeight;

				if (imageSource != null)
				{
					ItemImageSource = imageSource;
					ItemImageWidth = imageWidth;
					ItemImageHeight = imageHeight;
					ImageVisible = true;
					RaisePropertyChanged(nameof(ItemImageSource));
					RaisePropertyChanged(nameof(ImageVisible));
					RaisePropertyChanged(nameof(ItemImageWidth));
					RaisePropertyChanged(nameof(ItemImageHeight));
				}
			}

			if (!parameters.ContainsKey("LabelTemplateToPrint")) // this condition is checked is because quantity entry control can't receive focus after coming from the print label page
				SetControlFocus();
		}
	}
}
