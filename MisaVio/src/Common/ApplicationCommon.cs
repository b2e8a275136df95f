using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MisaVio.DataObjects;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Events;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.Common
{
    /// <summary>
    /// This class is used to hold all of the common definitions and utilities for MisaVio
    /// </summary>
    public static class ApplicationCommon
    {
        #region Enumerations

        /// <summary>
        /// Enumeration representing the device type that the application is running on
        /// </summary>
        public enum DeviceType
        {
            Zebra,
            Honeywell,
            Samsung,
            iOS,
            Other
        }

        /// <summary>
        /// Enumeration representing the order picking operation type
        /// </summary>
        public enum OrderPickingOperation
        {
            SingleOrder,
            MultiOrder,
            Tote
        }

        /// <summary>
        /// Enumeration representing the printer connection type
        /// </summary>
        public enum PrinterConnectionType
        {
            Bluetooth,
            Network,
            USB
        }

        /// <summary>
        /// Enumeration representing the printing data support
        /// </summary>
        public enum PrintingDataSupport
        {
            Order,
            InventoryItem,
            InventoryNumber,
            Bin,
            Tote,
            SubmitResult,
            CustomPage,
            LicensePlate
        }

        /// <summary>
        /// Enumeration representing the picking item grouping
        /// </summary>
        public enum PickingItemGrouping
        {
            Items,
            Orders,
            Kits
        }

        /// <summary>
        /// Enumeration representing the receiving item grouping
        /// </summary>
        public enum ReceivingItemGrouping
        {
            Items,
            Orders
        }

        /// <summary>
        /// Enumeration representing the receiving operation
        /// </summary>
        public enum ReceivingOperation
        {
            ToBin,
            ToStaging,
            CheckIn,
            Invoice,
            Inventory
        }

        /// <summary>
        /// Enumeration representing the over commit type
        /// </summary>
        public enum OverCommitType
        {
            Picking,
            Receiving
        }

        /// <summary>
        /// Enumeration representing the walk route direction
        /// </summary>
        public enum WalkRouteDirection
        {
            ForwardWalkRoute,
            ReverseWalkRoute
        }

        #endregion

        #region Constants

        #region NavigationParameterKeys

        public const string BackNavigationParameter = "BackNav";
        public const string ForwardNavigationParameter = "ForwardNav";
        public const string AssignedJobsNavigationParameter = "AssignedJobs";
        public const string SelectedJobAndTasksNavigationParameter = "SelectedJobAndTasks";
        public const string PickingOperationNavigationParameter = "PickingOperation";
        public const string OrdersToPickNavigationParameter = "OrdersToPick";
        public const string TotesToOrdersNavigationParameter = "TotesToOrders";
        public const string PickingContainersNavigationParameter = "PickingContainers";
        public const string ItemsToPickNavigationParameter = "ItemsToPick";
        public const string KitsToPickNavigationParameter = "KitsToPick";
        public const string MaximumKitPickQuantitiesNavigationParameter = "MaximumKitPickQuantities";
        public const string BinToPutAwayToNavigationParameter = "BinToPutAwayTo";
        public const string PickingSessionInfoNavigationParameter = "PickingSessionInfo";
        public const string BinToPickFromNavigationParameter = "BinToPickFrom";
        public const string SelectedContainerNavigationParameter = "SelectedContainer";
        public const string ItemInventoryNumbersNavigationParameter = "ItemInventoryNumbers";
        public const string ParsedBarcodeDataNavigationParameter = "ParsedBarcodeData";
        public const string CanPickItemNavigationParameter = "CanPickItem";
        public const string ValidationServiceNavigationParameter = "ValidationService";
        public const string WalkRouteGeneratorNavigationParameter = "WalkRouteGenerator";
        public const string ItemLocationsNavigationParameter = "ItemLocations";
        public const string ManufacturingOrderNavigationParameter = "ManufacturingOrder";
        public const string ManufactureIssueNavigationParameter = "ManufactureIssue";
        public const string ManufactureCompletionNavigationParameter = "ManufactureCompletion";
        public const string StartOperationNavigationParameter = "StartOperation";
        public const string EndOperationNavigationParameter = "EndOperation";
        public const string OperationQuantityNavigationParameter = "OperationQuantity";
        public const string LicensePlatesToPickFromNavigationParameter = "LicensePlatesToPickFrom"; 
        public const string ReceivingOperationNavigationParameter = "ReceivingOperation";
        public const string DefaultIsPickableForLicensePlateNavigationParameter = "DefaultIsPickableForLP";
        public const string ReceivingLicensePlateDataNavigationParameter = "ReceivingLicensePlateData";
        public const string OrderReceiveToLicensePlateNavigationParameter = "OrderReceiveToLP";
        public const string AlternateLookupNavigationParameter = "AlternateLookup";
        public const string PreferredBinNavigationParameter = "PreferredBin";
        public const string LocationIDNavigationParameter = "LocationID";
        public const string BinInternalIDNavigationParameter = "BinInternalID";
        public const string SelectedItemsNavigationParameter = "SelectedItems";
        public const string SelectedItemNavigationParameter = "SelectedItem";
        public const string CanEditItemInventoryNavigationParameter = "CanEditItemInventory";
        public const string CanLookupNewItemNavigationParameter = "CanLookupNewItem";
        public const string SelectedLocationNavigationParameter = "SelectedLocation";
        public const string SelectedBinNavigationParameter = "SelectedBin";
        public const string SelectedInventoryStatusNavigationParameter = "SelectedInventoryStatus";
        public const string ItemMoveOperationsNavigationParameter = "ItemMoveOperations";
        public const string ItemMovedNavigationParameter = "ItemMoved";
        public const string InventoryStatusChangedNavigationParameter = "InventoryStatusChanged";
        public const string CanMoveBetweenLocationsNavigationParameter = "CanMoveBetweenLocations";
        public const string NavigatedFromMultiItemMovePageNavigationParameter = "NavigatedFromMultiItemMovePage";
        public const string TransactionDetailsNavigationParameter = "TransactionDetails";
        public const string TransactionCustomFieldsNavigationParameter = "TransactionCustomFields";
        public const string ItemCustomFieldsNavigationParameter = "ItemCustomFields";
        public const string InventoryNumberCustomFieldsNavigationParameter = "InventoryNumberCustomFields";
        public const string TransactionItemsNavigationParameter = "TransactionItems";
        public const string ToteNumberNavigationParameter = "ToteNumber";
        public const string ReceivableOrdersToReceivingNavigationParameter = "ReceivableOrdersToReceive";
        public const string ItemsToReceiveNavigationParameter = "ItemsToReceive";
        public const string LastReceivedItemNavigationParameter = "LastReceivedItem";
        public const string CurrentReceivingLocationNavigationParameter = "CurrentReceivingLocation";
        public const string AvailableInventoryStatusesNavigationParameter = "AvailableInventoryStatuses";
        public const string CountJobNavigationParameter = "CountJob";
        public const string BinToCountNavigationParameter = "BinToCount";
        public const string CountJobBinsNavigationParameter = "CountJobBins";
        public const string ExpectedItemCountNavigationParameter = "ExpectedItemCount";
        public const string SelectedLicensePlateNavigationParameter = "SelectedLicensePlate";
        public const string SelectedLicensePlatesNavigationParameter = "SelectedLicensePlates";
        public const string LicensePlateItemNavigationParameter = "LicensePlateItem";
        public const string ExistingLicensePlateItemNavigationParameter = "ExistingLicensePlateItem";
        public const string ExistingLicensePlateNavigationParameter = "ExistingLicensePlate";
        public const string NewLicensePlateItemNavigationParameter = "NewLicensePlateItem";
        public const string NewLicensePlateNavigationParameter = "NewLicensePlate";
        public const string LicensePlateUpdatedMemoNavigationParameter = "LicensePlateUpdatedMemo";
        public const string LicensePlatesNavigationParameter = "LicensePlates";
        public const string SavedSessionNavigationParameter = "SavedSession";
        public const string PutAwayItemLocationsNavigationParameter = "PutAwayItemLocations";
        public const string PutAwayForPickResumeNavigationParameter = "PutAwayForPickResume";
        public const string PutAwayForSavedSessionResumeNavigationParameter = "PutAwayForSavedSessionResume";
        public const string SaveResumeItemsToPutAwayNavigationParameter = "SaveResumeItemsToPutAway";
        public const string ItemPutAwayResultsNavigationParameter = "ItemPutAwayResults";
        public const string PutAwayLicensePlatesNavigationParameter = "PutAwayLicensePlates";
        public const string ExecutePrintNavigationParameter = "ExecutePrint";
        public const string PrinterSelectedNavigationParameter = "PrinterSelected";
        public const string AvailableLabelsNavigationParameter = "AvailableLabels";
        public const string DefaultLabelNavigationParameter = "DefaultLabel";
        public const string SupportedPrintingDataNavigationParameter = "SupportedPrintingData";
        public const string AvailableOrderPrintDataNavigationParameter = "AvailableOrderPrintData";
        public const string AvailableInventoryItemPrintDataNavigationParameter = "AvailableInventoryItemPrintData";
        public const string AvailableInventoryNumberPrintDataNavigationParameter = "AvailableInventoryNumberPrintData";
        public const string AvailableLicensePlatePrintDataNavigationParameter = "AvailableLicensePlatePrintData";
        public const string AvailableBinPrintDataNavigationParameter = "AvailableBinPrintData";
        public const string AvailableCustomPagePrintDataNavigationParameter = "AvailableCustomPagePrintData";
        public const string LabelTemplateToPrintNavigationParameter = "LabelTemplateToPrint";
        public const string NumberOfCopiesToPrintNavigationParameter = "NumberOfCopiesToPrint";
        public const string SelectedOrderPrintDataNavigationParameter = "SelectedOrderPrintData";
        public const string SelectedLicensePlatePrintDataNavigationParameter = "SelectedLicensePlatePrintData";
        public const string SelectedInventoryItemPrintDataNavigationParameter = "SelectedInventoryItemPrintData";
        public const string SelectedInventoryNumberPrintDataNavigationParameter = "SelectedInventoryNumberPrintData";
        public const string SelectedBinPrintDataNavigationParameter = "SelectedBinPrintData";
        public const string SelectedCustomPagePrintDataNavigationParameter = "SelectedCustomPagePrintData";
        public const string SelectedPrintJobNavigationParameter = "SelectedPrintJob";
        public const string BinModeNavigationParameter = "BinMode";
        public const string SessionWorkflowPrintingSettingsNavigationParameter = "SessionWorkflowPrintingSettings";
        public const string NumberOfLabelsNavigationParameter = "NumberOfLabels";
        public const string SelectedLabelTemplateNavigationParameter = "SelectedLabelTemplate";
        public const string UserPromptsNavigationParameter = "UserPrompts";
        public const string PrintTypeNavigationParameter = "PrintType";
        public const string CustomPageNavigationParameter = "CustomPage";
        public const string OverCommitQuantityDialogCommitTypeNavigationParameter = "OverCommitType";
        public const string OverCommitQuantityDialogOrdersNavigationParameter = "OverCommitOrders";
        public const string OverCommitQuantityDialogQuantityNavigationParameter = "OverCommitQuantity";
        public const string OverCommitQuantityDialogClosedNavigationParameters = "OverCommitQuantityDialogClosed";
        public const string SkipSuggestionDialogPreDefinedSkipReasonsNavigationParameter = "PreDefinedSkipReasons";
        public const string SkipSuggestionDialogAllowFreeFormSkipReasonNavigationParameter = "AllowFreeFormSkipReason";
        public const string SkipSuggestionDialogSelectedReasonNavigationParameter = "SelectedReason";
        public const string SkipSuggestionDialogSuggestedItem = "SuggestedItem";
        public const string PasswordConfirmDialogPasswordNavigationParameter = "CorrectPassword";
        public const string PasswordConfirmDialogPasswordValidatedNavigationParameter = "PasswordValidated";
        public const string CameraScannerControlIDNavigationParameter = "ControlID";
        public const string CameraScannerScanCompleteNavigationParameter = "ScanComplete";
        public const string CameraScannerScannedValueNavigationParameter = "ScannedValue";
        public const string CameraScannerScannedBarcodeTypeNavigationParameter = "ScannedBarcodeType";
        public const string ItemInventoryDetailDialogNavigationParameter = "ItemInventoryDetail";
        public const string ErrorDialogTitleNavigationParameter = "ErrorTitle";
        public const string ErrorDialogMessageNavigationParameter = "ErrorMessage";
        public const string ErrorDialogResponseMessageNavigationParameter = "ErrorResponseMessage";
        public const string WaveDefinitionFiltersNavigationParameter = "WaveDefinitionFilters";
        public const string TempDisableWavePickingNavigationParameter = "TempDisableWavePicking";
        public const string SelectedSymbologyNavigationParameter = "SelectedSymbology";
        public const string SymbologySettingsNavigationParameter = "SymbologySettings";
        public const string AlternateLookupsListNavigationParameter = "AlternateLookupsList";

        /// <summary>
        /// Short names for the navigation and dialog parameter keys above, used by the classes that
        /// import ApplicationCommon statically. Each is the same key string as its long form.
        /// </summary>
        public static class NavParamKeys
        {
            public const string BackNav = BackNavigationParameter;
            public const string ForwardNav = ForwardNavigationParameter;
            public const string PickingOperation = PickingOperationNavigationParameter;
            public const string OverCommitType = OverCommitQuantityDialogCommitTypeNavigationParameter;
            public const string OverCommitOrders = OverCommitQuantityDialogOrdersNavigationParameter;
            public const string OverCommitQuantity = OverCommitQuantityDialogQuantityNavigationParameter;
            public const string OverCommitQuantityDialogClosed = OverCommitQuantityDialogClosedNavigationParameters;
            public const string CorrectPassword = PasswordConfirmDialogPasswordNavigationParameter;
            public const string PasswordValidated = PasswordConfirmDialogPasswordValidatedNavigationParameter;
        }

        /// <summary>
        /// Settings of the running app that are kept for the session only.
        /// </summary>
        public static class AppSettings
        {
            /// <summary>
            /// When set, a scan in order picking fills the matched row with its whole remaining
            /// quantity. Off unless set.
            /// </summary>
            public static bool UseQuantityBestFit { get; set; }
        }

        #endregion

        #region AnalyticsKeys

        public const string PickSessionResultsEvent = "PickSessionResults";
        public const string ReceiveSessionResultsEvent = "ReceiveSessionResults";
        public const string PutAwaySessionResultsEvent = "PutAwaySessionResults";
        public const string CountSessionResultsEvent = "CountSessionResults";
        public const string ManufacturingSessionResultsEvent = "ManufacturingSessionResults";
        public const string LicensePlateBuildResultsEvent = "LicensePlateBuildResults";
        public const string LicensePlateSplitSessionResultsEvent = "LicensePlateSplitSessionResults";
        public const string LicensePlateBreakEvent = "LicensePlateBreak";
        public const string LicensePlateNumberGenerationEvent = "LicensePlateNumberGeneration";
        public const string PrintedLabelTemplateTagsEvent = "PrintedLabelTemplateTags";
        public const string SuggestionSkippedEvent = "SuggestionSkipped";
        public const string WalkRouteDirectionChangeEvent = "WalkRouteDirectionChange";
        public const string ItemGroupingChangeEvent = "ItemGroupingChange";
        public const string OperationDeleteEvent = "OperationDelete";
        public const string OperationEditEvent = "OperationEdit";
        public const string SavedSessionEvent = "SavedSession";
        public const string CompletedProperty = "Completed";
        public const string DurationProperty = "Duration";
        public const string OperationProperty = "Operation";
        public const string OrderCountProperty = "OrderCount";
        public const string ItemCountProperty = "ItemCount";
        public const string LicensePlateCountProperty = "LicensePlateCount";
        public const string PrintTriggerProperty = "PrintTrigger";
        public const string WorkflowProperty = "Workflow";
        public const string SubWorkflowProperty = "SubWorkflow";
        public const string ItemProperty = "Item";
        public const string ReasonProperty = "Reason";
        public const string DirectionProperty = "Direction";
        public const string GroupingProperty = "Grouping";
        public const string WaveProperty = "Wave";

        #endregion

        #region PrintingConstants

        public const string AdhocPrinting = "Ad-hoc";
        public const string BatchPrinting = "Batch";
        public const string WorkflowDrivenPrinting = "Workflow Driven";
        public const string PackingSlipPrinting = "Packing Slip";

        #endregion

        #region LoggingConstants

        //Log Event Types
        public const int InformationLogEvent = 0;
        public const int WarningLogEvent = 1;
        public const int ErrorLogEvent = 2;

        //Debug Log Event Types
        public const int MinorDebugLogEvent = 1;
        public const int MajorDebugLogEvent = 2;
        public const int VerboseDebugLogEvent = 3;


        public const string UnhandledExceptionLogFileName = "MisaVioUnhandledException.log";

        #endregion

        #region StandardFiles

        public const string ApplicationDatabase = "MisaVio.db";
        public const string ApplicationSettingsFile = "Settings.xml";

        #endregion

        #endregion 

        #region Properties

        /// <summary>
        /// Flag indicating whether or not this is a unit test or normal execution
        /// </summary>
        public static bool UnitTest;

        /// <summary>
        /// String representing the current application version
        /// </summary>
        public static string CurrentAppVerison;

        /// <summary>
        /// String representing the current company
        /// </summary>
        public static string CurrentCompany;

        /// <summary>
        /// String representing the current user
        /// </summary>
        public static string CurrentUser;

        /// <summary>
        /// String representing the current environment
        /// </summary>
        public static string CurrentEnvironment;

        /// <summary>
        /// String representing the current workflow that is executing
        /// </summary>
        public static string CurrentWorkflow;

        /// <summary>
        /// Flag indicating whether or not the application is running
        /// </summary>
        public static bool ApplicationRunning;

        /// <summary>
        /// Enumerable indicating the inventory statuses that are available
        /// </summary>
        public static IEnumerable<InventoryStatus> InventoryStatuses { get; set; }

        /// <summary>
        /// Flag indicating whether or not this device utilizes a camera
        /// </summary>
        public static bool IsCameraScanner;

        /// <summary>
        /// The default location group that was chosen by the user at login.
        /// WorkingLocationGroup will initially be set to this location group
        /// but may change for packing or shipping workflows assuming the user
        /// has the necessary licenses.
        /// </summary>
        public static LocationGroup WorkingLocationGroup;

        /// <summary>
        /// The location within the default location group specified as the default outbound
        /// location for use with the fulfillment and consolidation workflows.
        /// </summary>
        public static Location DefaultLocationGroupLocation;

        /// <summary>
        /// The working location that the user chooses when entering packing/shipping.
        /// </summary>
        public static Location WorkingLocation;

        /// <summary>
        /// Selected printer for the current user session
        /// </summary>
        public static BrisaRex.ConfigurationObjects.Printer SelectedPrinter;

        /// <summary>
        /// DateTime representing the current sessions start time
        /// </summary>
        public static DateTime SessionStartTime;

        /// <summary>
        /// Flag indicating that signalR logging tracing should be enabled
        /// </summary>
        public static bool SignalRTracing;

        /// <summary>
        /// List of print jobs that are pending
        /// </summary>
        public static List<PrintJob> CurrentPrintJobs;

        /// <summary>
        /// List of global view model event subscription tokens
        /// </summary>
        public static Queue<SubscriptionToken> ViewModelEventSubscriptionTokens = new Queue<SubscriptionToken>();

        #endregion

        #region Static_Methods

        /// <summary>
        /// This static method validates a barcode scan that is received for a given item and location.
        /// It checks the alternate lookups for an item and validates that the alterate lookup is valid
        /// for the given location (if the alternate lookup is location specific)
        /// </summary>
        /// <param name="barcodeData">String representing the barcode data</param>
        /// <param name="locationID">Integer representing the ID of a location</param>
        /// <param name="item">InventoryItem containing the item to validate for</param>
        /// <param name="alternateLookup">AlternateLookup that is populated with the scanned value</param>
        /// <returns>returns True if this is valid for this item and false otherwise</returns>
        public static bool ValidateInventoryItemBarcodeScan(string barcodeData, int locationID, InventoryItem item, AlternateLookup alternateLookup = null)
        {
            // A literal match on the item's Name or UPC wins before any alternate lookup is
            // consulted, so no lookup is recorded for such scans. Name and UPC must be non-null
            // here, because Equals is called on them.
            if (item.Name.Equals(barcodeData) || item.UPC.Equals(barcodeData))
            {
                //return true immediately if the barcode literally matches for Name or UPC of the InventoryItem
                return true;
            }
            else
            {
                //If there are any AlternateLookups then check them now
                if (item.AlternateLookups.Any())
                { 
                    //interate through the alternate lookups            
                    foreach (var currentAlternateLookup in item.AlternateLookups)
                    {
                        // An alternate lookup counts only when its name matches the scan and its
                        // LocationID equals the given locationID or is -1 (all locations).
                        if (currentAlternateLookup.LookupName.Equals(barcodeData))
                        {
                            //alternate lookups are scanned for either a specific location or for all locations (-1)
                            if (currentAlternateLookup.LocationID == locationID || currentAlternateLookup.LocationID == -1)
                            {
                                //store the AlternateLookup that was found
                                alternateLookup = currentAlternateLookup;

                                //return true because the given AlternateLookup name matches and this is a valid location for that AlternateLookup to be used with
                                return true;
                            }
                        }
                    }
                }

                //if the passed AlternateLookup case and the current loop reaches here then the specified AlternateLookup does not match the passed barcode 
                if (alternateLookup != null)
                {
                    if (alternateLookup.LookupName == barcodeData && (alternateLookup.LocationID == locationID || alternateLookup.LocationID == -1))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                //if no AlternateLookups matched, then return false
                return false;
            }
        }

        /// <summary>
        /// This static method validates a barcode scan that is received for a given item and location.
        /// It checks the alternate lookups for an item and validates that the alterate lookup is valid
        /// for the given location (if the alternate lookup is location specific).  It also checks against
        /// a specified lookup list that the passed barcodeData matches.
        /// </summary>
        /// <param name="barcodeData">String representing the barcode data</param>
        /// <param name="locationID">Integer representing the ID of a location</param>
        /// <param name="item">InventoryItem containing the item to validate for</param>
        /// <param name="itemAlternateLookups">List of AlternateLookup objects to check barcode data against</param>
        /// <param name="alternateLookup">AlternateLookup that was used to validate barcode scan</param>
        /// <returns>returns True if this is valid for this item and false otherwise</returns>
        public static bool ValidateInventoryItemBarcodeScan(string barcodeData, int locationID, InventoryItem item, IEnumerable<AlternateLookup> itemAlternateLookups, out AlternateLookup alternateLookup)
        {
            //set initial return value
            alternateLookup = null;

            // The out lookup stays null when the scan matches Name or UPC, so callers can tell a
            // direct item match from a lookup match.
            if (item.Name.Equals(barcodeData) || item.UPC.Equals(barcodeData))
            {
                //return true immediately if the barcode literally matches for Name or UPC of the InventoryItem
                return true;
            }
            else
            {
                //If there are any AlternateLookups then check them now
                if (item.AlternateLookups.Any())
                { 
                    //interate through the alternate lookups            
                    foreach (var currentAlternateLookup in item.AlternateLookups)
                    {
                        // The item's own alternate lookups are searched before the caller-supplied
                        // list, so an item lookup wins when both lists hold the same name and
                        // location.
                        if (currentAlternateLookup.LookupName.Equals(barcodeData))
                        {
                            //alternate lookups are scanned for either a specific location or for all locations (-1)
                            if (currentAlternateLookup.LocationID == locationID || currentAlternateLookup.LocationID == -1)
                            {
                                //store the AlternateLookup that was found
                                alternateLookup = currentAlternateLookup;

                                //return true because the given AlternateLookup name matches and this is a valid location for that AlternateLookup to be used with
                                return true;
                            }
                        }
                    }
                }

                //If there are any itemAlternateLookups then check them now
                if (itemAlternateLookups != null && itemAlternateLookups.Any())
                {
                    //iterate through the itemAlternateLookups            
                    foreach (var currentAlternateLookup in itemAlternateLookups)
                    {
                        if (currentAlternateLookup.LookupName.Equals(barcodeData))
                        {
                            //alternate lookups are scanned for either a specific location or for all locations (-1)
                            if (currentAlternateLookup.LocationID == locationID || currentAlternateLookup.LocationID == -1)
                            {
                                //store the AlternateLookup that was found
                                alternateLookup = currentAlternateLookup;

                                //return true because the given AlternateLookup name matches and this is a valid location for that AlternateLookup to be used with
                                return true;
                            }
                        }
                    }

                    return false;
                }

                //if no AlternateLookups matched, then return false
                return false;
            }
        }

        /// <summary>
        /// This static method determines the item, lot, expirationDate and/or serialized item's serial mumber based on a unique customer 
        /// supplied barcode.
        /// </summary>
        /// <param name="barcode">String barcode value that is scanned</param>
        /// <param name="GS100DateFormat">String value indicating GS100 Date Format</param>
        /// <returns>ParsedBarcodeData() </returns>
        public static ParsedBarcodeData ParseMultiPartBarcode(string barcode,string GS100DateFormat)
        {
            string expirationDateString = "";
            // A null result means the barcode did not parse as valid GS1, even where its prefix says
            // GS1. Callers must handle the null rather than an empty ParsedBarcodeData.
            var parsedResult = GARVEVEX.Foundation.Core.Utils.GS1BarcodeParser.ParseBarcode(barcode, out _);
            ParsedBarcodeData parsedData = null;

            if (parsedResult != null)
            {
                parsedData = new ParsedBarcodeData();

                // These are GS1 application identifiers: 01 is the GTIN, 10 the batch or lot, 15
                // best-before, 17 expiration and 21 the serial. When an identifier has several
                // values, only the first one is kept.
                if (parsedResult.ParsedValues.TryGetValue("01", out var gtinCode))
                    parsedData.ItemIdentifier = gtinCode.Values.FirstOrDefault();

                if (parsedResult.ParsedValues.TryGetValue("10", out var batchLotCode))
                    parsedData.LotNumber = batchLotCode.Values.FirstOrDefault();

                // Best-before (15) takes priority. Expiration (17) is used only when 15 is absent,
                // never both.
                if (parsedResult.ParsedValues.TryGetValue("15", out var bestBeforeCode))
                    expirationDateString = bestBeforeCode.Values.FirstOrDefault();
                else if (parsedResult.ParsedValues.TryGetValue("17", out var expirationDateCode))
                    expirationDateString = expirationDateCode.Values.FirstOrDefault();

                if (!string.IsNullOrWhiteSpace(expirationDateString))
                {
                    //parse expiration date by separating the year month and day
                    string expirationDateYear = expirationDateString.Substring(0, 2);
                    string expirationDateMonth = expirationDateString.Substring(2, 2);
                    string expirationDateDay = expirationDateString.Substring(4);

                    //get the current day to grab the correct current century
                    DateTime currentDay = DateTime.Now;
                    // The two-digit year is given the current century. In a year like 2024, "25"
                    // becomes "2025". A date from the previous century is therefore read as the
                    // current one.
                    expirationDateYear = currentDay.Year.ToString().Substring(0, 2) + expirationDateYear;

                    // In GS1, a day of "00" means no specific day. GS100DateFormat chooses between
                    // the first of the month and the month's last day. For example, 2024-02 with
                    // day "00" resolves to 29 under the last-day setting.
                    if (expirationDateDay == "00")
                    {
                        // Any value other than "StartOfMonth", including null, falls through to
                        // last-day-of-month.
                        if (GS100DateFormat is "StartOfMonth")
                        {
                            expirationDateDay = "01";
                        }
                        else
                        {
                            // Convert.ToInt32 throws if the month or year is not numeric.
                            // DaysInMonth throws for a month outside 1 to 12, before the TryParse
                            // guard is reached.
                            expirationDateDay = DateTime.DaysInMonth(Convert.ToInt32(expirationDateYear), Convert.ToInt32(expirationDateMonth)).ToString();
                        }
                    }

                    expirationDateString = expirationDateYear + "-" + expirationDateMonth + "-" + expirationDateDay;
                    // The date is stored as a "yyyy-MM-dd" string only when it parses. An
                    // impossible date such as 2025-02-30 leaves ExpirationDate unset without any
                    // error.
                    if (DateTime.TryParse(expirationDateString, out _))
                        parsedData.ExpirationDate = expirationDateString;
                }

                if (parsedResult.ParsedValues.TryGetValue("21", out var serialCode))
                    parsedData.SerialNumber = serialCode.Values.FirstOrDefault();
            }

            return parsedData;
        }

        /// <summary>
        /// This method returns the calculated quantity based on the number of unit conversions applied.
        /// </summary>
        /// <param name="quantity">Quantity value</param>
        /// <param name="targetUnitOfMeasure">Target UOM to be converted to</param>
        /// <param name="fromUnitOfMeasure">Original UOM which needs to be converted</param>
        /// <returns>Calculated quantity after the required UOMs are applied.</returns>
        public static double CalculateUOMQty(this double quantity, UnitOfMeasure targetUnitOfMeasure, UnitOfMeasure fromUnitOfMeasure)
        {
            // The quantity is returned unchanged when either unit is missing or both units are the
            // same unit (same InternalID).
            double calculatedValue = quantity;

            if (targetUnitOfMeasure == null || fromUnitOfMeasure == null)
            {
                return calculatedValue;
            }
            else
            {
                if (targetUnitOfMeasure.InternalID != fromUnitOfMeasure.InternalID)
                {

                    // Conversion goes through base units: multiply by the source rate, then divide
                    // by the target rate. For example, 2 of a unit with rate 12 into a unit with
                    // rate 1 gives 2*12/1 = 24. In the other direction, 24 gives 24*1/12 = 2. A
                    // target rate of 0 yields infinity or NaN rather than an exception.
                    calculatedValue *= fromUnitOfMeasure.ConversionRate;
                    calculatedValue /= targetUnitOfMeasure.ConversionRate;
                }

                return calculatedValue;
            }
        }

        /// <summary>
        /// This method returns the amount of stock that should be taken from a bin based on a number of commit and availability factors.
        /// </summary>
        /// <param name="quantityRemaining">The quantity that is needed for the order.</param>
        /// <param name="bin">Bin object which is used as the source for the quantity.</param>
        /// <param name="inventoryItem">Selected Item object.</param>
        /// <param name="inventoryNumber">Selected Inventory Number.</param>
        /// <param name="preAssignedInventoryNumberQuantity">Amount of INs that is preassigned to order lines.</param>
        /// <param name="unitOfMeasure">Selected Unit of measure.</param>
        /// <param name="precision">Decimal places used in the calculation.</param>
        /// <returns>This method returns the amount of quantity that should be taken from the supplied bin.</returns>
        public static double GetBinSuggestionTakeQuantity(double quantityRemaining, Bin bin, InventoryItem inventoryItem, string inventoryNumber, double preAssignedInventoryNumberQuantity, UnitOfMeasure unitOfMeasure, int precision)
        {
            // The result never exceeds quantityRemaining, or preAssignedInventoryNumberQuantity on
            // the pre-assigned path. It is 0 when the named inventory number is not in the bin.
            // BinData must contain the item's InternalID, or the indexer throws.
            double output = 0.0;

            if (string.IsNullOrWhiteSpace(inventoryNumber))
            {
                //The bin has no INs.
                if (unitOfMeasure != null)
                {
                    //Check if the required quantity is greater than available quantity in the bin.
                    //Use the amount available in the bin if it is greater than remainging quantity.
                    //Else use the remaining quantity.
                    if (quantityRemaining > Math.Round(CalculateUOMQty(bin.BinData[inventoryItem.InternalID].QuantityAvailable, unitOfMeasure, inventoryItem.StockUnitOfMeasure), precision))
                    {
                        output += Math.Round(CalculateUOMQty(bin.BinData[inventoryItem.InternalID].QuantityAvailable, unitOfMeasure, inventoryItem.StockUnitOfMeasure), precision);
                    }
                    else
                    {
                        output += quantityRemaining;
                    }
                }
                else
                {
                    // With no picking unit, bin quantity and remaining quantity are compared in
                    // the same unit without conversion or rounding.
                    if (quantityRemaining > bin.BinData[inventoryItem.InternalID].QuantityAvailable)
                    {
                        output += bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                    }
                    else
                    {
                        output += quantityRemaining;
                    }
                }

                // This final clamp keeps the result at or below the requested quantity whichever
                // branch ran.
                if (output >= quantityRemaining)
                    output = quantityRemaining;
            }
            else
            {
                //The bin has at least one IN.
                var binInventoryNumber = bin.BinData[inventoryItem.InternalID].InventoryNumbers.
                        FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                if (binInventoryNumber != null)
                {
                    // A positive pre-assigned amount means this inventory number is already tied
                    // to order lines. The cap is then that pre-assigned amount instead of
                    // quantityRemaining.
                    if (preAssignedInventoryNumberQuantity > 0)
                    {
                        //Find the amount of quantity available on the IN and add it on.
                        //Round the amount to the precision before adding to avoid the need to round.
                        //The issue was occuring when the highest amount of quantity is <1.5 even with precision 1.
                        if (unitOfMeasure != null)
                        {
                            // The converted quantity is rounded before it is added, so the output
                            // already has the requested precision.
                            output += Math.Round(CalculateUOMQty(binInventoryNumber.QuantityAvailable, unitOfMeasure, inventoryItem.StockUnitOfMeasure), precision);
                        }
                        else
                        {
                            output += binInventoryNumber.QuantityAvailable;
                        }

                        // For example, with 5 available on the inventory number and 3
                        // pre-assigned, the take is 3. With 2 available, it is 2.
                        if (output >= preAssignedInventoryNumberQuantity)
                            output = preAssignedInventoryNumberQuantity;
                    }
                    else
                    {
                        //Find the amount of quantity available on the IN and add it on. 
                        //Use the amount available if it is greater than remainging quantity.
                        //Else use the remaining quantity.
                        //Round the amount to the precision before adding to avoid the need to round.
                        //The issue was occuring when the highest amount of quantity is <1.5 even with precision 1.

                        if (unitOfMeasure != null)
                        {
                            if (quantityRemaining > Math.Round(CalculateUOMQty(binInventoryNumber.QuantityAvailable, unitOfMeasure, inventoryItem.StockUnitOfMeasure), precision))
                            {
                                output += Math.Round(CalculateUOMQty(binInventoryNumber.QuantityAvailable, unitOfMeasure, inventoryItem.StockUnitOfMeasure), precision);
                            }
                            else
                            {
                                output += quantityRemaining;
                            }
                        }
                        else if (quantityRemaining > binInventoryNumber.QuantityAvailable)
                        {
                            output += binInventoryNumber.QuantityAvailable;
                        }
                        else
                        {
                            output += quantityRemaining;
                        }

                        // The same cap applies as in the no-inventory-number branch, so the take
                        // never exceeds quantityRemaining.
                        if (output >= quantityRemaining)
                            output = quantityRemaining;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Gets the remaining quantity available in the bin based on the LPs that exist in the bin.
        /// </summary>
        /// <param name="licensePlates">The licence plates belonging to the TO/WO etc.</param>
        /// <param name="bin">The source bin for the data.</param>
        /// <param name="inventoryItem">The inventory item in question.</param>
        /// <param name="inventoryNumber">The IN associated with the inventory item.</param>
        /// <param name="precision">The decimal precision for rounding.</param>
        /// <returns>Quantity left in the bin.</returns>
        public static double GetRemainingQuantityInBin(IEnumerable<LicensePlate> licensePlates, Bin bin, InventoryItem inventoryItem, string inventoryNumber, int precision)
        {
            // The starting figure is the bin's available quantity in stock units. License plates
            // sitting in this bin are then subtracted from it. BinData must contain the item. When
            // inventoryNumber is given, it must exist in the bin, or dereferencing the
            // FirstOrDefault result throws.
            double output = 0.0;

            if (string.IsNullOrWhiteSpace(inventoryNumber))
            {
                output = bin.BinData[inventoryItem.InternalID].QuantityAvailable;
            }
            else
            {
                output = bin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber)).QuantityAvailable;
            }

            foreach (var currentLP in licensePlates)
            {
                // Only plates whose current bin is this bin reduce the figure. Plates with no bin
                // are ignored.
                if (currentLP.CurrentBin != null && currentLP.CurrentBin.InternalID == bin.InternalID)
                {
                    foreach (var currentLPItem in currentLP.LicensePlateItems)
                    {
                        if (currentLPItem.Item.InternalID == inventoryItem.InternalID)
                        {
                            //check inventory status to see if the source LP inventory status matches the remaining bin's current configured inventory status if enabled 
                            if (bin.InventoryStatus == null || currentLPItem.InventoryStatus == null || bin.InventoryStatus.InternalID == currentLPItem.InventoryStatus.InternalID)
                            {
                                if (string.IsNullOrWhiteSpace(inventoryNumber))
                                {
                                    // With no unit on the plate item, its quantity is taken to be
                                    // in stock units and subtracted as-is.
                                    if(currentLPItem.SelectedUnitOfMeasure == null)
                                       output -= currentLPItem.Quantity;
                                    else
                                    {
                                        // A plate quantity in another unit is converted into the
                                        // stock unit. The running total is rounded to precision
                                        // before each converted subtraction, while the subtracted
                                        // amount itself is not rounded.
                                        output = Math.Round(output, precision) - CalculateUOMQty(currentLPItem.Quantity, inventoryItem.StockUnitOfMeasure, currentLPItem.SelectedUnitOfMeasure);
                                    }
                                }
                                else
                                {
                                    // For lot items the inventory number is matched against the
                                    // plate item's LotNumber, and for other items against its
                                    // SerialNumber. The field being compared must be non-null on
                                    // matching plate items.
                                    if (inventoryItem.IsLotItem)
                                    {
                                        if (currentLPItem.LotNumber.Equals(inventoryNumber))
                                        {
                                            if (currentLPItem.SelectedUnitOfMeasure == null)
                                                output -= currentLPItem.Quantity;
                                            else
                                            {
                                                output = Math.Round(output, precision) - CalculateUOMQty(currentLPItem.Quantity, inventoryItem.StockUnitOfMeasure, currentLPItem.SelectedUnitOfMeasure);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (currentLPItem.SerialNumber.Equals(inventoryNumber))
                                        {
                                            if (currentLPItem.SelectedUnitOfMeasure == null)
                                                output -= currentLPItem.Quantity;
                                            else
                                            {
                                                output = Math.Round(output, precision) - CalculateUOMQty(currentLPItem.Quantity, inventoryItem.StockUnitOfMeasure, currentLPItem.SelectedUnitOfMeasure);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Reduces the available quantity on both bin and inventory number level by the quantity given and the UOM used.
        /// </summary>
        /// <param name="inventoryItem">The inventory item in question.</param>
        /// <param name="bin">The bin to be reduced from.</param>
        /// <param name="unitOfMeasure">The UOM for the source quantity.</param>
        /// <param name="inventoryNumber">The IN to be reduced. (Optional)</param>
        /// <param name="precision">The decimal precision used for rounding.</param>
        /// <param name="quantity">The quantity to reduce (in the given UOM).</param>
        public static void ReduceAvailableBinQuantity(InventoryItem inventoryItem, Bin bin, UnitOfMeasure unitOfMeasure, InventoryNumber inventoryNumber, int precision, double quantity)
        {
            // With no source unit, the quantity is taken to already be in the bin's unit and is
            // subtracted directly from the inventory number and from the bin.
            if (unitOfMeasure == null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable -= quantity;
                }

                // Bins that lack data for this item are skipped without error, while the inventory
                // number, if given, is still reduced.
                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable -= quantity;
                }
            }
            else if (inventoryItem.StockUnitOfMeasure != null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, precision) - 
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.StockUnitOfMeasure, unitOfMeasure), precision);
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[inventoryItem.InternalID].QuantityAvailable, precision) - 
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.StockUnitOfMeasure, unitOfMeasure), precision);
                }
            }
            else if (inventoryItem.SaleUnitOfMeasure != null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, precision) - 
                     Math.Round(CalculateUOMQty(quantity, inventoryItem.SaleUnitOfMeasure, unitOfMeasure), precision);
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[inventoryItem.InternalID].QuantityAvailable, precision) -
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.SaleUnitOfMeasure, unitOfMeasure), precision);
                }
            }
            else
            {
                // With neither a stock unit nor a sale unit, no conversion is possible and the raw
                // quantity is subtracted.
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable -= quantity;
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable -= quantity;
                }
            }
        }

        /// <summary>
        /// Adds the available quantity on both bin and inventory number level by the quantity given and the UOM used.
        /// </summary>
        /// <param name="inventoryItem">The inventory item in question.</param>
        /// <param name="bin">The bin to be added to.</param>
        /// <param name="unitOfMeasure">The UOM for the source quantity.</param>
        /// <param name="inventoryNumber">The IN to be added to. (Optional)</param>
        /// <param name="precision">The decimal precision used for rounding.</param>
        /// <param name="quantity">The quantity to add (in the given UOM).</param>
        public static void AddAvailableBinQuantity(InventoryItem inventoryItem, Bin bin, UnitOfMeasure unitOfMeasure, InventoryNumber inventoryNumber, int precision, double quantity)
        {
            // This mirrors ReduceAvailableBinQuantity with addition, and the unit fallback order
            // is the same: stock unit, then sale unit, then the raw quantity. Keep the two methods
            // in step, or reducing and then adding back will not cancel out.
            if (unitOfMeasure == null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable += quantity;
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable += quantity;
                }
            }
            else if (inventoryItem.StockUnitOfMeasure != null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, precision) +
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.StockUnitOfMeasure, unitOfMeasure), precision);
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[inventoryItem.InternalID].QuantityAvailable, precision) +
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.StockUnitOfMeasure, unitOfMeasure), precision);
                }
            }
            else if (inventoryItem.SaleUnitOfMeasure != null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, precision) +
                     Math.Round(CalculateUOMQty(quantity, inventoryItem.SaleUnitOfMeasure, unitOfMeasure), precision);
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[inventoryItem.InternalID].QuantityAvailable, precision) +
                            Math.Round(CalculateUOMQty(quantity, inventoryItem.SaleUnitOfMeasure, unitOfMeasure), precision);
                }
            }
            else
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable += quantity;
                }

                if (bin != null && bin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    bin.BinData[inventoryItem.InternalID].QuantityAvailable += quantity;
                }
            }
        }

        /// <summary>
        /// This method loads the inventory data of the given items through the data communication service
        /// and merges the returned locations and their bins into one collection.  Items without inventory data
        /// are reported to the user and skipped.
        /// </summary>
        /// <param name="stopOnLoadError">Bool value which indicates whether to stop the method if the
        /// load error occures</param>
        /// <param name="selectedLocation">string parameter for the selected location value</param>
        /// <param name="inventoryItems">Item collection of inventory items being used</param>
        /// <param name="licensePlateData">license plate data collection, if there are any license plates</param>
        /// <param name="binTypesToExclude">names of the bin types to exclude if necessary</param>
        /// <param name="dataCommunicationService">IDataCommunicationService being used</param>
        /// <param name="pageDialogService">IPageDialogService being given to the method. It is used within the method</param>
        /// <param name="configurationService">IConfigurationService being used</param>
        /// <param name="loggingService">ILoggingService being used</param>
        /// <returns>tuple of the items that were loaded and the merged inventory locations</returns>
        public static async Task<(List<InventoryItem> loadedInventoryItems, List<Location> inventoryLocations)>
            LoadItemInventoryData(
            bool stopOnLoadError,
            string selectedLocation,
            IEnumerable<InventoryItem> inventoryItems,
            LicensePlate licensePlateData,
            IEnumerable<string> binTypesToExclude,
            IDataCommunicationService dataCommunicationService,
            IPageDialogService pageDialogService,
            IConfigurationService configurationService,
            ILoggingService loggingService)
        {

            //try/catch to log and catch exceptions coming out of http send awaits
            var taskError = false;
            // Item1 collects the items that returned inventory data. Item2 holds one Location per
            // InternalID, with bins merged across all items.
            var returnData = (new List<InventoryItem>(), new List<BrisaRex.DataObjects.Location>());

            
            foreach (var currentLoadInventoryItem in inventoryItems)
            {
                // Items are requested one at a time. Each request is awaited before the next
                // starts, so alerts appear in item order.
                var getItemInventoryDataTask = dataCommunicationService.GetItemInventoryDataAsync(currentLoadInventoryItem, licensePlateData, false, binTypesToExclude);

                ItemInventoryDataResponseMessage responseMessage;
                try
                {
                    // A thrown request is logged as a warning with no alert. taskError then
                    // suppresses the "no response" alert below, so the user sees nothing for that
                    // item.
                    responseMessage = await getItemInventoryDataTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("ApplicationCommon.LoadItemInventoryData", "Exception occured during task execution of sending get item inventory data request. caught exception: " + e.Message + " task exception: " + getItemInventoryDataTask.Exception?.Message, WarningLogEvent);
                    taskError = true;
                    responseMessage = null;
                }

                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // An item with empty inventory data gets an alert and is left out of the
                        // result. This never stops the loop, even when stopOnLoadError is set.
                        if (responseMessage.InventoryData == null || responseMessage.InventoryData.Count() == 0)
                        {
                            await pageDialogService.DisplayAlertAsync("Load Item", "Item " + currentLoadInventoryItem.Name + " has no inventory data. Item cannot be processed!", "OK");

                            continue;
                        }
                        else
                        {
                            returnData.Item1.Add(currentLoadInventoryItem);

                            //need to iterate through each of the locations returned and add it to the master inventory data collection and make sure that we don't haven't already added the same location
                            foreach (var inventoryLocation in responseMessage.InventoryData)
                            {
                                //check to see if we should add this location to the location property on the item.  If a specific location is selected that the user wants to work in,
                                //then we want to eliminate any locations that are not associated with that location.
                                if (string.IsNullOrWhiteSpace(selectedLocation) ||
                                    inventoryLocation.LocationName.Equals(selectedLocation))
                                {
                                    // The first occurrence of a location is added as-is. Later
                                    // items merge their bins into that same instance, so the
                                    // returned Location objects are the ones from the first
                                    // response.
                                    var searchLocation = returnData.Item2.FirstOrDefault(x => x.InternalID == inventoryLocation.InternalID);

                                    if (searchLocation != null)
                                    {
                                        //location exists so need to merge the bin data
                                        foreach (var currentLocationBin in inventoryLocation.Bins)
                                        {
                                            Bin currentBin;
                                            // With inventory status enabled, the same bin can
                                            // appear once per status, so a bin matches only on
                                            // both InternalID and status ID. Both bins must then
                                            // have a non-null InventoryStatus.
                                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                            {
                                                //This addresses potential split bins when IS is enabled.
                                                currentBin = searchLocation.Bins.FirstOrDefault(x => x.InternalID == currentLocationBin.InternalID && x.InventoryStatus.InternalID == currentLocationBin.InventoryStatus.InternalID);
                                            }
                                            else
                                            {
                                                currentBin = searchLocation.Bins.FirstOrDefault(x => x.InternalID == currentLocationBin.InternalID);
                                            }

                                            if (currentBin != null)
                                            {
                                                //try and add the bin data
                                                foreach (var currentBinItem in currentLocationBin.BinData.Keys)
                                                {
                                                    // The first bin data received for an item key is
                                                    // kept, and later duplicates for the same item in
                                                    // the same bin are ignored.
                                                    if (!currentBin.BinData.ContainsKey(currentBinItem))
                                                        currentBin.BinData.Add(currentBinItem, currentLocationBin.BinData[currentBinItem]);
                                                }
                                            }
                                            else
                                            {
                                                //bin doesn't exist to merge into so add it in the new bin list
                                                searchLocation.Bins.Add(currentLocationBin);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        returnData.Item2.Add(inventoryLocation);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A server error response is shown to the user. With stopOnLoadError set,
                        // the remaining items are not loaded and the partial result is returned.
                        await pageDialogService.DisplayAlertAsync("Request Error", "Error occured when loading inventory data for item " + currentLoadInventoryItem.Name + Environment.NewLine + "Error Code: " + responseMessage.ErrorCode.ToString() + Environment.NewLine + "Error Message: " + responseMessage.ErrorMessage, "OK");

                        //then if we need to stop on the load then exit now
                        if (stopOnLoadError)
                            break;
                        else
                            continue;
                    }
                }
                else
                {
                    // A null response shows an alert only when no exception was caught, because
                    // exceptions were already logged.
                    if (!taskError)
                    {
                        await pageDialogService.DisplayAlertAsync("Request Error", "No response received from server when retrieving inventory data for item " + currentLoadInventoryItem.Name, "OK");
                    }

                    //then if we need to stop on the load then exit now
                    if (stopOnLoadError)
                        break;
                }
            }

            return returnData;
        }

        /// <summary>
        /// This static method validates item inventory data for a given collection of inventory items and a collection of available locations and zones.  It has overloads for validating 
        /// an individual item as well as the collection and will give the item(s) that fail
        /// </summary>
        /// <param name="availableLocations">IEnumerable of Location objects to validate inventory items against</param>
        /// <param name="workingLocationIDs">IEnumerable of integers representing the IDs of working locations</param>
        /// <param name="availableZones">IEnumerable of integers representing the IDs of zones in a working location</param>
        /// <param name="inventoryItem">InventoryItem to validate the inventory data of</param>
        /// <returns>returns True if all inventory data validates successfully and false otherwise</returns>
        /// <related>
        /// <c ref="ValidateItemInventoryData(IEnumerable{Location}, IEnumerable{int}, IEnumerable{int}, IEnumerable{InventoryItem}, out IEnumerable{InventoryItem}, out string)">Also see the 'Validate Item Inventory Data' method which checks a collection of inventory items</c>
        /// </related>
        public static bool ValidateItemInventoryData(IEnumerable<Location> availableLocations, IEnumerable<int> workingLocationIDs, IEnumerable<int> availableZones, InventoryItem inventoryItem)
        {
            bool returnValue = false;

            // An item without loaded inventory data passes validation, because its data is
            // expected to load later. Only items with data are checked against the bins.
            if (inventoryItem.HasInventoryData)
            {
                foreach (Location currentLocation in availableLocations)
                {
                    //first check if this location is selected by checking its ID against the list of
                    //selected location ids
                    if (workingLocationIDs.Contains(currentLocation.InternalID))
                    {
                        //search at the bin part of the location first
                        foreach (Bin currentLocationBin in currentLocation.Bins)
                        {
                            if (currentLocationBin.BinData.ContainsKey(inventoryItem.InternalID))
                            {
                                returnValue = true;
                                break;
                            }
                        }

                        //if no value has been found yet then try and find it in the location zones
                        if (!returnValue && availableZones != null)
                        {
                            foreach (Zone currentLocationsZone in currentLocation.Zones)
                            {
                                //first check if this zone is selected by checking its ID against the list of
                                //selected zone ids
                                if (availableZones.Contains(currentLocationsZone.InternalID))
                                {
                                    foreach (Bin currentZoneBin in currentLocationsZone.Bins)
                                    {
                                        if (currentZoneBin.BinData.ContainsKey(inventoryItem.InternalID))
                                        {
                                            returnValue = true;
                                            break;
                                        }
                                    }
                                }

                                //break if we found a value
                                if (returnValue)
                                    break;
                            }
                        }

                        //break if we found a value
                        if (returnValue)
                            break;
                    }
                }
            }
            else
            {
                //return true if the item doesn't have inventory data (we will later load it on the fly)
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// This static method validates item inventory data for a given collection of inventory items and a collection of available locations and zones.  It has overloads for validating 
        /// an individual item as well as the collection and will give the item(s) that fail
        /// </summary>
        /// <param name="availableLocations">IEnumerable of Location objects to validate inventory items against</param>
        /// <param name="workingLocationIDs">IEnumerable of integers representing the IDs of working locations</param>
        /// <param name="availableZones">IEnumerable of integers representing the IDs of zones in a working location</param>
        /// <param name="inventoryItems">IEnumerable of InventoryItem objects to validate the inventory data of</param>
        /// <param name="badInventoryItems">IEnumerable of InventoryItems that fail to validate</param>
        /// <param name="error">string representing any errors that were found</param>
        /// <returns>returns True if all inventory data validates successfully and false otherwise.  Also returns a list of InventoryItems
        /// and the collection of issues that were encountered.</returns>
        /// <related>
        /// <c ref="ValidateItemInventoryData(IEnumerable{Location}, IEnumerable{int}, IEnumerable{int}, InventoryItem)">Also see the 'Validate Item Inventory Data' method which checks a single inventory item</c>
        /// </related>
        public static bool ValidateItemInventoryData(IEnumerable<Location> availableLocations, IEnumerable<int> workingLocationIDs, IEnumerable<int> availableZones, IEnumerable<InventoryItem> inventoryItems, out IEnumerable<InventoryItem> badInventoryItems, out string error)
        {
            //set default values
            bool returnValue = true;
            // Every item is checked, even after a failure, so the error text and badInventoryItems
            // list all failing items, not just the first. Unlike the single-item overload,
            // HasInventoryData is not consulted here.
            bool foundValue;
            List<InventoryItem> errorInventoryItems = new List<InventoryItem>();
            error = "";

            foreach (InventoryItem currentInventoryItem in inventoryItems)
            {
                //reset if we found a valid data point
                foundValue = false;

                foreach (Location currentLocation in availableLocations)
                {
                    //first check if this location is selected by checking its ID against the list of
                    //selected location ids
                    if (workingLocationIDs.Contains(currentLocation.InternalID))
                    {
                        //search at the bin part of the location first
                        foreach (Bin currentLocationBin in currentLocation.Bins)
                        {
                            if (currentLocationBin.BinData.ContainsKey(currentInventoryItem.InternalID))
                            {
                                foundValue = true;
                                break;
                            }
                        }

                        //if no value has been found yet then try and find it in the location zones
                        if (!foundValue)
                        {
                            foreach (Zone currentLocationsZone in currentLocation.Zones)
                            {
                                //first check if this zone is selected by checking its ID against the list of
                                //selected zone ids
                                if (availableZones.Contains(currentLocationsZone.InternalID))
                                {
                                    foreach (Bin currentZoneBin in currentLocationsZone.Bins)
                                    {
                                        if (currentZoneBin.BinData.ContainsKey(currentInventoryItem.InternalID))
                                        {
                                            foundValue = true;
                                            break;
                                        }
                                    }
                                }

                                //break if we found a value
                                if (foundValue)
                                    break;
                            }
                        }

                        //break if we found a value
                        if (foundValue)
                            break;
                    }
                }

                //if no value was found, then continue, otherwise set return back to false and add the inventory item to the bad invenotry items collection
                if (!foundValue)
                {
                    returnValue = false;
                    // One line per failing item is appended to the error text, each ending in a
                    // newline.
                    error = error + "No inventory data received for item " + currentInventoryItem.Name + "." + Environment.NewLine;
                    errorInventoryItems.Add(currentInventoryItem);
                }
            }

            //set the bad inventory items
            badInventoryItems = errorInventoryItems;

            return returnValue;
        }

        /// <summary>
        /// This static method is used to calculate the maximum available kits that could exist given a list of locations for a particular item
        /// </summary>
        /// <param name="itemLocations">IEnumerable of Location objects representing the available locations for the given item</param>
        /// <param name="kit">Kit object representing the kit to calculate the maximum available</param>
        /// <returns>double representing the calculated value</returns>
        public static double CalculateMaximumAvailableKits(IEnumerable<Location> itemLocations, Kit kit)
        {
            double returnValue;

            //local working variables
            double lowestQuantity = 0;
            double componentsRequired = 0;
            Dictionary<int, double> availableQuantities = new Dictionary<int, double>();

            //first caluclate the total available quantity for each component across all locations
            foreach (KitComponent kitComponent in kit.Components)
            {
                if(!availableQuantities.ContainsKey(kitComponent.Item.InternalID))
                    availableQuantities.Add(kitComponent.Item.InternalID, 0);

                foreach (Location itemLocation in itemLocations)
                {
                    foreach (Bin currentBin in itemLocation.GetBinsForItem(kitComponent.Item.InternalID))
                    {
                        availableQuantities[kitComponent.Item.InternalID] += currentBin.BinData[kitComponent.Item.InternalID].QuantityAvailable;
                    }
                }
            }

            //if there are any values equal to 0 then return 0 right now
            if (availableQuantities.Values.Any(x => x == 0))
            {
                returnValue = 0;
            }
            else
            {
                //iterate through the quantities for the components, finding the lowest one and the items required for it
                foreach (var pair in availableQuantities)
                {
                    if (lowestQuantity == 0)
                    {
                        lowestQuantity = pair.Value;
                        componentsRequired = kit.Components.FirstOrDefault(x => x.Item.InternalID == pair.Key).NumberOfItemsRequired;
                    }
                    else
                    {
                        //compare the kits this quantity can make to the current lowest.  If it makes fewer kits then set the new lowest value and the kit components required values
                        if (pair.Value / kit.Components.FirstOrDefault(x => x.Item.InternalID == pair.Key).NumberOfItemsRequired < lowestQuantity / componentsRequired)
                        {
                            lowestQuantity = pair.Value;
                            componentsRequired = kit.Components.FirstOrDefault(x => x.Item.InternalID == pair.Key).NumberOfItemsRequired;
                        }
                    }
                }

                //once we iterate through all of the values, caluclate the actual kits that could be made from the lowest quantity found / the kit components required for that quantity
                returnValue = Math.Floor(lowestQuantity / componentsRequired);
            }

            return returnValue;
        }

        /// <summary>
        /// This static method is used to determine if two dictionaries of string and string are the same, possibly ignoring a specified set of keys
        /// </summary>
        /// <param name="dictionary1">Dictionary of string and string (key and value) representing the first collection of string to compare </param>
        /// <param name="dictionary2">Dictionary of string and string (key and value) representing the second collection of stings to compare against</param>
        /// <param name="keysToIgnore">List of string representing any keys that should be ignored during comparison</param>
        /// <returns>returns true if the dictionaries match and false otherwise</returns>
        public static bool DoDictionariesMatch(Dictionary<string, string> dictionary1, Dictionary<string, string> dictionary2, List<string> keysToIgnore = null)
        {
            //check the first dictionary items
            foreach (var currentPair in dictionary1)
            {
                //first check if the current pair key should be ignored
                if (keysToIgnore == null || !keysToIgnore.Contains(currentPair.Key))
                {
                    //check each of the sets pair values
                    if (!dictionary2.ContainsKey(currentPair.Key))
                        return false;

                    if (!dictionary2[currentPair.Key].Equals(currentPair.Value))
                        return false;
                }
            }

            //check the second dictionary items
            foreach (var currentPair in dictionary2)
            {
                //first check if the current pair key should be ignored
                if (keysToIgnore == null || !keysToIgnore.Contains(currentPair.Key))
                {
                    //check each of the sets pair values
                    if (!dictionary1.ContainsKey(currentPair.Key))
                        return false;

                    if (!dictionary1[currentPair.Key].Equals(currentPair.Value))
                        return false;
                }
            }

            //if we made it here we were unsuccesful in finding any issues
            return true;
        }

        /// <summary>
        /// This static method converts an encoded string into an ImageSource
        /// </summary>
        /// <param name="inventoryItem">InventoryItem that contains the image</param>
        /// <param name="loggingService">ILoggingService for logging any issues</param>
        /// <returns>returns tuple of ImageSource, int for width and int for height, ImageSource representing the converted
        /// image and ints representing the width and height of the image source</returns>
        public static (ImageSource imageSource, int imageWidth, int imageHeight) GetImageSourceFromInventoryItem(InventoryItem inventoryItem, ILoggingService loggingService)
        {
            ImageSource imageToReturn = null;
            int imageWidth = 0;
            int imageHeight = 0;

            // A decoded image is reported as 100x100, and the broken-image placeholder as 24x24.
            // With no image and no load error, the result is (null, 0, 0).
            if (!string.IsNullOrWhiteSpace(inventoryItem.EncodedStoreDisplayImage))
            {
                try
                {
                    // The stream factory is called when the image source is loaded. Base64
                    // conversion can also fail on a later load, outside this try block.
                    imageToReturn = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(inventoryItem.EncodedStoreDisplayImage)));
                    imageWidth = 100;
                    imageHeight = 100;
                }
                catch (Exception e)
                {
                    //log an exception since the item image could not be decoded and set a default image
                    loggingService.LogEvent("ApplicationCommon.GetImageSourceFromInventoryItem", "Error decoding the item image: " + e.Message, WarningLogEvent);
                    imageToReturn = ImageSource.FromFile("broken_image.png");
                    imageWidth = 24;
                    imageHeight = 24;
                }
            }
            else if (inventoryItem.StoreDisplayImageLoadError)
            {
                imageToReturn = ImageSource.FromFile("broken_image.png");
                imageWidth = 24;
                imageHeight = 24;
            }

            return (imageToReturn, imageWidth, imageHeight);
        }

        /// <summary>
        /// This static method logs events to the AppCenter Provider
        /// </summary>
        /// <param name="name">string representing the event name</param>
        /// <param name="properties">Dictionary of string and string representing the event properties</param>
        public static async void LogAppCenterEvent(string name, Dictionary<string, string> properties)
        {
            //make sure we have all of the base properties set for this event, otherwise do not attempt to log it
            if (!string.IsNullOrWhiteSpace(CurrentCompany) && !string.IsNullOrWhiteSpace(CurrentUser) && !string.IsNullOrWhiteSpace(CurrentEnvironment))
            {
                //enable IAnalytics if not already done
                if (!await Analytics.IsEnabledAsync())
                {
                    await Analytics.SetEnabledAsync(true);
                }

                //add the common event properties
                properties.Add("Environment", CurrentEnvironment);
                properties.Add("Company", CurrentCompany);
                properties.Add("Username", CurrentUser);

                    
                //track the event
                Analytics.TrackEvent(name, properties);
            }
        }

        /// <summary>
        /// This static method logs an error event to the AppCenter Provider
        /// </summary>
        /// <param name="exception">Exception object that was caught</param>
        /// <param name="properties">Dictionary of string and string representing the event properties</param>
        /// <param name="attachments">ErrorAttachmentLog[] to attach to the event</param>
        public static void LogAppCenterErrorEvent(Exception exception, Dictionary<string, string> properties, ErrorAttachmentLog[] attachments)
        {
            //make sure we have all of the base properties set for this event, otherwise do not attempt to log it
            if (!string.IsNullOrWhiteSpace(CurrentCompany) && !string.IsNullOrWhiteSpace(CurrentUser) && !string.IsNullOrWhiteSpace(CurrentEnvironment))
            {
                //add the common event properties
                properties.Add("Environment", CurrentEnvironment);
                properties.Add("Company", CurrentCompany);
                properties.Add("Username", CurrentUser);

                //track the event
                Crashes.TrackError(exception, properties, attachments);
            }
        } 

        #endregion        
    }
}
