/*
 * Defines the HTTP route strings as constants, each base route followed by the sub routes that
 * belong under it. A full path is the base plus a sub route, so "/picking" with "order" gives
 * "/picking/order". The same sub route text, such as "submit", appears under several bases and is
 * told apart only by its base. Braced segments are route parameters that stand for a per-request
 * value.
 */
namespace BrisaRex
{
  /// <summary>
  /// This class holds all of the web route values that will be shared by both the client
  /// and server side so that when changes need to occur they are made in a single location.
  /// </summary>
  /// <remarks>
  /// The base routes start with "/" and the sub routes are relative to their base route.
  /// </remarks>
  public static class OMWHTTPRoutes
  {
    /// <summary>
    /// Base for the session sub routes that follow; with MobileSessionLoginWebRoute the full path
    /// is "/mobile_session/login".
    /// </summary>
    public const string MobileSessionWebRoute = "/mobile_session";

    public const string MobileSessionLoginWebRoute = "login";

    public const string MobileSessionLogoutWebRoute = "logout";

    /// <summary>
    /// Extends the plain logout sub route by one segment, giving "/mobile_session/logout/force", so
    /// the two paths stay distinct.
    /// </summary>
    public const string MobileSessionForceLogoutWebRoute = "logout/force";

    public const string PickingWebRoute = "/picking";

    public const string PickingWaveDefinitionWebRoute = "wavedefinition";

    public const string PickingOrderWebRoute = "order";

    /// <summary>
    /// Same text as the receiving, custom page and count submit sub routes; only the "/picking"
    /// base makes "/picking/submit" distinct.
    /// </summary>
    public const string PickingSubmitResultsWebRoute = "submit";

    public const string ReceivingWebRoute = "/receiving";

    public const string ReceivingOrderWebRoute = "order";

    public const string ReceivingSubmitReceiptResultsWebRoute = "submit";

    /// <summary>
    /// Nests one segment below the receipt submit path, giving
    /// "/receiving/submit/inboundshipmentsubmit".
    /// </summary>
    public const string ReceivingSubmitInboundShipmentResultsWebRoute = "submit/inboundshipmentsubmit";

    public const string InventoryWebRoute = "/inventory";

    /// <summary>
    /// The {id} segment is a route parameter, so "/inventory/item/search/ABC" carries ABC as its
    /// value.
    /// </summary>
    public const string InventoryItemSearchWebRoute = "item/search/{id}";

    public const string InventoryItemInventoryDataWebRoute = "item/inventory";

    public const string InventoryItemTransferWebRoute = "item/transfer";

    public const string InventoryItemLicensePlateDataWebRoute = "item/licenseplatedata";

    public const string InventoryStatusWebRoute = "inventorystatus";

    /// <summary>
    /// The two image paths differ only by the "item/" prefix: "/inventory/image/{id}" versus
    /// "/inventory/item/image/{id}".
    /// </summary>
    public const string InventoryEncodedImageDataWithIDWebRoute = "image/{id}";

    public const string InventoryItemEncodedImageDataWithIDWebRoute = "item/image/{id}";

    /// <summary>
    /// Same text as SalesSystemValidateBin; the bases "/inventory" and "/sales_system" keep the two
    /// full paths apart.
    /// </summary>
    public const string InventoryBinValidateWebRoute = "validate/bin";

    public const string InventoryLoadBinContentsWebRoute = "bin/contents";

    public const string InventoryUpdateBinTypeWebRoute = "bin/type";

    public const string InventoryLoadAlternateLookupDataWebRoute = "alternatelookups";

    public const string ManufacturingWebRoute = "/manufacturing";

    public const string ManufacturingOrderWebRoute = "order";

    public const string ManufacturingIssueSubmitWebRoute = "submit/issue";

    public const string ManufacturingCompletionSubmitWebRoute = "submit/completion";

    public const string SaveSessionWebRoute = "/save_session";

    public const string SaveSessionInfoWebRoute = "info";

    public const string SaveSessionDataWebRoute = "data";

    /// <summary>
    /// Shares the "data" segment with SaveSessionDataWebRoute and adds a parameter, so
    /// "/save_session/data" and "/save_session/data/7" are separate paths.
    /// </summary>
    public const string SaveSessionDataWithIDWebRoute = "data/{id}";

    public const string LicensePlateWebRoute = "/license_plate";

    public const string LicensePlateSubmitLicensePlateDataWebRoute = "submit/data";

    public const string LicensePlateUpdateItemsWebRoute = "update/items";

    public const string LicensePlateSubmitLicensePlateSplitWebRoute = "submit/split";

    public const string LicensePlateSubmitLicensePlateCombineWebRoute = "submit/combine";

    public const string CustomPageWebRoute = "/custom_page";

    public const string CustomPageLookupWebRoute = "lookup";

    public const string CustomPageSubmitWebRoute = "submit";

    public const string CountWebRoute = "/count";

    public const string CountSubmitWebRoute = "submit";

    public const string TransactionWebRoute = "/transaction";

    public const string TransactionLookupWebRoute = "lookup";

    public const string TransactionDetailsWebRoute = "details";

    /// <summary>
    /// No sub route constant follows this base in this class, so it is a full path on its own.
    /// </summary>
    public const string DeviceInfoWebRoute = "/device_info";

    public const string MobileUserManagementWebRoute = "/user_management";

    public const string MobileUserManagementMobileUserWebRoute = "mobile_user";

    public const string MobileUserManagementMobileUserWithIDWebRoute = "mobile_user/{id}";

    public const string MobileUserManagementAssignedJobsWebRoute = "mobile_user/assignedjobs";

    public const string MobileUserManagementAssignmentsWithIDWebRoute = "mobile_user/assignments/{id}";

    public const string AdminUserManagementWebRoute = "/admin_management";

    public const string DesktopAdminSessionWebRoute = "/admin_session";

    public const string DesktopAdminSessionLoginWebRoute = "login";

    public const string DesktopAdminSessionLogoutWebRoute = "logout";

    public const string UserGroupManagementWebRoute = "/group_management";

    public const string UserGroupManagementGroupWebRoute = "user_group";

    public const string UserGroupManagementGroupWithIDWebRoute = "user_group/{id}";

    /// <summary>
    /// The {id} parameter sits mid-path, so "/group_management/user_group/12/assignment_count"
    /// carries the group value before the fixed last segment.
    /// </summary>
    public const string UserGroupManagementGroupAssignmentCountWebRoute = "user_group/{id}/assignment_count";

    public const string ServerManagementWebRoute = "/server_management";

    public const string ServerManagementLicensedFeaturesWebRoute = "licensed_features";

    public const string ServerManagementMobileUserWebRoute = "mobile_user";

    public const string ServerManagementDeviceWebRoute = "device";

    /// <summary>
    /// Has no leading "/", so by the stated convention it is relative; joined to the base above it,
    /// it gives "/server_management/server_settings".
    /// </summary>
    public const string ServerSettingsWebRoute = "server_settings";

    public const string SalesSystemWebRoute = "/sales_system";

    public const string SalesSystemAccountSettingsWebRoute = "account_settings";

    public const string SalesSystemAvailableLocationsWebRoute = "location";

    public const string SalesSystemMobileUserWebRoute = "mobile_user";

    /// <summary>
    /// The constants in this group drop the WebRoute suffix but are sub routes of "/sales_system"
    /// like the others, e.g. "/sales_system/validate/column".
    /// </summary>
    public const string SalesSystemValidateCustomColumn = "validate/column";

    public const string SalesSystemWaveData = "wave";

    public const string SalesSystemValidateBin = "validate/bin";

    public const string SalesSystemUpdateVirtualBinTypesWebRoute = "update/virtual_bin_types";

    public const string SupportFilesWebRoute = "/support_files";

    /// <summary>
    /// The whole sub route is the parameter, so the full path is "/support_files/{id}".
    /// </summary>
    public const string SupportFilesWebRouteGetWithID = "{id}";

    public const string NetSuiteEventWebRoute = "/netsuite_event";

    public const string NetSuiteEventWaveDefinitionWebRoute = "wave_definition";

    /// <summary>
    /// Has the same segment count as the {id} form below, so the literal "run" also fits that
    /// pattern's shape.
    /// </summary>
    public const string NetSuiteEventWaveDefinitionRunWebRoute = "wave_definition/run";

    public const string NetSuiteEventWaveDefinitionWithIDWebRoute = "wave_definition/{id}";

    public const string ConfigurationWebRoute = "/configuration";

    public const string ConfigurationCompanyConfigurationWebRoute = "company";

    public const string ConfigurationCompanyConfigurationWithIDWebRoute = "company/{company}";

    /// <summary>
    /// The {company} parameter sits before the fixed last segment, e.g.
    /// "/configuration/company/c1/current_version".
    /// </summary>
    public const string ConfigurationCompanyConfigurationCurrentVersionWebRoute = "company/{company}/current_version";

    public const string ConfigurationMobileUserConfigurationWebRoute = "mobile_user";

    public const string ConfigurationMobileUserConfigurationWithIDWebRoute = "mobile_user/{username}";

    public const string ConfigurationMobileUserConfigurationCurrentVersionWebRoute = "mobile_user/{username}/current_version";

    public const string ConfigurationCustomPageWebRoute = "custom_page";

    public const string ConfigurationCustomPageWithIDWebRoute = "custom_page/{pagename}";

    /// <summary>
    /// Uses a {company} parameter where ConfigurationCustomPageWithIDWebRoute uses {pagename}; the
    /// extra "current_versions" segment gives the two paths different lengths.
    /// </summary>
    public const string ConfigurationCustomPageCurrentVersionsWebRoute = "custom_page/{company}/current_versions";

    public const string ConfigurationMobileAppSettingsWebRoute = "mobile_settings";

    public const string ConfigurationMobileAppDebugSettingsWebRoute = "mobile_settings/{company}/debug";

    public const string VersionCheckWebRoute = "/version";

    public const string ConcurrentUserCountWebRoute = "/concurrentusercount";

    public const string WebAdminWebRoute = "/web_admin";

    /// <summary>
    /// The last segment carries the email parameter; the add and delete mapping sub routes carry no
    /// parameter in their path.
    /// </summary>
    public const string WebAdminGetMappingsWithIDWebRoute = "get_mappings/{emailaddr}";

    public const string WebAdminAddMappingWebRoute = "add_mapping";

    public const string WebAdminDeleteMappingWebRoute = "delete_mapping";
  }
}
