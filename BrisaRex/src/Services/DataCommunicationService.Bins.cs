/*
 * Sends bin requests to the inventory server: validating a bin name, checking that an inventory
 * number is in a bin, loading bin contents, setting an item's preferred bin and changing a bin's
 * type. Three methods build a new HttpClient for each call against serverAddress, choosing https
 * or http from secureConnection, and turn non-OK statuses and exceptions raised during the request
 * into a response object with Error set. The other two call methods on inventoryHub, and only when
 * it reports Connected. Every method skips the server when demoMode is set, returning a stub or
 * null. Failures are logged through LoggingRequestEvent and, apart from session and known
 * connectivity cases, also published as AppCenterRequestErrorEvent.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        #region Communication Methods
        /// <summary>
        /// This validates that a bin exists and is properly formatted
        /// </summary>
        /// <param name="binName">User entered bin name to validate</param>
        /// <returns>Object containing the bin properties, if returned is null then bin could not be found</returns>
        public async Task<ValidateBinResponseMessage> ValidateBinAsync(string binName)
        {
            //Send the initial message
            HttpClient httpClient = new HttpClient();
            // Stays null until PostAsync returns, so the general catch can tell whether the
            // failure happened before or after a response arrived.
            HttpResponseMessage httpResponseMessage = null;
            // Nothing assigns this in demo mode, so the method then returns null, the same value
            // the summary uses for a bin that could not be found.
            ValidateBinResponseMessage responseMessage = null;
            // Declared outside the try so the catch can log it; it is still null if the exception
            // came before the object initializer finished.
            ValidateBinRequestMessage requestMessage = null;

            // In demo mode no request is made and no error response is built, so callers get null.
            if(!demoMode)
            {
                // A two-minute limit; when HttpClient hits it, the call throws
                // TaskCanceledException, which the first catch below turns into a timed-out error.
                httpClient.Timeout = new TimeSpan(0, 2, 0);
                // The scheme is the only part chosen here, and serverAddress is used as given.
                // Because the request path below starts with a slash, it replaces any path segment
                // that serverAddress might carry and keeps only its host and port.
                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri(@"https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri(@"http://" + serverAddress);
                }

                // Everything from building the request to reading the body is inside this try, so
                // a null statusMessageHub, a network failure or a malformed OK body all end up as
                // an error response instead of an exception to the caller.
                try
                {
                    //Send status message to server to indicate client is validating bin
                    requestMessage = new ValidateBinRequestMessage
                    {
                        BinName = binName,
                        CompanyName = Company,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };

                    // The request goes as a UTF-8 JSON body; the session, user and SignalR
                    // connection id travel inside it, not in headers.
                    var requestContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

                    // The path is relative, so it is resolved against the BaseAddress set above.
                    httpResponseMessage = await httpClient.PostAsync("/inventory/validate/bin", requestContent);

                    // The body is read before the status check so the same text can be
                    // deserialized on success, quoted in error messages and attached to error
                    // reports.
                    var content = await httpResponseMessage.Content.ReadAsStringAsync();
                    // Passing a string to SerializeObject wraps it in quotes and escapes it, so
                    // the debug log shows the raw body as one JSON string literal.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, $"DataCommunicationService.ValidateBinAsync", $"Response: {JsonConvert.SerializeObject(content)}", LoggingData.LoggingLevel.MajorDebugLogEvent));
                    // Only 200 counts as success. Another 2xx status such as 204 falls through to
                    // the default branch and is reported as an unexpected response.
                    if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        // A body of literal null deserializes to null, and that null is returned.
                        // A body that is not valid JSON throws here and is handled by the general
                        // catch.
                        responseMessage = JsonConvert.DeserializeObject<ValidateBinResponseMessage>(content);
                    }
                    else
                    {
                        switch(httpResponseMessage.StatusCode)
                        {
                            // For 400 the server's own explanation is preferred: the Message
                            // property of a JSON body, otherwise the whole body text.
                            case HttpStatusCode.BadRequest:
                                // IsJSONString gates JObject.Parse so that a plain-text error body
                                // goes to the raw-content branch and not into the parser.
                                if(IsJSONString(content))
                                {
                                    var jsonData = JObject.Parse(content);
                                    // ContainsKey matches case-sensitively, so a body like
                                    // {"message":"x"} does not match and the whole JSON text is
                                    // appended instead.
                                    if (jsonData.ContainsKey("Message"))
                                    {
                                        responseMessage = new ValidateBinResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to validate bin. " + jsonData.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        // The body is JSON but has no Message property, so the
                                        // full body text is appended.
                                        responseMessage = new ValidateBinResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to validate bin. " + content
                                        };
                                    }
                                }
                                else
                                {
                                    // The body is not JSON, so it is appended as plain text.
                                    responseMessage = new ValidateBinResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to validate bin. " + content
                                    };
                                }
                                break;
                            // The body is ignored for 401 and a fixed session message is used.
                            // This status is also left out of the error report further down.
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new ValidateBinResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };
                                break;
                            // For 500 the server body is appended as-is, whether or not it is
                            // JSON.
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new ValidateBinResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing validate bin request. " + content
                                };
                                break;
                            // Only the status name is reported here, not the body. For example,
                            // 404 yields "NotFound", and a code with no enum name, such as 499,
                            // yields "499".
                            default:
                                responseMessage = new ValidateBinResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when validating bin. Status code received " + httpResponseMessage.StatusCode.ToString()
                                };
                                break;
                        }

                        //Only report if error isn't due to credentials
                        if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            // Every non-OK status except 401 is reported with no exception and
                            // with the raw body as payload. Each switch branch assigns
                            // responseMessage, so the log line after it never sees null.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, null, "ValidateBin", requestMessage, content));
                        }
                        // Logged for every non-OK status, including 401, even though 401 is not
                        // reported.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Timeouts are only logged. Unlike the general catch, the request is not
                    // logged and nothing is published as an AppCenterRequestErrorEvent.
                    responseMessage = new ValidateBinResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Validate bin request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Any other exception becomes an error response whose text ends with the
                    // exception's message.
                    responseMessage = new ValidateBinResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending validate bin message. " + e.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The request is logged only if it was built; an exception inside its
                    // initializer leaves it null.
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Validate bin message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    //Exclude to report data for HttpRequestExceptions - these are on going known issues, e.g. if no internet
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // The check compares exact types, so only a plain HttpRequestException is
                        // left out of the report; any other exception type is still published.
                        if (httpResponseMessage == null)
                        {
                            // No response arrived, so the report carries an empty payload.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, e, "ValidateBin", requestMessage, ""));
                        }
                        else
                        {
                            // A response exists, for example an OK body that failed to
                            // deserialize, so its body is read again and attached to the report.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, e, "ValidateBin", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // This is null in demo mode or when an OK body was literal null; in every other case
            // it is a deserialized or error response.
            return responseMessage;
        }
        /// <summary>
        /// This validates that an inventory number exists in a bin that is passed in
        /// </summary>
        /// <param name="itemId">ID of the item number to check for</param>
        /// <param name="itemType">String value of the object type to allow the server to work with the correct query reference</param>
        /// <param name="binInternalId">Server identifier for the bin to be searched</param>
        /// <param name="isBinnedItem">True - Item is going through INTAKE process, False - Item is going through WAREHOUSE PUT AWAY service</param>
        public async Task<ValidateInventoryNumberResponseMessage> ValidateInventoryNumberAsync(int itemId, string itemType, int binInternalId, string inventoryNumber, bool isBinnedItem)
        {
            // This stays null when inventoryHub is not Connected, and that null is returned
            // without any log entry or error response.
            ValidateInventoryNumberResponseMessage responseMessage = null;
            ValidateInventoryNumberRequestMessage requestMessage = null;
            // Outside demo mode, this method needs a live hub connection; otherwise the demo
            // branch at the end returns a canned success.
            if(!demoMode)
            {
                // The state is checked once, with no attempt to reconnect; a disconnected hub
                // returns null right away.
                if (inventoryHub.State == HubConnectionState.Connected)
                {
                    // Both the request construction and the hub call are covered, so a failure in
                    // either becomes an error response.
                    try
                    {
                        // Carries both the item and bin internal ids and the user-entered
                        // inventoryNumber, so the server can check them against each other;
                        // IsBinnedItem selects between the two flows described in the summary.
                        requestMessage = new ValidateInventoryNumberRequestMessage
                        {
                            BinInternalID = binInternalId,
                            CompanyName = Company,
                            InventoryNumber = inventoryNumber,
                            ItemInternalID = itemId,
                            ItemType = itemType,
                            IsBinnedItem = isBinnedItem,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // The hub method name string has to match the server's hub method. SignalR
                        // deserializes the result into the response type, or null if the server
                        // returns nothing.
                        responseMessage = await inventoryHub.InvokeAsync<ValidateInventoryNumberResponseMessage>("ValidateInventoryNumber", requestMessage);

                        // A null result is logged but not reported, and is returned to the caller
                        // as null.
                        if (responseMessage != null)
                        {
                            // A reply the server marks as an error is passed through unchanged; it
                            // is logged with its message and code and reported.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while validating inventory number exists in bin. Message - {responseMessage.ErrorMessage} Code - {responseMessage.ErrorCode}", LoggingData.LoggingLevel.ErrorLogEvent));
                                // Unlike the HTTP methods, the report payload here is the whole
                                // response object, not the raw body.
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, null, "ValidateInventoryNumber", requestMessage, responseMessage));
                            }
                        }
                        else
                        {
                            // Logged only; no error object is built, so the caller still has to
                            // handle a null return.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while validating inventory number exists in bin. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from building the request or from the hub call replaces
                        // whatever responseMessage held.
                        responseMessage = new ValidateInventoryNumberResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending ValidateInventoryNumber message. " + e.Message
                        };

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        // The request is logged only if its initializer finished before the
                        // exception.
                        if (requestMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "ValidateInventoryNumber message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }

                        //Exclude to report data for InvalidOperationException - these are on going known issues, e.g. if no internet
                        if (e.GetType() != typeof(InvalidOperationException))
                        {
                            // Only an exception whose exact type is InvalidOperationException is
                            // left out of the report; all other exceptions are published along
                            // with the error response just built.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, e, "ValidateInventoryNumber", requestMessage, responseMessage));
                        }
                    }
                }
            }
            else
            {
                // The demo stub always reports the number as valid and echoes inventoryNumber
                // back. The other arguments are ignored and the internal id is fixed.
                responseMessage = new ValidateInventoryNumberResponseMessage
                {
                    IsValid = true,
                    InventoryNumber = inventoryNumber,
                    InventoryNumberInternalId = 1
                };
            }

            // Possible results are a server reply, an error built from an exception, the demo
            // stub, or null when the hub was not connected or returned nothing.
            return responseMessage;
        }
        /// <summary>
        /// Loads the inventory in the bin, intended to be used for bin lookup data load
        /// </summary>
        /// <param name="location">Location the bin is in</param>
        /// <param name="binInternalID">Internal id of the bin</param>
        /// <param name="includeLotSerialData">True - include lot and serial data with output</param>
        public async Task<BinLookupResponseMessage> LoadBinLookupDataAsync(Location location, int binInternalID, bool includeLotSerialData)
        {
            //Send the initial message
            OMWHTTPHeaderData httpHeader = new OMWHTTPHeaderData();
            // A new client is built for each call, with its own timeout, base address and a
            // default header that carries the request.
            HttpClient httpClient = new HttpClient();
            // Stays null until GetAsync returns; the general catch uses this to decide which
            // report payload to send.
            HttpResponseMessage httpResponseMessage = null;
            // Nothing assigns this in demo mode, so the method then returns null.
            BinLookupResponseMessage responseMessage = null;
            // Kept outside the try so the catch can log it and attach it to reports.
            LookupLoadBinRequestData requestData = null;
            // Outside demo mode, every step from here on needs location and statusMessageHub to be
            // non-null.
            if (!demoMode)
            {
                // location is read here, before the try, so a null location throws to the caller
                // instead of becoming an error response.
                requestData = new LookupLoadBinRequestData
                {
                    BinInternalID = binInternalID,
                    IncludeLotSerialData = includeLotSerialData,
                    LocationInternalID = location.InternalID,
                    LocationName = location.LocationName,
                };

                //Define the header details
                httpHeader.Company = Company;
                // The header carries the caller's identity and session, unlike the other methods,
                // which put these fields in the request body.
                httpHeader.User = Username;
                // sessionID is turned into a string for the header, while the body-based requests
                // in this file carry it unconverted.
                httpHeader.SessionID = sessionID.ToString();
                // Read before the try, so a null statusMessageHub throws to the caller here as
                // well.
                httpHeader.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                // The request is serialized on its own and stored as a string, so it ends up as
                // JSON nested inside the header's JSON.
                httpHeader.RequestData = JsonConvert.SerializeObject(requestData);

                // Five minutes, longer than the two used by the other HTTP calls here, to allow
                // for large bin contents that may include lot and serial data.
                httpClient.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri(@"https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri(@"http://" + serverAddress);
                }
               
                // A GET has no body, so this encrypted header is the only carrier of the request.
                // The serialized header object goes through SecurityCommon.EncryptValue before
                // being added, outside the try, so any exception from it reaches the caller.
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(httpHeader)));

                try
                {
                    // The path is fixed; everything that selects the bin travels in the omwdata
                    // header set above.
                    httpResponseMessage = await httpClient.GetAsync("/inventory/bin/contents");
                    // The body is read before the status check so it can be deserialized on
                    // success or quoted and reported on failure.
                    var content = await httpResponseMessage.Content.ReadAsStringAsync();
                    // Only 200 counts as success; other 2xx codes reach the default branch.
                    if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        // A body of literal null yields a null return; invalid JSON throws into
                        // the general catch.
                        responseMessage = JsonConvert.DeserializeObject<BinLookupResponseMessage>(content);
                    }
                    else
                    {
                        switch (httpResponseMessage.StatusCode)
                        {
                            // Same handling as in ValidateBinAsync: the Message property of a JSON
                            // body is used if present, otherwise the raw body.
                            case HttpStatusCode.BadRequest:
                                if (IsJSONString(content))
                                {
                                    var jsonData = JObject.Parse(content);
                                    // The match is case-sensitive, so a lowercase message key
                                    // falls to the raw-body branch.
                                    if (jsonData.ContainsKey("Message"))
                                    {
                                        responseMessage = new BinLookupResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to get bin content data. " + jsonData.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new BinLookupResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to get bin content data. " + content
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new BinLookupResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to get bin content data. " + content
                                    };
                                }
                                break;
                            // The body is ignored for 401, and this status is not reported below.
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new BinLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };
                                break;
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new BinLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing load bin content data request. " + content
                                };
                                break;
                            // Only the status name is reported, for example "NotFound" for 404.
                            default:
                                responseMessage = new BinLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when loading bin content data. Status code received " + httpResponseMessage.StatusCode.ToString()
                                };
                                break;
                        }

                        //Only report if error isn't due to credentials
                        if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            // Reported under the Lookup category with the unencrypted request data
                            // as context, not the header that was sent.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, null, "LoadBinLookupData", requestData, content));
                        }
                        // Logged for every non-OK status, including 401.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                }
                catch (TaskCanceledException)
                {
                    // Timeouts raised by the five-minute limit are logged only and not reported.
                    responseMessage = new BinLookupResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Get bin content data request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Any other exception inside the try becomes an error response whose text ends
                    // with the exception's message.
                    responseMessage = new BinLookupResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending load bin content data request. " + e.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // Within the try, requestData is always already built, so this request log
                    // line always runs for exceptions caught here.
                    if (requestData != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Load bin content data request: " + JsonConvert.SerializeObject(requestData), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    //Exclude to report data for HttpRequestExceptions - these are on going known issues, e.g. if no internet
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // Only the exact HttpRequestException type is left out of the report,
                        // checked before the payload is chosen.
                        if (httpResponseMessage == null)
                        {
                            // No response arrived, so the payload is empty.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, e, "LoadBinLookupData", requestData, ""));
                        }
                        else
                        {
                            // A response arrived, for example an OK body that failed to
                            // deserialize, so its body is read again for the report.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, e, "LoadBinLookupData", requestData, await httpResponseMessage.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // This is null in demo mode; otherwise it is the deserialized contents or an error
            // response.
            return responseMessage;
        }
        /// <summary>
        /// Sends a request to have an item and its specified bin flagged for future count item action
        /// </summary>
        /// <param name="itemInternalID">Identifier of the item to have its bin updated</param>
        /// <param name="itemName">Name of the item</param>
        /// <param name="binInternalID">Identifier of the bin</param>
        /// <param name="binName">Name of the bin</param>
        /// <param name="locationInternalID">Identifier of the location</param>
        public async Task<ResponseMessage> SubmitSetPreferredBin(int itemInternalID, string itemName, int binInternalID, string binName, int locationInternalID)
        {
            // This stays null in demo mode and when the hub is not Connected, so both cases return
            // null to the caller.
            ResponseMessage responseMessage = null;
            SetPreferredBinRequestMessage requestMessage = null;

            // There is no demo stub here, unlike ValidateInventoryNumberAsync and UpdateBinType.
            if(!demoMode)
            {
                // The state is checked once; a disconnected hub returns null right away without
                // logging.
                if (inventoryHub.State == HubConnectionState.Connected)
                {
                    try
                    {
                        // Both ids and names of the item and bin are sent, along with the location
                        // id that scopes the bin.
                        requestMessage = new SetPreferredBinRequestMessage
                        {
                            BinInternalID = binInternalID,
                            BinName = binName,
                            CompanyName = Company,
                            ItemInternalID = itemInternalID,
                            ItemName = itemName,
                            LocationInternalID = locationInternalID,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };
                        // The hub method name must match the server's. The reply is read as the
                        // base ResponseMessage, so only the error fields are used.
                        responseMessage = await inventoryHub.InvokeAsync<ResponseMessage>("SubmitSetPreferredBin", requestMessage);

                        if (responseMessage != null)
                        {
                            // A reply the server marks as an error is logged with its code and
                            // reported under the Inventory category, then returned unchanged.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while submitting SetPreferredBin. Message - {responseMessage.ErrorMessage} Code - {responseMessage.ErrorCode}", LoggingData.LoggingLevel.ErrorLogEvent));
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, null, "SubmitSetPreferredBin", requestMessage, responseMessage));
                            }
                        }
                        else
                        {
                            // A null reply is logged but not reported, and null is returned.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while submitting SetPreferredBin. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception replaces any reply with an error response whose text ends
                        // with the exception's message.
                        responseMessage = new ResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending SetPreferredBin message. " + e.Message
                        };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        // The request is logged only if its initializer finished before the
                        // exception.
                        if (requestMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SetPreferredBin message. " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }

                        //Exclude to report data for InvalidOperationException - these are an on going known issues, e.g. if no internet
                        if (e.GetType() != typeof(InvalidOperationException))
                        {
                            // Published for every exception whose exact type is not
                            // InvalidOperationException, with both the request and the error
                            // response built above.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, e, "SubmitSetPreferredBin", requestMessage, responseMessage));
                        }
                    }
                }
            }

            // Possible results are the server reply, an error built from an exception, or null.
            return responseMessage;
        }
        /// <summary>
        /// This updates the bin type for the bin specified
        /// </summary>
        /// <param name="binId">Identifier to change</param>
        /// <param name="binType">Bin type the bin is being changed too</param>
        /// <param name="locationId">Location identifier the bin is assigned to</param>
        public async Task<ResponseMessage> UpdateBinType(int binId, string binType, int locationId)
        {
            //Send the initial message
            HttpClient httpClient = new HttpClient();
            // Stays null until PutAsync returns; the general catch uses this to pick the report
            // payload.
            HttpResponseMessage httpResponseMessage = null;
            // Unlike the other HTTP methods here, demo mode assigns a success object at the end,
            // so this is not returned as null in that case.
            ResponseMessage responseMessage = null;

            // Built before the try, so a null statusMessageHub throws to the caller instead of
            // becoming an error response.
            UpdateBinTypeRequestMessage requestMessage = null;
            if(!demoMode)
            {
                requestMessage = new UpdateBinTypeRequestMessage
                {
                    BinId = binId,
                    BinType = binType,
                    LocationId = locationId,
                    CompanyName = Company,
                    RequestingUsername = Username,
                    SessionID = sessionID,
                    ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                };

                // Two-minute limit; a timeout surfaces as TaskCanceledException and is handled by
                // the first catch.
                httpClient.Timeout = new TimeSpan(0, 2, 0);
                // The scheme depends on secureConnection; the path below is resolved from the host
                // root.
                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri(@"https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri(@"http://" + serverAddress);
                }

                try
                {
                    // The request goes as a UTF-8 JSON body, including the session and SignalR
                    // connection id.
                    var requestContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

                    // A PUT, unlike the POST and GET used by the other HTTP methods in this file.
                    httpResponseMessage = await httpClient.PutAsync("/inventory/bin/type", requestContent);

                    // The body is read before the status check so every branch below can use it.
                    var content = await httpResponseMessage.Content.ReadAsStringAsync();
                    // This verbose debug entry logs the outgoing request, not the response just
                    // read, and it is written only after the server has answered.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, $"DataCommunicationService.UpdateBinType", JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.VerboseDebugLogEvent));

                    // Only 200 counts as success; a 204 with an empty body is treated as an
                    // unexpected response.
                    if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                    {
                        // A literal null body yields a null return; invalid JSON throws into the
                        // general catch.
                        responseMessage = JsonConvert.DeserializeObject<ResponseMessage>(content);
                    }
                    else
                    {
                        switch (httpResponseMessage.StatusCode)
                        {
                            // Same 400 handling as the other HTTP methods: the Message property of
                            // a JSON body, otherwise the raw body.
                            case HttpStatusCode.BadRequest:
                                if (IsJSONString(content))
                                {
                                    var jsonData = JObject.Parse(content);
                                    if (jsonData.ContainsKey("Message"))
                                    {
                                        responseMessage = new ResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to update bin type. " + jsonData.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new ResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to update bin type. " + content
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new ResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to update bin type. " + content
                                    };
                                }
                                break;
                            // The body is ignored for 401, and this status is not reported below.
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new ResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };
                                break;
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new ResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing update bin type request. " + content
                                };
                                break;
                            // Only the status name appears in the message, for example "NotFound"
                            // for 404.
                            default:
                                responseMessage = new ResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when updating bin type. Status code received " + httpResponseMessage.StatusCode.ToString()
                                };
                                break;
                        }

                        //Only report if error isn't due to credentials
                        if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            // Reported under the Inventory category with the raw body, for every
                            // non-OK status except 401.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, null, "UpdateBinType", requestMessage, content));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Timeouts are logged only; the request is neither logged nor reported.
                    responseMessage = new ResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Update bin type request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // Any other exception inside the try becomes an error response carrying the
                    // exception's message.
                    responseMessage = new ResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending update bin type request. " + e.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // requestMessage is always set by the time the try starts, so the request is
                    // always logged here.
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Update bin type request: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    //Exclude to report data for HttpRequestExceptions - these are an on going known issues, e.g. if no internet
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // Reached only when the exception's exact type is not
                        // HttpRequestException; the payload depends on whether a response arrived.
                        if (httpResponseMessage == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, e, "UpdateBinType", requestMessage, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, e, "UpdateBinType", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without contacting the server and ignores all three
                // arguments.
                responseMessage = new ResponseMessage
                {
                    Error = false
                };
            }

            // Possible results are a deserialized reply, an error response, the demo success
            // object, or null when an OK body was literal null.
            return responseMessage;
        }
        #endregion
    }
}
