namespace BrisaRex.ConfigurationObjects
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Linq;

  using BrisaRex.DataObjects;

  /// <summary>
  /// SalesSystem will store the server settings to connect to the selected sales system
  /// based on the type selected.
  /// NetSuite: It will store the server URL, Account, Consumer Key and Consumer Secret, Token Key and Token Secret to all for connecting to the sales system.
  /// </summary>
  public class SalesSystemGlobalConfiguration
  {
    # region Constants
    /// <summary>
    /// The only authentication type supported; the XML constructor always ends with
    /// AuthenticationType set to this value, whatever was stored.
    /// </summary>
    public const string NetSuiteOAuthText = "OAuth";

    /// <summary>
    /// The sales order transaction type as defined by NetSuite.
    /// </summary>
    public const string SalesOrder = "Sales Order";

    /// <summary>
    /// The transfer order transaction type as defined by NetSuite.
    /// </summary>
    public const string TransferOrder = "Transfer Order";

    /// <summary>
    /// The text for the any location option for
    /// </summary>
    public const string AnyLocation = "Any Location";

    /// <summary>
    /// The text for the any order type option for wave definition settings.
    /// </summary>
    public const string AnyOrderType = "Any Order Type";

    /// <summary>
    /// Represents the item fulfillment ship status to use the system default.
    /// </summary>
    public const string ItemFulfillmentShipStatusDefault = "Use System Default";

    /// <summary>
    /// Represents the text value for Picked item fulfillment status.
    /// </summary>
    public const string ItemFulfillmentShipStatusPicked = "Picked";

    /// <summary>
    /// Represents the text value for Packed item fulfillment status.
    /// </summary>
    public const string ItemFulfillmentShipStatusPacked = "Packed";

    /// <summary>
    /// Represents the text value for Shipped item fulfillment status.
    /// </summary>
    public const string ItemFulfillmentShipStatusShipped = "Shipped";

    /// <summary>
    /// Represents the text value for the transaction record type.
    /// </summary>
    public const string TransactionRecordType = "Transaction";

    /// <summary>
    /// Represents the text for the order transaction sub record type.
    /// </summary>
    public const string OrderTransactionType = "Order";

    /// <summary>
    /// Represents the text for the submit transaction sub record type.
    /// </summary>
    public const string SubmitTransactionType = "Submit";

    /// <summary>
    /// The item record type used for default values, custom fields and custom column reads.
    /// </summary>
    public const string ItemRecordType = "Item";

    /// <summary>
    /// The inventory number record type used for custom field and custom column reads.
    /// </summary>
    public const string InventoryNumberRecordType = "Inventory Number";

    /// <summary>
    /// The bin record type used for custom field and custom column reads.
    /// </summary>
    public const string BinRecordType = "Bin";

    /// <summary>
    /// Matched against the "system" attribute in HasRequiredLoginInformation; any other value fails
    /// the login check.
    /// </summary>
    public const string SalesSystemTypeNetSuite = "NetSuite";

    # endregion Constants

    /// <summary>
    /// Starts every list empty rather than null, so callers can add to them and ToXML can skip them
    /// when nothing was added.
    /// </summary>
    public SalesSystemGlobalConfiguration()
    {
      FulfillmentStatuses = new List<FulfillmentStatus>();
      DefaultFieldValues = new List<DefaultFieldValue>();
      CustomFields = new List<CustomField>();
    }

    /// <summary>
    /// Reads a SalesSystem element written by ToXML. A null element gives an empty configuration
    /// that still uses OAuth. Encrypted fields that are missing or blank stay null instead of being
    /// passed to DecryptValue.
    /// </summary>
    public SalesSystemGlobalConfiguration(XElement salesSystemElement)
      : this()
    {
      if (salesSystemElement != null)
      {
        // Stored as a plain attribute, not encrypted, so the sales system type can be read without
        // decrypting.
        System = salesSystemElement.Attribute("system")?.Value;

        var encryptedNodeValue = salesSystemElement.Element("AuthenticationType")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          AuthenticationType = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("AccountID")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          AccountID = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("ApplicationID")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          ApplicationID = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("RoleID")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          RoleID = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("ConsumerKey")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          ConsumerKey = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("ConsumerSecret")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          ConsumerSecret = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("TokenKey")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          TokenKey = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("TokenSecret")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          TokenSecret = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("EventNotificationServer")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          EventNotificationServer = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("EventNotificationCompany")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          EventNotificationCompany = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        encryptedNodeValue = salesSystemElement.Element("EventNotificationToken")?.Value;
        if (!string.IsNullOrWhiteSpace(encryptedNodeValue))
        {
          EventNotificationToken = SecurityCommon.DecryptValue(encryptedNodeValue);
        }

        // Flags and the sort key column are stored as plain text; a missing element falls back to
        // false or an empty string.
        UseAdvancedBin = ConfigurationHelpers.ParseBool(salesSystemElement.Element("UseAdvancedBin"), false);
        InventoryStatusEnabled = ConfigurationHelpers.ParseBool(salesSystemElement.Element("InventoryStatusEnabled"), false);
        CustomBinSortKeyColumn = ConfigurationHelpers.ParseString(salesSystemElement.Element("CustomBinSortKeyColumn"), string.Empty);
        UseBinNameForEmptySortKey = ConfigurationHelpers.ParseBool(salesSystemElement.Element("UseBinNameForEmptySortKey"), false);
        AssociateBinToItem = ConfigurationHelpers.ParseBool(salesSystemElement.Element("AssociateBinToItem"), false);
        HandleQuantityDifference = ConfigurationHelpers.ParseBool(salesSystemElement.Element("HandleQuantityDifference"), false);

        // Each child must contain a Location element, because Element("Location") is dereferenced
        // directly and a missing one throws a NullReferenceException.
        var fulfillmentStatusesElement = salesSystemElement.Element("FulfillmentStatuses");
        if (fulfillmentStatusesElement != null && fulfillmentStatusesElement.HasElements)
        {
          foreach (var fulfillmentStatusElement in fulfillmentStatusesElement.Elements())
          {
            var location = new Location();
            var fulfillmentStatus = new FulfillmentStatus();

            // A missing or unparsable InternalID becomes 0.
            location.InternalID = ConfigurationHelpers.ParseInt(fulfillmentStatusElement.Element("Location").Element("InternalID"), 0);
            location.LocationName = ConfigurationHelpers.ParseString(fulfillmentStatusElement.Element("Location").Element("Name"), "");
            fulfillmentStatus.Location = location;
            fulfillmentStatus.OrderType = ConfigurationHelpers.ParseString(fulfillmentStatusElement.Element("OrderType"), "");
            fulfillmentStatus.Status = ConfigurationHelpers.ParseString(fulfillmentStatusElement.Element("Status"), "");

            FulfillmentStatuses.Add(fulfillmentStatus);
          }
        }

        // Child element names are not checked; ToXML writes them as FieldValue, but any name is
        // accepted here.
        var defaultFieldValuesElement = salesSystemElement.Element("DefaultFieldValues");
        if (defaultFieldValuesElement != null && defaultFieldValuesElement.HasElements)
        {
          foreach (var defaultValueElement in defaultFieldValuesElement.Elements())
          {
            var defaultFieldValue = new DefaultFieldValue();

            defaultFieldValue.DefaultValue = ConfigurationHelpers.ParseString(defaultValueElement.Element("DefaultValue"), "");
            defaultFieldValue.FieldID = ConfigurationHelpers.ParseString(defaultValueElement.Element("FieldID"), "");
            defaultFieldValue.RecordType = ConfigurationHelpers.ParseString(defaultValueElement.Element("RecordType"), "");

            DefaultFieldValues.Add(defaultFieldValue);
          }
        }

        // Unlike the other lists this one has no HasElements check, but Elements() on an empty
        // element simply yields nothing.
        var customFieldsElement = salesSystemElement.Element("CustomFields");
        if (customFieldsElement != null)
        {
          foreach (var customFieldElement in customFieldsElement.Elements())
          {
            var customField = new CustomField();

            customField.ID = ConfigurationHelpers.ParseInt(customFieldElement.Element("ID"), 0);
            // Entries whose ID is missing, unparsable or zero are dropped, so a saved field with
            // ID 0 disappears on the next load.
            if (customField.ID != 0)
            {
              customField.FieldID = ConfigurationHelpers.ParseString(customFieldElement.Element("Name"), "");
              customField.RecordType = ConfigurationHelpers.ParseString(customFieldElement.Element("Record"), "");
              customField.SubRecordType = ConfigurationHelpers.ParseString(customFieldElement.Element("SubRecord"), "");

              CustomFields.Add(customField);
            }
          }
        }
      }

      // Both branches assign OAuth, so any stored authentication type is replaced with OAuth.
      if (AuthenticationType == NetSuiteOAuthText)
      {
        AuthenticationType = NetSuiteOAuthText;
      }
      else
      {
        AuthenticationType = NetSuiteOAuthText;
      }
    }

    /// <summary>
    /// Sales system type, for example SalesSystemTypeNetSuite; it decides which login checks apply.
    /// </summary>
    public string System { get; set; }

    /// <summary>
    /// Gets or sets the authentication type used to connect to NetSuite.
    /// </summary>
    /// <remarks>Defaults to OAuth.</remarks>
    public string AuthenticationType { get; set; }

    /// <summary>
    /// NetSuite account identifier; required for login.
    /// </summary>
    public string AccountID { get; set; }

    /// <summary>
    /// Required for login, along with the account ID.
    /// </summary>
    public string ApplicationID { get; set; }

    /// <summary>
    /// Stored and encrypted, but not required by HasRequiredLoginInformation.
    /// </summary>
    public string RoleID { get; set; }

    /// <summary>
    /// Gets or sets the OAuth key value used to authenticate requests to NetSuite.
    /// </summary>
    public string ConsumerKey { get; set; }

    /// <summary>
    /// Gets or sets the OAuth secret value used to authenticate requests to NetSuite.
    /// </summary>
    public string ConsumerSecret { get; set; }

    /// <summary>
    /// Gets or sets the OAuth token key value unique to a specific user associated with the token secret.
    /// </summary>
    public string TokenKey { get; set; }

    /// <summary>
    /// Gets or sets the OAuth token secret unique to a specific user associated with the token key.
    /// </summary>
    public string TokenSecret { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to use the NetSuite bin and or lot/serial number features.
    /// </summary>
    public bool UseAdvancedBin { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to use the NetSuite inventory status features.
    /// </summary>
    /// <remarks>
    /// The feature requires a setting on the inventory detail record to be enabled for the status feature, which forces the line
    /// to be set as receiving.
    /// </remarks>
    public bool InventoryStatusEnabled { get; set; }

    /// <summary>
    /// Gets or sets a custom bin sort key column name.
    /// </summary>
    public string CustomBinSortKeyColumn { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to use the Bin Name as the Bin Sort Key value when the Bin Sort Key is null or empty.
    /// </summary>
    public bool UseBinNameForEmptySortKey { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to associate bin to an item when receiving.
    /// </summary>
    public bool AssociateBinToItem { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to assign other bins during an item receipt for a different put away quantity.
    /// </summary>
    public bool HandleQuantityDifference { get; set; }

    /// <summary>
    /// Gets or sets the saved statuses for the item fulfillment ship status feature.
    /// </summary>
    public List<FulfillmentStatus> FulfillmentStatuses { get; set; }

    /// <summary>
    /// Gets or sets the default values for header and or line values during an item receipt.
    /// </summary>
    public List<DefaultFieldValue> DefaultFieldValues { get; set; }

    /// <summary>
    /// Gets or sets the custom fields that will be shown and display name as the Field ID over the field ID.
    /// </summary>
    public List<CustomField> CustomFields { get; set; }

    /// <summary>
    /// Gets or sets the company used for the event notification requests.
    /// </summary>
    public string EventNotificationCompany { get; set; }

    /// <summary>
    /// Gets or sets the URL link for the server that should handle the event notification requests.
    /// </summary>
    public string EventNotificationServer { get; set; }

    /// <summary>
    /// Gets or sets the RESTlet validation and security token to be used when making requests from the event notification to the mobile server
    /// when making requests to run waves and refresh waves.
    /// </summary>
    public string EventNotificationToken { get; set; }

    /// <summary>
    /// Returns the authentication types the settings can offer; at present it holds only OAuth.
    /// </summary>
    public static IEnumerable<string> GetAllNetSuiteAuthenticationTypeText()
    {
      var authenticationTypes = new List<string>();

      authenticationTypes.Add(NetSuiteOAuthText);

      return authenticationTypes;
    }

    /// <summary>
    /// Retrieve the item fulfillment ship statuses that can are available for use.
    /// </summary>
    /// <returns>Returns the string list of fulfillment statuses.</returns>
    public static IEnumerable<string> GetAllItemFulfillmentShipStatusText()
    {
      var itemFulfillmentShipStatus = new List<string>();

      itemFulfillmentShipStatus.Add(ItemFulfillmentShipStatusDefault);
      itemFulfillmentShipStatus.Add(ItemFulfillmentShipStatusPicked);
      itemFulfillmentShipStatus.Add(ItemFulfillmentShipStatusPacked);
      itemFulfillmentShipStatus.Add(ItemFulfillmentShipStatusShipped);
      return itemFulfillmentShipStatus;
    }

    /// <summary>
    /// Determine if the required values are set for login.
    /// </summary>
    /// <returns>True indicates that all required information is supplied for login.</returns>
    public bool HasRequiredLoginInformation()
    {
      // Returns false for any System value other than NetSuite, including null.
      bool loginInfoVerified = false;

      switch (this.System)
      {
        case SalesSystemTypeNetSuite:   // NetSuite
          {
            // RoleID and the event notification fields are not part of this check.
            if (string.IsNullOrWhiteSpace(this.System) || string.IsNullOrWhiteSpace(this.AuthenticationType) ||
                string.IsNullOrWhiteSpace(this.AccountID) || string.IsNullOrWhiteSpace(this.ApplicationID) ||
                string.IsNullOrWhiteSpace(this.ConsumerKey) || string.IsNullOrWhiteSpace(this.ConsumerSecret) ||
                string.IsNullOrWhiteSpace(this.TokenKey) || string.IsNullOrWhiteSpace(this.TokenSecret))
            {
              loginInfoVerified = false;
            }
            else
            {
              loginInfoVerified = true;
            }

            break;
          }
      }

      return loginInfoVerified;
    }

    /// <summary>
    /// Writes the whole configuration. error is always returned empty. Credential and event
    /// notification fields go through EncryptValue, while flags and lists are written as plain
    /// text. Element names must match the ones the XElement constructor reads.
    /// </summary>
    public XElement ToXML(out string error)
    {
      error = string.Empty;

      var salesSystem = new XElement("SalesSystem");
      salesSystem.SetAttributeValue("system", this.System);

      var authType = new XElement("AuthenticationType", SecurityCommon.EncryptValue(this.AuthenticationType));

      salesSystem.Add(authType);

      var accountID = new XElement("AccountID", SecurityCommon.EncryptValue(this.AccountID));

      salesSystem.Add(accountID);

      var appID = new XElement("ApplicationID", SecurityCommon.EncryptValue(this.ApplicationID));

      salesSystem.Add(appID);

      var roleID = new XElement("RoleID", SecurityCommon.EncryptValue(this.RoleID));

      salesSystem.Add(roleID);

      var consumerKey = new XElement("ConsumerKey", SecurityCommon.EncryptValue(this.ConsumerKey));

      salesSystem.Add(consumerKey);

      var consumerSecret = new XElement("ConsumerSecret", SecurityCommon.EncryptValue(this.ConsumerSecret));

      salesSystem.Add(consumerSecret);

      var tokenKey = new XElement("TokenKey", SecurityCommon.EncryptValue(this.TokenKey));

      salesSystem.Add(tokenKey);

      var tokenSecret = new XElement("TokenSecret", SecurityCommon.EncryptValue(this.TokenSecret));

      salesSystem.Add(tokenSecret);

      var eventNotificationServer = new XElement("EventNotificationServer", SecurityCommon.EncryptValue(this.EventNotificationServer));

      salesSystem.Add(eventNotificationServer);

      var eventNotificationCompanyScriptID = new XElement("EventNotificationCompany", SecurityCommon.EncryptValue(this.EventNotificationCompany));

      salesSystem.Add(eventNotificationCompanyScriptID);

      var eventNotificationToken = new XElement("EventNotificationToken", SecurityCommon.EncryptValue(this.EventNotificationToken));

      salesSystem.Add(eventNotificationToken);

      var useAdvancedBin = new XElement("UseAdvancedBin", this.UseAdvancedBin);

      salesSystem.Add(useAdvancedBin);

      var inventoryStatusEnabled = new XElement("InventoryStatusEnabled", this.InventoryStatusEnabled);

      salesSystem.Add(inventoryStatusEnabled);

      var customBinSortKeyColumn = new XElement("CustomBinSortKeyColumn", this.CustomBinSortKeyColumn);

      salesSystem.Add(customBinSortKeyColumn);

      var useBinNameForEmptySortKey = new XElement("UseBinNameForEmptySortKey", this.UseBinNameForEmptySortKey);

      salesSystem.Add(useBinNameForEmptySortKey);
      
      var associateBinToItem = new XElement("AssociateBinToItem", this.AssociateBinToItem);

      salesSystem.Add(associateBinToItem);

      var handleQuantityDifference = new XElement("HandleQuantityDifference", this.HandleQuantityDifference);

      salesSystem.Add(handleQuantityDifference);

      // Empty or null lists are left out entirely; the constructor reads a missing element as an
      // empty list.
      if (FulfillmentStatuses != null && FulfillmentStatuses.Count > 0)
      {
        var fulfilmentStatuses = new XElement("FulfillmentStatuses");

        foreach (var fulfillmentStatus in FulfillmentStatuses)
        {
          // The wrapper element is named Status and has a Status child; the reader only looks at
          // the child.
          var statusElement = new XElement("Status");
          var locationElement = new XElement("Location");

          // Every status must have a non-null Location, or this line throws.
          locationElement.Add(new XElement("InternalID", fulfillmentStatus.Location.InternalID));
          locationElement.Add(new XElement("Name", fulfillmentStatus.Location.LocationName));
          statusElement.Add(locationElement);
          statusElement.Add(new XElement("OrderType", fulfillmentStatus.OrderType));
          statusElement.Add(new XElement("Status", fulfillmentStatus.Status));

          fulfilmentStatuses.Add(statusElement);
        }

        salesSystem.Add(fulfilmentStatuses);
      }

      if (DefaultFieldValues != null && DefaultFieldValues.Count > 0)
      {
        var defaultFieldValues = new XElement("DefaultFieldValues");

        foreach (var defaultFieldValue in DefaultFieldValues)
        {
          var fieldValueElement = new XElement("FieldValue");

          fieldValueElement.Add(new XElement("RecordType", defaultFieldValue.RecordType));
          fieldValueElement.Add(new XElement("FieldID", defaultFieldValue.FieldID));
          fieldValueElement.Add(new XElement("DefaultValue", defaultFieldValue.DefaultValue));

          defaultFieldValues.Add(fieldValueElement);
        }

        salesSystem.Add(defaultFieldValues);
      }

      if (CustomFields != null && CustomFields.Count > 0)
      {
        var customFields = new XElement("CustomFields");

        foreach (var customField in CustomFields)
        {
          var customFieldElement = new XElement("Field");

          // An ID of 0 is written here but is skipped when the XML is read back.
          customFieldElement.Add(new XElement("ID", customField.ID));
          customFieldElement.Add(new XElement("Record", customField.RecordType));
          customFieldElement.Add(new XElement("SubRecord", customField.SubRecordType));
          customFieldElement.Add(new XElement("Name", customField.FieldID));

          customFields.Add(customFieldElement);
        }

        salesSystem.Add(customFields);
      }

      return salesSystem;
    }
  }
}
