/*
 * Declares the asynchronous contract for the app's traffic with a remote server. It covers
 * choosing the server, opening, stopping and restarting the connection, signing users in and out,
 * and checking for and fetching company, user and custom page configuration. It then lists
 * per-area requests for assigned jobs, picking, receiving, work orders, items, moves, counts,
 * bins, saved sessions, custom pages, license plates, transaction lookup, support files and
 * request cancellation. Each request returns a Task, mostly of a response message type. Connection
 * and sign-in state is read back through the properties.
 */
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.ConfigurationObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static BrisaRex.DataObjects.ResultingTransactionInformation;
using static BrisaRex.DataObjects.OrderInformation;

namespace BrisaRex.Services
{
    public interface IDataCommunicationService
    {
        string Company { get; set; }
        string Username { get; set; }
        /// <summary>
        /// Authenticated, Connected and ConnectionClosed have no setter here, so only an
        /// implementation can change them.
        /// </summary>
        bool Authenticated { get; }
        bool Connected { get; }
        bool ConnectionClosed { get; }
        /// <summary>
        /// ApplicationRunning is set-only, so callers can write it through this interface but
        /// cannot read it back.
        /// </summary>
        bool ApplicationRunning { set; }
        bool InitialConnectAttempt { get; set; }
        /// <summary>
        /// Read-only, so callers can read the text of the last HTTP error but cannot clear or set
        /// it through this interface.
        /// </summary>
        string LastHTTPErrorMessage { get; }
        Task SetServer(string address, bool useSecureConnection, bool signalRTracing);
        /// <summary>
        /// StartConnection reports only a bool, so a caller learns whether it succeeded but gets no
        /// error text from the call itself.
        /// </summary>
        Task<bool> StartConnection(AccountSettings userConfiguration, string applicationVersion, Guid deviceID);
        Task StopConnection();
        /// <summary>
        /// Unlike StartConnection, RestartConnection returns a tuple, so callers get an error
        /// string next to the success flag. It also takes the location group and location that
        /// SendUserMobileAppSettings accepts.
        /// </summary>
        Task<(bool success, string error)> RestartConnection(AccountSettings userConfiguration, string applicationVersion, Guid deviceID, LocationGroup locationGroup, Location location);
        Task<ClientVersionCheckResponseMessage> ValidateApplicationVersionAsync(string currentVersion);
        Task<MobileLoginResponseMessage> AuthenticateUserAsync(string userName, string password, Guid deviceID);
        Task Logout();
        Task<MobileLoginResponseMessage> ForceUserLogoutAsync(string username, string password, Guid deviceID);
        Task<bool> SendDeviceInformation(string applicationVersion, Guid deviceID);
        Task<ResponseMessage> SendUserMobileAppSettings(LocationGroup locationGroup, Location location);
        /// <summary>
        /// The current version is passed as a double. The bool result tells the caller whether to
        /// fetch a newer configuration with GetCompanyConfiguration or GetUserConfiguration.
        /// </summary>
        Task<bool> CheckForNewCompanyConfigurationAsync(double currentVersion);
        Task<bool> CheckForNewUserConfigurationAsync(double currentVersion);
        /// <summary>
        /// Returns a version per string key. A caller can compare these versions with its own and
        /// then call GetCustomPageDefinition for a page by name.
        /// </summary>
        Task<Dictionary<string, double>> GetCurrentCustomPageVersionsAsync();
        Task<CompanySettings> GetCompanyConfiguration();
        Task<AccountSettings> GetUserConfiguration();
        Task<CustomPageLayout> GetCustomPageDefinition(string pageName);

        Task<CurrentServerVersionsResponseMessage> GetCurrentServerVersions();

        Task<UserAssignmentCountResponseMessage> GetAssignedJobCountAsync();
        Task<UserAssignedJobsResponseMessage> GetAssignedJobs();
        /// <summary>
        /// isLoaded and inProgress are nullable, so a caller can pass null for either one alongside
        /// the task statuses.
        /// </summary>
        Task<ResponseMessage> UpdateAssignedJobStatus(int jobID, bool? isLoaded, bool? inProgress, IEnumerable<AssignedTaskStatus> taskStatuses);
        Task<ResponseMessage> SubmitCompletedTasksAsync(int jobID, IEnumerable<int> taskIDs);

        /// <summary>
        /// Picking lookups take an int wave filter and a flag for wave data.
        /// GetWaveDefinitionFilters supplies the filter choices.
        /// </summary>
        Task<OrderInformationResponseMessage> GetPickableOrderInformationAsync(string orderNumber, string orderTypeFilter, string searchFilter, int waveFilter, bool includeWaveData);
        Task<WaveDefinitionFilterResponseMessage> GetWaveDefinitionFilters();
        Task<PickableOrderResponseMessage> GetPickableOrderDataAsync(IEnumerable<OrderLoadRequestData> orderData);
        /// <summary>
        /// Picked orders are submitted along with the int id of a saved session bin.
        /// </summary>
        Task<OrderSubmitResponseMessage> SubmitPickingSessionResultsAsync(IEnumerable<PickedOrder> pickedOrders, int savedSessionBinId);

        Task<OrderInformationResponseMessage> GetReceivableOrderInformationAsync(string orderNumber, string orderTypeFilter, string searchFilter);
        Task<ReceivableOrderResponseMessage> GetReceivableOrderAsync(OrderLoadRequestData orderData);
        /// <summary>
        /// Receiving submits take two flags, one for staging and one for returning inventory number
        /// ids, plus license plates given as plain strings with no bin.
        /// </summary>
        Task<OrderSubmitResponseMessage> SubmitReceivingSessionResultsAsync(bool toStaging, bool returnInventoryNumberIDs, IEnumerable<ReceivedOrder> receivedOrders, IEnumerable<string> binlessLicensePlates);

        Task<OrderInformationResponseMessage> GetManufactureOrderInformationAsync(string orderNumber, string searchFilter);
        Task<ManufactureOrderResponseMessage> GetManufactureOrderAsync(OrderLoadRequestData orderData);
        Task<OrderSubmitResponseMessage> SubmitWorkOrderIssueSessionResultAsync(WorkOrderIssue issue);
        Task<OrderSubmitResponseMessage> SubmitWorkOrderCompletionSessionResultAsync(WorkOrderCompletion workOrderCompletion);

        Task<InventoryItemResponseMessage> GetInventoryItemDataAsync(InventoryItem item);
        Task<ItemSearchResponseMessage> SearchItemsDataAsync(string itemSearchString);
        /// <summary>
        /// Every parameter after item is optional, with defaults null, false and null, so a caller
        /// can pass only the item.
        /// </summary>
        Task<ItemInventoryDataResponseMessage> GetItemInventoryDataAsync(InventoryItem item, LicensePlate licensePlateData = null, bool includeOnHand =  false, IEnumerable<string> binTypesToExclude = null);
        Task<ImageContentResponseMessage> GetImageContentAsync(string loadID, bool loadByItemID);

        Task<MoveSubmitResponseMessage> SubmitMoveOperationsAsync(MoveSubmitMessage moveSubmitMessage);
        Task<InventoryStatusResponseMessage> GetInventoryStatusListAsync();
        Task<ResponseMessage> SubmitInventoryStatusChangeAsync(InventoryStatusChangeHeader statusChangeHeader);

        Task<LoadAlternateLookupDataResponseMessage> LoadAlternateLookupData(IEnumerable<int> itemIds);

        Task<CountInformationResponseMessage> GetInventoryCountInformationAsync(string countNumber, int locationID);
        Task<InventoryCountResponseMessage> GetInventoryCountDataAsync(IEnumerable<CountInformation> countsToLoad);
        Task<InventoryCountSubmitResponseMessage> SubmitInventoryCountAsync(InventoryCountSubmitMessage submitMessage);

        Task<ValidateBinResponseMessage> ValidateBinAsync(string binName);
        /// <summary>
        /// Validation takes the item, the bin's internal id and a flag for whether the item is
        /// binned. This lets one call serve items both with and without bins.
        /// </summary>
        Task<ValidateInventoryNumberResponseMessage> ValidateInventoryNumberAsync(int itemId, string itemType, int binInternalId, string inventoryNumber, bool isBinnedItem);

        Task<BinLookupResponseMessage> LoadBinLookupDataAsync(Location location, int binInternalID, bool includeLotSerialData);
        Task<ResponseMessage> SubmitSetPreferredBin(int itemInternalID, string itemName, int binInternalID, string binName, int locationInternalID);
        Task<ResponseMessage> UpdateBinType(int binId, string binType, int locationId);

        /// <summary>
        /// Sessions are saved from a SaveSessionInfo. They are then listed, fetched and deleted by
        /// an int record id, with deletion reporting only a bool.
        /// </summary>
        Task<ResponseMessage> SaveActiveSessionAsync(SaveSessionInfo saveSessionInfo);
        Task<List<SaveSessionInfo>> GetAllSavedSessionInfoAsync();
        Task<RequestSaveSessionResponseMessage> GetSavedSession(int recordID);
        Task<bool> DeleteSavedSessionAsync(int recordID);

        Task<DataLookupResponseMessage> ExecuteCustomPageDataLookup(string lookupScript, string pageName, string controlName, string controlValue);
        /// <summary>
        /// controlData is a sequence of sequences, so callers pass control values grouped into
        /// inner sequences rather than as one flat list.
        /// </summary>
        Task<CustomPageSubmitResponseMessage> SubmitCustomPageData(CustomScreenSubmittedData screenData, IEnumerable<IEnumerable<CustomScreenSubmittedControlData>> controlData);

        Task<LicensePlateLoadResponseMessage> LicensePlateLoadAsync(string licensePlateNumber, bool returnItemData, int licensePlateInternalID);
        Task<LicensePlateSearchResponseMessage> LicensePlateSearchAsync(string licensePlateNumber, int locationID, string searchFilter);
        Task<LicensePlateValidateResponseMessage> LicensePlateValidateAsync(string licensePlateNumber);
        Task<ResponseMessage> SubmitLicensePlateData(string licensePlateNumber, int locationID, string destinationBin, int destinationBinInternalId, string memo, bool isPickable, bool executeInventoryTransfer, bool useDestinationBinAsVirtualBin, IEnumerable<LicensePlateItemData> licensePlateItems);
        Task<ResponseMessage> SubmitLicensePlateMoveAsync(int licensePlateID, int locationID, int binID);
        Task<ResponseMessage> SubmitLicensePlateBreakToBinAsync(string licensePlateNumber, int licensePlateID, int destinationLocationID, int destinationBinID);
        Task<ResponseMessage> SetLicensePlateIsPickableAsync(string licensePlateNumber, int licensePlateID, bool isPickable);
        Task<ResponseMessage> UpdateLicensePlateDataAsync(string licensePlateNumber, int licensePlateID, string memo);
        /// <summary>
        /// A split names the original plate by number and id and the new plate by number. The new
        /// plate's location, bin and pickable flag are given separately, together with the item
        /// lists for both plates.
        /// </summary>
        Task<ResponseMessage> SubmitLicensePlateSplitAsync(string orginalLicensePlateNumber, int orginalLicensePlateID, string destinationLicensePlateNumber, 
            Location newLicensePlateLocation, Bin newLicensePlateBin, bool isPickable, IEnumerable<LicensePlateItemData> orginalLicensePlateItems, IEnumerable<LicensePlateItemData> destinationLicensePlateItems);
        Task<ResponseMessage> SubmitLicensePlateBreakAsync(string licensePlateNumber, int licensePlateID);
        Task<ResponseMessage> SubmitLicensePlateCombineAsync(string destinationLicensePlateNumber, int destinationLicensePlateID, string sourceLicensePlateNumber, int sourceLicensePlateID);
        Task<ResponseMessage> UpdateLicensePlateItemsAsync(IEnumerable<LicensePlate> licensePlates);
        Task<ValidateLicensePlateSerialNumberResponseMessage> ValidateLicensePlateSerialNumber(string serialNumber);
        Task<ItemLicensePlateDataResponseMessage> GetLicensePlatesContainingItemsAsync(bool excludeUnpickableLicensePlates, IEnumerable<int> internalIDs);

        Task<TransactionLookupResponseMessage> TransactionLookupSearchAsync(string searchText, string filter);
        /// <summary>
        /// The two enum-like parameters are named without prefix through the static usings above.
        /// </summary>
        Task<LoadTransactionDetailsResponseMessage> LoadTransactionDetails(int id, OrderInformationType transactionType, ResultingTransactionInformationType resultingTransactionType);

        /// <summary>
        /// Support files are passed as a map from string keys to raw bytes. The Task has no result,
        /// so callers get no success value.
        /// </summary>
        Task SendSupportFiles(Dictionary<string, byte[]> supportFiles);

        /// <summary>
        /// Takes a List rather than an IEnumerable, so callers must build a concrete list of
        /// internal ids.
        /// </summary>
        Task<ResponseMessage> CancelRequest(List<int> internalIDs);
    }
}
