namespace BrisaRex
{
  /// <summary>
  /// SignalR hub paths and method or message names shared by client and server. Hub names are lower
  /// case paths and method names are PascalCase, and both sides must use the same strings.
  /// </summary>
  public static class VALNETIAHubRoutes
  {
    /// <summary>
    /// The DiagnosticHub to be used for server and device log file events.
    /// This is the primary communication channel to pass device and server debugging and support email files.
    /// </summary>
    public const string DiagnosticHub = "diagnostichub";

    /// <summary>
    /// On a connection to the diagnostic hub a client (server/device) must send a message
    /// to the server to start storing the information in a device specific
    /// AdminToolGroup or a App Group.
    /// </summary>
    public const string JoinMobileAppGroupRequest = "JoinMobileAppGroup";

    /// <summary>
    /// Through the client should not make a direct call, this is a live debugging feature and controls the app to
    /// start live debugging using SignalR.
    /// </summary>
    public const string StartLiveDebuggingMessage = "StartLiveDebugging";

    /// <summary>
    /// Through the client should not make a direct call, this is a live debugging feature and controls the app to
    /// stop live debugging using SignalR.
    /// </summary>
    public const string StopLiveDebuggingMessage = "StopLiveDebugging";

    /// <summary>
    /// While the client should not make this call directly, it is the communication line that sends mobile device logger file events, request
    /// using SignalR.
    /// </summary>
    public const string SendDeviceDebugEventRequest = "SendDeviceDebugEvent";

    /// <summary>
    /// Through the client should not make a direct call, this is a feature and controls the app to gather all relevant support files to that a user
    /// can email them to technology support.
    /// </summary>
    public const string GatherSupportFilesMessage = "GatherSupportFiles";

    /// <summary>
    /// The message that will be send for debug events to the devices.
    /// </summary>
    public const string ServerDebugMessage = "ServerDebugMessage";

    /// <summary>
    /// The message that will be send for debug events to the Admin tool.
    /// </summary>
    public const string DeviceDebugMessage = "DeviceDebugMessage";

    /// <summary>
    /// Sent when the server has collected its support files after a GatherSupportFiles request.
    /// </summary>
    public const string ServerSupportFilesReadyMessage = "ServerSupportFilesReady";

    /// <summary>
    /// Sent when a device has collected its support files after a GatherSupportFiles request.
    /// </summary>
    public const string DeviceSupportFilesReadyMessage = "DeviceSupportFilesReady";

    /// <summary>
    /// This server management hub is considered the "main" hub and maintains the notification needed to communicate events.
    /// This hub includes, nightly logging, forced log outs, mobile user debugging settings and device connection events.
    /// </summary>
    public const string ServerManagementHub = "servermanagementhub";

    /// <summary>
    /// The tool that will be used for Web Client SignalR connections, including nightly logs, forced log outs, and device settings.
    /// </summary>
    public const string JoinAdminToolGroupRequest = "JoinAdminToolGroup";

    /// <summary>
    /// The tool that will be used for the Web Client to request device information from a device.
    /// </summary>
    public const string SendMobileDeviceInformationRequest = "SendMobileDeviceInformation";

    /// <summary>
    /// Tells a connected client that its session has been ended by the server.
    /// </summary>
    public const string ForceLogoutMessage = "ForceLogout";

    /// <summary>
    /// The tool that will be used for Mobile App SignalR connections, including nightly logs, forced log outs, and device settings.
    /// </summary>
    public const string NewMobileDebugSettingsMessage = "NewMobileDebugSettings";

    /// <summary>
    /// A tool that will listen for events for a mobile device connecting to the server.
    /// </summary>
    public const string DeviceConnectedMessage = "DeviceConnected";

    /// <summary>
    /// A tool that will listen for events for a mobile device disconnecting from the server.
    /// </summary>
    public const string DeviceDisconnectedMessage = "DeviceDisconnected";

    /// <summary>
    /// Sent on the server management hub when a mobile user logs out.
    /// </summary>
    public const string MobileUserLoggedOutMessage = "MobileUserLoggedOut";

    /// <summary>
    /// The hub for assigned job notifications will be initialized in server configuration
    /// and provided sales system selection. If assigned jobs are not supported for the sales
    /// system the call will not connect.
    /// </summary>
    public const string AssignedJobHub = "assignedjobhub";

    /// <summary>
    /// Mobile device will call GetAssignedJobCount to verify that any assigned jobs will be
    /// called to prevent a call to get the entire list of assigned jobs.
    /// </summary>
    public const string GetAssignedJobCountRequest = "GetAssignedJobCount";

    /// <summary>
    /// Request using SignalR to call with minimal information to receive the actual assigned job
    /// information to fill in the rest of an identified assigned request.
    /// </summary>
    public const string GetAssignedJobsRequest = "GetAssignedJobs";

    /// <summary>
    /// Request using SignalR to update the job status for an inbound shipment.
    /// </summary>
    public const string UpdateJobStatusRequest = "UpdateJobStatus";

    /// <summary>
    /// Sends the finished tasks for an assigned job back to the server.
    /// </summary>
    public const string SubmitCompletedTasksRequest = "SubmitCompletedTasks";

    /// <summary>
    /// The hub for count notifications will be initialized in server configuration
    /// and provided sales system selection. If counts are not supported for the sales
    /// system the call will not connect.
    /// </summary>
    public const string CountHub = "counthub";

    /// <summary>
    /// Mobile device will call GetCountInformation with minimal information to fill in the rest of
    /// an identified count.
    /// </summary>
    public const string GetCountInformationRequest = "GetCountInformation";

    /// <summary>
    /// Gets the list of inventory counts, as opposed to the details of a single count.
    /// </summary>
    public const string GetInventoryCountsRequest = "GetInventoryCounts";

    /// <summary>
    /// The inventory hub that is responsible for making calls to the sales system
    /// to verify or lookup information about the inventory.
    /// </summary>
    public const string InventoryHub = "inventoryhub";

    /// <summary>
    /// Method names are unique only within their own hub, so a client must call them on the
    /// matching hub.
    /// </summary>
    public const string GetInventoryItemRequest = "GetInventoryItem";

    public const string ValidateInventoryNumberRequest = "ValidateInventoryNumber";

    public const string RequestInventoryStatusListRequest = "RequestInventoryStatusList";

    public const string SubmitSetPreferredBinRequest = "SubmitSetPreferredBin";

    /// <summary>
    /// The license plate hub that is responsible for making calls to the sales system
    /// to verify or lookup information about a license plate.
    /// </summary>
    public const string LicensePlateHub = "licenseplatehub";

    /// <summary>
    /// Method on LicensePlateHub that loads a license plate.
    /// </summary>
    public const string LicensePlateLoadRequest = "LicensePlateLoad";

    public const string LicensePlateSearchRequest = "LicensePlateSearch";

    public const string LicensePlateValidateRequest = "LicensePlateValidate";

    public const string SubmitLicensePlateMoveRequest = "SubmitLicensePlateMove";

    public const string SubmitLicensePlateIsPickableRequest = "SubmitLicensePlateIsPickable";

    public const string SubmitLicensePlateUpdateDataRequest = "SubmitLicensePlateUpdateData";

    public const string SubmitLicensePlateBreakRequest = "SubmitLicensePlateBreak";

    public const string SubmitLicensePlateBreakToBinRequest = "SubmitLicensePlateBreakToBin";

    public const string ValidateLicensePlateSerialNumberRequest = "ValidateLicensePlateSerialNumber";

    /// <summary>
    /// The manufacturing hub that is responsible for making calls to the sales system
    /// to verify or lookup information about a work order and making submissions.
    /// </summary>
    public const string ManufacturingHub = "manufacturinghub";

    /// <summary>
    /// Method on ManufacturingHub that gets work order information.
    /// </summary>
    public const string GetOrderInformationRequest = "GetOrderInformation";

    /// <summary>
    /// The picking hub that is responsible for making calls to the sales system
    /// to verify or lookup information about a picking task and perform the necessary tasks.
    /// </summary>
    public const string PickingHub = "pickinghub";

    /// <summary>
    /// The picking hub cancel operation request used for cancelling the SignalR events such as the Picking Order and Submission.
    /// </summary>
    public const string CancelRequest = "CancelRequest";

    /// <summary>
    /// The receiving hub that is responsible for making calls to the sales system
    /// to verify or lookup information about receiving orders and submitting receipts.
    /// </summary>
    public const string ReceivingHub = "receivinghub";

    /// <summary>
    /// The configuration hub that is responsible for making calls to the server
    /// to be able to download application information, such as custom page and mobile
    /// configuration files.
    /// </summary>
    public const string ConfigurationHub = "configurationhub";

    /// <summary>
    /// Method on ConfigurationHub that delivers a user's mobile app settings.
    /// </summary>
    public const string UserMobileApplicationSettingsMessage = "UserMobileApplicationSettings";

    /// <summary>
    /// Method on ConfigurationHub that fetches mobile debugging settings.
    /// </summary>
    public const string GetMobileDebuggingSettingsMessage = "GetMobileDebuggingSettings";

    /// <summary>
    /// The hub for sending sales system status messages.
    /// </summary>
    public const string StatusMessageHub = "statusmessagehub";

    /// <summary>
    /// The info operation status type will display severity in mobile applications.
    /// </summary>
    public const string StatusOperationInfoMessage = "StatusOperationInfo";

    /// <summary>
    /// General status message sent on StatusMessageHub, alongside the info severity message above.
    /// </summary>
    public const string StatusMessage = "StatusMessage";

    /// <summary>
    /// Group names used with JoinAdminToolGroup and JoinMobileAppGroup so that messages reach only
    /// admin tools or only mobile apps.
    /// </summary>
    public const string AdminToolGroup = "AdminTool";

    public const string MobileAppGroup = "MobileApp";
  }
}
