/*
 * Sends manufacturing completions and inventory moves to the server as JSON over HTTP POST, and
 * fetches inventory data through an HTTP GET or through the inventory SignalR hub. Each outcome
 * becomes a typed response message, and failures are returned as Error true with an ErrorMessage
 * rather than thrown. Each request method first checks the shared demoMode flag. Outside demo mode
 * it reads the connection settings and session state kept on the class and stamps the company,
 * user, session id and status-hub connection id onto its request. Failures are published on the
 * Prism event aggregator as LoggingRequestEvent entries, and some also as
 * AppCenterRequestErrorEvent reports. SerializeForLog strips the session id before a request is
 * logged.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Events;
using BrisaRex.Events;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.DataObjects;
using BrisaRex.MessageObjects;
using Microsoft.AspNetCore.SignalR.Client;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Linq;
using System.Text;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        #region Manufacturing functions
        /// <summary>
        /// Posts the completion to /manufacturing/submit/completion and maps the HTTP status onto
        /// an OrderSubmitResponseMessage. In demo mode nothing is sent and a message with Error
        /// false comes back. Outside demo mode, any failure raised inside the try becomes an Error
        /// true message instead of an exception. Timeouts, transport errors and bad JSON are all
        /// handled there.
        /// </summary>
        public async Task<OrderSubmitResponseMessage> SubmitWorkOrderCompletionSessionResultAsync(WorkOrderCompletion workOrderCompletion)
        {
            string contentString;
            // A new client is built on each call, so the timeout and base address set below apply
            // only to this one request.
            HttpClient serverRequest = new HttpClient();
            HttpResponseMessage serverResponse = null;
            OrderSubmitResponseMessage submitResponseMessage = null;
            // Declared outside the try so that the general catch can log it and attach it to the
            // error report. It stays null if the failure comes before it is built.
            WorkOrderCompletionSubmitMessage submitMessage = null;

            // In demo mode the whole network path is skipped and the else branch at the end
            // reports success.
            if (!demoMode)
            {
                // TimeSpan(0, 5, 0) is five minutes. When it elapses, HttpClient cancels the call
                // with a TaskCanceledException, which the first catch turns into the timed-out
                // message.
                serverRequest.Timeout = new TimeSpan(0, 5, 0);
                // serverAddress must hold the host and optional port without a scheme, because the
                // scheme is prefixed here. The request path starts with "/", so any path segment
                // inside serverAddress is replaced when the relative path is resolved against this
                // base.
                if (secureConnection)
                {
                    serverRequest.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    serverRequest.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // Building the message inside the try means a failure while reading the
                    // identity fields, such as the status hub connection id, is reported like any
                    // other send failure.
                    submitMessage = new WorkOrderCompletionSubmitMessage();

                    submitMessage.CompanyName = this.Company;
                    submitMessage.WorkOrderCompletion = workOrderCompletion;
                    submitMessage.RequestingUsername = this.Username;
                    submitMessage.SessionID = this.sessionID;
                    // Lets the server address status updates for this submission to this client's
                    // status-hub connection.
                    submitMessage.ClientStatusMessageSignalRID = statusMessageHub.ConnectionId;

                    // The message is serialized with the default Newtonsoft settings and sent as a
                    // UTF-8 body with the application/json content type.
                    var data = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    // PostAsync completes for any HTTP status, so 4xx and 5xx replies reach the
                    // switch below. Only transport failures and timeouts throw into the catch
                    // blocks.
                    serverResponse = await serverRequest.PostAsync("/manufacturing/submit/completion", data);

                    // The body is read before the status is checked so that every branch of the
                    // switch, and the error report, can quote it.
                    contentString = await serverResponse.Content.ReadAsStringAsync();
                    // Serializing a string wraps it in quotes and escapes it. A body such as
                    // {"Error":false} is logged as "{\"Error\":false}", and embedded line breaks
                    // become \n, so the entry stays on one line.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitWorkOrderCompletionSessionResultAsync", "Response: " + JsonConvert.SerializeObject(contentString), LoggingData.LoggingLevel.MajorDebugLogEvent));

                    // Every status ends with submitResponseMessage assigned, because the default
                    // branch catches whatever the named cases do not.
                    switch (serverResponse.StatusCode)
                    {
                        case System.Net.HttpStatusCode.OK:
                            // Only a 200 body is parsed into the typed message. Error and
                            // ErrorMessage values set by the server in that body are passed back
                            // to the caller unchanged.
                            submitResponseMessage = JsonConvert.DeserializeObject<OrderSubmitResponseMessage>(contentString);
                            break;
                        case System.Net.HttpStatusCode.BadRequest:
                            // A 400 is turned into text in one of three ways. A JSON body such as
                            // {"Message":"Bin missing"} gives "Bad request sent to server, failed
                            // to submit completion. Bin missing". JSON without that key, or a body
                            // IsJSONString does not accept, has the whole raw body appended
                            // instead.
                            if (IsJSONString(contentString))
                            {
                                JObject jRequest = JObject.Parse(contentString);
                                // The key lookup is exact and case-sensitive, so a body with a
                                // lowercase "message" key falls through to the whole-body text.
                                if (jRequest.ContainsKey("Message"))
                                {
                                    submitResponseMessage = new OrderSubmitResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit completion. " + jRequest.GetValue("Message").ToString()
                                    };
                                }
                                else
                                {
                                    submitResponseMessage = new OrderSubmitResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit completion. " + contentString
                                    };
                                }
                            }
                            else
                            {
                                submitResponseMessage = new OrderSubmitResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit completion. " + contentString
                                };
                            }
                            break;
                        // The server body is left out of this fixed text. This status is also the
                        // one the reporting step below skips, so an expired session only produces
                        // a log entry.
                        case System.Net.HttpStatusCode.Unauthorized:
                            submitResponseMessage = new OrderSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Session ID is no longer considered valid by the server."
                            };
                            break;
                        case System.Net.HttpStatusCode.InternalServerError:
                            // The raw body is appended so the server's own error text reaches the
                            // caller and the log.
                            submitResponseMessage = new OrderSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Internal server error occured processing submit issue request. " + contentString
                            };
                            break;
                        default:
                            // Covers every other status. A 404, for example, yields "...Status
                            // code received NotFound", because HttpStatusCode.ToString gives the
                            // enum member name.
                            submitResponseMessage = new OrderSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Unexpected response received when submitting completion. Status code received " + serverResponse.StatusCode.ToString()
                            };
                            break;
                    }

                    // This runs after the switch because it reads the ErrorMessage the switch
                    // chose. Every non-200 branch assigns a message, so the value is present here.
                    if (serverResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        if (serverResponse.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                        {
                            // A server-side rejection carries no exception, so the exception slot
                            // is null. The report holds the full submit message and the raw body
                            // instead.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture,
                                                                                                                  null,
                                                                                                                  "SubmitWorkOrderCompletion",
                                                                                                                  submitMessage,
                                                                                                                  contentString));
                        }

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                submitResponseMessage.ErrorMessage,
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Reached when the five-minute timeout elapses, or on any other cancellation
                    // of the call. This branch must stay above the general catch, which would
                    // otherwise take the exception. It only logs the failure. No report is
                    // published and the payload is not logged.
                    submitResponseMessage = new OrderSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Submit completion request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            submitResponseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Reached by transport failures and by errors after the reply arrived. For
                    // example, a 200 body that is not valid JSON makes DeserializeObject throw
                    // here with serverResponse already set.
                    submitResponseMessage = new OrderSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending SubmitCompletionResults message. " + e.Message
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            submitResponseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                    // The payload goes through SerializeForLog so the session id is not written to
                    // the log. The null check covers failures raised before the message was built.
                    if (submitMessage != null)
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                "SubmitCompletionResults message: " + SerializeForLog(submitMessage),
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));

                    // The comparison is on the exact type, so only a plain HttpRequestException
                    // skips the report. A type derived from it would still be reported.
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // A null response means the failure came before any reply, so an empty
                        // body is attached. Otherwise the reply body is read again and included in
                        // the report.
                        if (serverResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture,
                                                                                                                  e,
                                                                                                                  "SubmitWorkOrderCompletion",
                                                                                                                  submitMessage,
                                                                                                                  ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture,
                                                                                                                  e,
                                                                                                                  "SubmitWorkOrderCompletion",
                                                                                                                  submitMessage,
                                                                                                                  await serverResponse.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without touching the network or the log.
                submitResponseMessage = new OrderSubmitResponseMessage
                {
                    Error = false
                };
            }

            // Outside demo mode this is the value chosen by the switch or by one of the catch
            // blocks.
            return submitResponseMessage;
        }
        #endregion

        #region Inventory functions
        /// <summary>
        /// Asks the inventory hub's "GetInventoryItem" method for the item. The hub's reply is
        /// returned as is, even when its Error flag is set. In demo mode, or when the hub is not
        /// Connected, null is returned without any call, log entry or report.
        /// </summary>
        public async Task<InventoryItemResponseMessage> GetInventoryItemDataAsync(InventoryItem item)
        {
            InventoryItemResponseMessage responseMessage = null;
            GetInventoryItemRequestMessage requestMessage = null;

            if (!demoMode)
            {
                // Connecting, Reconnecting and Disconnected states all skip the call, so callers
                // must treat null as "no data" rather than as an error message.
                if (inventoryHub.State == Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
                {
                    try
                    {
                        // Built inside the try. If reading a field such as the status hub
                        // connection id throws, requestMessage stays null and the catch skips
                        // logging the payload.
                        requestMessage = new GetInventoryItemRequestMessage
                        {
                            CompanyName = Company,
                            Item = item,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // The hub method's result is deserialized as InventoryItemResponseMessage.
                        // Any exception raised by the invocation lands in the catch below.
                        responseMessage = await inventoryHub.InvokeAsync<InventoryItemResponseMessage>("GetInventoryItem", requestMessage);

                        // A null reply is only logged. No report is sent, and the caller receives
                        // null.
                        if (responseMessage != null)
                        {
                            // An error flagged by the server is logged with its message and code
                            // and reported with the whole response object. The response itself is
                            // still returned to the caller unchanged.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                        "DataCommunicationService",
                                                                                                        "Error occured while retrieving all data for inventory item " + item.Name + ". " +
                                                                                                        "Message - " + responseMessage.ErrorMessage + " " +
                                                                                                        "Code - " + responseMessage.ErrorCode.ToString(),
                                                                                                        LoggingData.LoggingLevel.ErrorLogEvent));

                                // Item lookups are reported under the Lookup category. The
                                // status-list request further down uses Inventory.
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup,
                                                                                                                      null,
                                                                                                                      "GetInventoryItem",
                                                                                                                      requestMessage,
                                                                                                                      responseMessage));
                            }
                        }
                        else
                        {
                            // The item name is included so the log shows which lookup got no
                            // answer.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                        "DataCommunicationService",
                                                                                                        "Error occured while retrieving all data for inventory item " + item.Name + ". " +
                                                                                                        "No response received from server.",
                                                                                                        LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception e)
                    {
                        // Replaces any hub reply received earlier with an Error true message
                        // carrying the exception text.
                        responseMessage = new InventoryItemResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending GetInventoryItem message. " + e.Message
                        };

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                responseMessage.ErrorMessage,
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                        // SerializeForLog removes the session id before the request is logged.
                        if (requestMessage != null)
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                    "DataCommunicationService",
                                                                                                    "GetInventoryItem message: " + SerializeForLog(requestMessage),
                                                                                                    LoggingData.LoggingLevel.ErrorLogEvent));

                        // The check is on the exact type, so ObjectDisposedException, which
                        // derives from InvalidOperationException, is still reported.
                        if (e.GetType() != typeof(InvalidOperationException)) // This typically occurs when a hub first starts retrying to connect
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup,
                                                                                                                  e,
                                                                                                                  "GetInventoryItem",
                                                                                                                  requestMessage,
                                                                                                                  responseMessage));
                    }
                }
            }

            // This is null in demo mode, when the hub is not connected, or when the hub returned
            // nothing.
            return responseMessage;
        }

        /// <summary>
        /// This function calls the server to request the item inventory data from NetSuite.
        /// </summary>
        /// <param name="item">
        /// This should be a InventoryItem object with at a minimum the InternalID, Name, IsSerialItem, IsLotItem, and IsBinnedItem properties populated.
        /// </param>
        /// <param name="licensePlateData">
        /// This is an optional parameter that can be used to further refine the item search. This
        /// all be a LicensePlate object with at a minimum the VirtualBin or CurrentBin properties populated.
        /// </param>
        /// <param name="includeOnHand">
        /// An optional boolean that can be used to indicate if you wish to have the OnHand information point also retrieved.
        /// </param>
        /// <param name="binTypesToExclude">
        /// An optional parameter that can be used to limit the bins returned. This parameter is a list of bin types using the officially defined NetSuite enum values
        /// i.e. _consolidation, _packing, etc.
        /// </param>
        /// <returns>ItemInventoryDataResponseMessage object</returns>
        public async Task<ItemInventoryDataResponseMessage> GetItemInventoryDataAsync(InventoryItem item,
                                                                                      LicensePlate licensePlateData = null,
                                                                                      bool includeOnHand = false,
                                                                                      IEnumerable<string> binTypesToExclude = null)
        {
            string contentString;
            // The whole request travels in this header object, since the GET below sends no body.
            OMWHTTPHeaderData headerContent = new OMWHTTPHeaderData();
            HttpClient serverRequest = new HttpClient();
            HttpResponseMessage serverResponse = null;
            // Stays null in demo mode, because this method has no demo branch of its own.
            ItemInventoryDataResponseMessage responseMessage = null;

            if (!demoMode)
            {
                // Built before the try, so a null item throws a NullReferenceException straight
                // out of this method instead of becoming an error message.
                ItemInventoryRequestData requestData = new ItemInventoryRequestData
                {
                    InternalID = item.InternalID,
                    ItemName = item.Name,
                    IncludeOnHand = includeOnHand,
                    IsBinned = item.IsBinnedItem,
                    IsLotControlled = item.IsLotItem,
                    IsSerialNumberControlled = item.IsSerialItem,
                    BinTypesToExclude = binTypesToExclude
                };

                // VirtualBin takes precedence. If both bins are set, VirtualBin.InternalID is
                // sent. If neither is set, or licensePlateData is null, LicensePlateInternalID
                // keeps its default and the search is not narrowed by bin.
                if (licensePlateData != null && licensePlateData.VirtualBin != null)
                {
                    requestData.LicensePlateInternalID = licensePlateData.VirtualBin.InternalID;
                }
                else if (licensePlateData != null && licensePlateData.CurrentBin != null)
                {
                    requestData.LicensePlateInternalID = licensePlateData.CurrentBin.InternalID;
                }

                headerContent.Company = Company;
                headerContent.User = Username;
                // The header object takes the session id as text, while the POST messages in this
                // file carry sessionID directly.
                headerContent.SessionID = sessionID.ToString();
                headerContent.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                // requestData is serialized here and the whole header is serialized again below.
                // The request data therefore ends up as a JSON string nested inside the header
                // JSON, escaped a second time.
                headerContent.RequestData = JsonConvert.SerializeObject(requestData);

                // The same five-minute limit applies as for the submit calls, and it surfaces as
                // TaskCanceledException in the first catch.
                serverRequest.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    serverRequest.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    serverRequest.BaseAddress = new Uri("http://" + serverAddress);
                }

                // The header JSON is passed through SecurityCommon.EncryptValue and set as the
                // "omwdata" header on this per-call client. This line runs outside the try, so an
                // exception here reaches the caller.
                serverRequest.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerContent)));

                try
                {
                    // Unlike the submit methods, this call does not write the raw response to the
                    // debug log.
                    serverResponse = await serverRequest.GetAsync("/inventory/item/inventory");

                    contentString = await serverResponse.Content.ReadAsStringAsync();

                    switch (serverResponse.StatusCode)
                    {
                        case System.Net.HttpStatusCode.OK:
                            // The server's own Error and ErrorMessage in a 200 body pass through
                            // unchanged.
                            responseMessage = JsonConvert.DeserializeObject<ItemInventoryDataResponseMessage>(contentString);
                            break;
                        case System.Net.HttpStatusCode.BadRequest:
                            // Same three-way handling as the completion submit: the "Message"
                            // value when the JSON has that exact key, otherwise the whole raw
                            // body.
                            if (IsJSONString(contentString))
                            {
                                JObject jRequest = JObject.Parse(contentString);
                                if (jRequest.ContainsKey("Message"))
                                {
                                    responseMessage = new ItemInventoryDataResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to get item inventory data. " + jRequest.GetValue("Message").ToString()
                                    };
                                }
                                else
                                {
                                    responseMessage = new ItemInventoryDataResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to get item inventory data. " + contentString
                                    };
                                }
                            }
                            else
                            {
                                responseMessage = new ItemInventoryDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to get item inventory data. " + contentString
                                };
                            }
                            break;
                        case System.Net.HttpStatusCode.Unauthorized:
                            // The body is left out here, and this status is skipped by the report
                            // below.
                            responseMessage = new ItemInventoryDataResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Session ID is no longer considered valid by the server."
                            };
                            break;
                        case System.Net.HttpStatusCode.InternalServerError:
                            responseMessage = new ItemInventoryDataResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Internal server error occured processing load item inventory data request. " + contentString
                            };
                            break;
                        default:
                            // Every status not named above lands here, so responseMessage is
                            // assigned before the block below reads it.
                            responseMessage = new ItemInventoryDataResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Unexpected response received when loading item inventory data. Status code received " + serverResponse.StatusCode.ToString()
                            };
                            break;
                    }

                    if (serverResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        if (serverResponse.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                        {
                            // The report carries requestData rather than headerContent, so the
                            // user and session id placed in the header object are not part of it.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory,
                                                                                                                  null,
                                                                                                                  "GetItemInventoryData",
                                                                                                                  requestData,
                                                                                                                  contentString));
                        }

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                responseMessage.ErrorMessage,
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Only logged, and this branch must stay ahead of the general catch. The
                    // request data is not logged here.
                    responseMessage = new ItemInventoryDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Get item inventory data request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            responseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Reached by transport failures and by parsing failures on a reply that did
                    // arrive.
                    responseMessage = new ItemInventoryDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending load item inventory data request. " + e.Message
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            responseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                    // requestData is serialized with JsonConvert directly rather than
                    // SerializeForLog. The header object, which holds the session id, is not
                    // logged.
                    if (requestData != null)
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                "Load item inventory data request: " + JsonConvert.SerializeObject(requestData),
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                    // Only the exact HttpRequestException type skips the report. Derived types are
                    // still reported.
                    if (e.GetType() != typeof(HttpRequestException)) // HttpRequestExceptions are typically network based
                    {
                        // With no reply, an empty string is attached. Otherwise the body is read
                        // again so the report shows what the server sent.
                        if (serverResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory,
                                                                                                                  e,
                                                                                                                  "GetItemInventoryData",
                                                                                                                  requestData,
                                                                                                                  ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory,
                                                                                                                  null,
                                                                                                                  "GetItemInventoryData",
                                                                                                                  requestData,
                                                                                                                  await serverResponse.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            return responseMessage;
        }

        /// <summary>
        /// Posts the move message to /inventory/item/transfer and maps the HTTP status onto a
        /// MoveSubmitResponseMessage. The caller's message object is filled in place with company,
        /// user, status-hub id and session id, and keeps those values after the call. Demo mode
        /// returns Error false without sending anything.
        /// </summary>
        public async Task<MoveSubmitResponseMessage> SubmitMoveOperationsAsync(MoveSubmitMessage moveSubmitMessage)
        {
            string contentString;
            HttpClient serverRequest = new HttpClient();
            HttpResponseMessage serverResponse = null;
            MoveSubmitResponseMessage submitResponseMessage = null;

            if (!demoMode)
            {
                // Five minutes. A timeout surfaces as TaskCanceledException in the first catch
                // below.
                serverRequest.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    serverRequest.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    serverRequest.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // These assignments run inside the try. A null moveSubmitMessage therefore
                    // throws here and is turned into an Error true message by the general catch,
                    // whose null check then skips logging the payload.
                    moveSubmitMessage.CompanyName = this.Company;
                    moveSubmitMessage.RequestingUsername = this.Username;
                    moveSubmitMessage.ClientStatusMessageSignalRID = statusMessageHub.ConnectionId;
                    moveSubmitMessage.SessionID = this.sessionID;

                    // The mutated caller object is what gets serialized, so the identity fields
                    // stamped above are included in the body.
                    var data = new StringContent(JsonConvert.SerializeObject(moveSubmitMessage), Encoding.UTF8, "application/json");

                    // PostAsync completes for any status, so rejections are handled by the switch
                    // rather than by an exception.
                    serverResponse = await serverRequest.PostAsync("/inventory/item/transfer", data);

                    contentString = await serverResponse.Content.ReadAsStringAsync();
                    // The response is logged at debug level as an escaped, quoted string, which
                    // keeps it on a single log line.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitMoveOperationsAsync", "Response: " + JsonConvert.SerializeObject(contentString), LoggingData.LoggingLevel.MajorDebugLogEvent));

                    switch (serverResponse.StatusCode)
                    {
                        case System.Net.HttpStatusCode.OK:
                            // Move results reported by the server in a 200 body reach the caller
                            // exactly as deserialized.
                            submitResponseMessage = JsonConvert.DeserializeObject<MoveSubmitResponseMessage>(contentString);
                            break;
                        case System.Net.HttpStatusCode.BadRequest:
                            // A JSON body with an exact "Message" key contributes only that value.
                            // Any other 400 body is appended whole.
                            if (IsJSONString(contentString))
                            {
                                JObject jRequest = JObject.Parse(contentString);
                                if (jRequest.ContainsKey("Message"))
                                {
                                    submitResponseMessage = new MoveSubmitResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit move operations. " + jRequest.GetValue("Message").ToString()
                                    };
                                }
                                else
                                {
                                    submitResponseMessage = new MoveSubmitResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit move operations. " + contentString
                                    };
                                }
                            }
                            else
                            {
                                submitResponseMessage = new MoveSubmitResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit move operations. " + contentString
                                };
                            }
                            break;
                        case System.Net.HttpStatusCode.Unauthorized:
                            // The body is left out here, and this status is excluded from the
                            // report below.
                            submitResponseMessage = new MoveSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Session ID is no longer considered valid by the server."
                            };
                            break;
                        case System.Net.HttpStatusCode.InternalServerError:
                            submitResponseMessage = new MoveSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Internal server error occured processing submit move operations request. " + contentString
                            };
                            break;
                        default:
                            // The catch-all that keeps submitResponseMessage non-null for the
                            // logging step that follows.
                            submitResponseMessage = new MoveSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Unexpected response received when submitting move operations. Status code received " + serverResponse.StatusCode.ToString()
                            };
                            break;
                    }

                    // ErrorMessage is read here, so this block must stay after the switch.
                    if (serverResponse.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        if (serverResponse.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                        {
                            // Move failures are reported under the Move category, with the stamped
                            // submit message and the raw body.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Move,
                                                                                                                  null,
                                                                                                                  "SubmitMoveOperations",
                                                                                                                  moveSubmitMessage,
                                                                                                                  contentString));
                        }

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                submitResponseMessage.ErrorMessage,
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // A timeout is only logged. Neither the payload nor a report is sent.
                    submitResponseMessage = new MoveSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Submit move operations request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            submitResponseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Reached by transport failures, by a null moveSubmitMessage, and by errors
                    // after the reply, such as a 200 body that is not valid JSON.
                    submitResponseMessage = new MoveSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending submit move operations message. " + e.Message
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                            "DataCommunicationService",
                                                                                            submitResponseMessage.ErrorMessage,
                                                                                            LoggingData.LoggingLevel.ErrorLogEvent));
                    // SerializeForLog keeps the session id, which was stamped onto the message
                    // above, out of the log.
                    if (moveSubmitMessage != null)
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                "Submit move operations message: " + SerializeForLog(moveSubmitMessage),
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));

                    // Only the exact HttpRequestException type is excluded from the report.
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // A null serverResponse means no reply was received, so the report gets an
                        // empty body.
                        if (serverResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Move,
                                                                                                                  e,
                                                                                                                  "SubmitMoveOperations",
                                                                                                                  moveSubmitMessage,
                                                                                                                  ""));
                        }
                        else
                        {
                            // The reply body is read again so the report includes what the server
                            // sent before the failure.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Move,
                                                                                                                  e,
                                                                                                                  "SubmitMoveOperations",
                                                                                                                  moveSubmitMessage,
                                                                                                                  await serverResponse.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without contacting the server or writing to the log.
                submitResponseMessage = new MoveSubmitResponseMessage
                {
                    Error = false
                };
            }

            // Outside demo mode this is the switch's result or the message built by a catch.
            return submitResponseMessage;
        }

        /// <summary>
        /// Asks the inventory hub's "RequestInventoryStatusList" method for the status list, using
        /// a plain request that carries only the identity fields. It returns null in demo mode or
        /// when the hub is not Connected. The hub's reply is returned unchanged, even when Error is
        /// set.
        /// </summary>
        public async Task<InventoryStatusResponseMessage> GetInventoryStatusListAsync()
        {
            InventoryStatusResponseMessage responseMessage = null;
            RequestMessage requestMessage = null;

            if (!demoMode)
            {
                // Any state other than Connected skips the call and leaves responseMessage null.
                if (inventoryHub.State == Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
                {
                    try
                    {
                        // Built inside the try. A failure while reading these fields leaves
                        // requestMessage null, and the catch then skips logging the payload.
                        requestMessage = new RequestMessage
                        {
                            CompanyName = Company,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // The reply is deserialized as InventoryStatusResponseMessage. Invocation
                        // failures land in the catch.
                        responseMessage = await inventoryHub.InvokeAsync<InventoryStatusResponseMessage>("RequestInventoryStatusList", requestMessage);

                        // A null reply is logged without a report, and the caller gets null.
                        if (responseMessage != null)
                        {
                            // An error flagged by the server is logged with its message and code,
                            // and the whole response is reported. The response is still returned
                            // as it came.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                        "DataCommunicationService",
                                                                                                        "Error occured while submitting InventoryStatusList. " +
                                                                                                        "Message - " + responseMessage.ErrorMessage + " " +
                                                                                                        "Code - " + responseMessage.ErrorCode.ToString(),
                                                                                                        LoggingData.LoggingLevel.ErrorLogEvent));

                                // The status list is reported under the Inventory category,
                                // whereas the single-item lookup above uses Lookup.
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory,
                                                                                                                      null,
                                                                                                                      "GetInventoryStatusList",
                                                                                                                      requestMessage,
                                                                                                                      responseMessage));
                            }
                        }
                        else
                        {
                            // A missing reply is logged but not reported.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                        "DataCommunicationService",
                                                                                                        "Error occured while submitting InventoryStatusList. No response received from server.",
                                                                                                        LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception e)
                    {
                        // Overwrites any reply received before the exception, so the caller always
                        // sees the exception text here.
                        responseMessage = new InventoryStatusResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending InventoryStatusList message. " + e.Message
                        };

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                "DataCommunicationService",
                                                                                                responseMessage.ErrorMessage,
                                                                                                LoggingData.LoggingLevel.ErrorLogEvent));
                        // The payload goes through SerializeForLog so the session id is not
                        // logged.
                        if (requestMessage != null)
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false,
                                                                                                    "DataCommunicationService",
                                                                                                    "InventoryStatusList message. " + SerializeForLog(requestMessage),
                                                                                                    LoggingData.LoggingLevel.ErrorLogEvent));

                        // The check is on the exact type, so subclasses of
                        // InvalidOperationException are still reported.
                        if (e.GetType() != typeof(InvalidOperationException)) // This typically occurs when a hub first starts retrying to connect
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory,
                                                                                                                  e,
                                                                                                                  "GetInventoryStatusList",
                                                                                                                  requestMessage,
                                                                                                                  responseMessage));
                        }
                    }
                }
            }

            // This is null in demo mode, when the hub is not connected, or when the hub returned
            // nothing.
            return responseMessage;
        }
        #endregion

        /// <summary>
        /// Converts the message to a JSON object and drops its top-level property named exactly
        /// "SessionID" before rendering it. A differently cased or nested SessionID is left in
        /// place. If the property is absent, nothing is removed. Formatting.None keeps the result
        /// on one line, so each log entry stays a single line.
        /// </summary>
        private static string SerializeForLog(object message)
        {
            JObject jMessage = JObject.FromObject(message);
            jMessage.Remove("SessionID");
            return jMessage.ToString(Formatting.None);
        }
    }
}
