/*
 * Sends inventory status changes, alternate lookup requests and count submissions to the server
 * over HTTP, and fetches count information and count data through the countHub SignalR connection.
 * Each HTTP method builds its own HttpClient for serverAddress, using a scheme chosen by
 * secureConnection, and attaches Company, Username, sessionID and the statusMessageHub connection
 * ID. It then turns the HTTP status code into a response object whose Error and ErrorMessage
 * fields describe any failure. The hub methods run only while countHub is connected and return the
 * hub's reply, an error object built from a caught exception, or null. Failures are logged through
 * LoggingRequestEvent on the shared eventAggregator, and most are also reported through
 * AppCenterRequestErrorEvent. In demoMode nothing is sent: the HTTP methods return an object with
 * Error false and the hub methods return null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BrisaRex.ResponseMessageObjects;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using BrisaRex.RequestMessageObjects;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using System.Net;
using Prism.Events;
using Microsoft.AspNetCore.SignalR.Client;

namespace BrisaRex.Services
{
    /// <summary>
    /// Provides implementation data communication.
    /// </summary>
    public partial class DataCommunicationService : IDataCommunicationService
    {
        #region Inventory Status Change

        /// <summary>
        /// Submits request to server to perform inventory status change.
        /// </summary>
        /// <param name="statusChangeHeader">Status change definition to send to server.</param>
        /// <returns>Object containing error flags and messages, will return error if unable to contact server.</returns>
        public async Task<ResponseMessage> SubmitInventoryStatusChangeAsync(InventoryStatusChangeHeader statusChangeHeader)
        {
            // Left unassigned here on purpose: every branch below, including both catch blocks and
            // the demo branch, assigns it, so the return at the end always has a value.
            ResponseMessage result;
            string responseBody;
            // A new client per call, so the timeout and base address set below apply only to this
            // request; it is created even in demo mode, where it goes unused.
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;
            InventoryStatusChangeSubmitMessage submitMessage = null;

            //  Check if in demo mode
            if (!this.demoMode)
            {
                // TimeSpan(hours 0, minutes 5, seconds 0) gives a 300-second limit for the whole
                // request, including reading the response; when it is exceeded HttpClient throws
                // TaskCanceledException, which the first catch handles.
                client.Timeout = new TimeSpan(0, 5, 0);
                // The Uri is built outside the try block, so a serverAddress that does not form a
                // valid Uri throws UriFormatException straight to the caller instead of becoming
                // an error result.
                if (this.secureConnection)
                {
                    //  HTTPS connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("https://" + this.serverAddress);
                }
                else
                {
                    //  HTTP connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("http://" + this.serverAddress);
                }

                // Everything from building the message through reading and classifying the
                // response sits inside this try, so network, serialization and parsing failures
                // become error results rather than exceptions.
                try
                {
                    // Built inside the try, so if reading statusMessageHub.ConnectionId throws,
                    // submitMessage stays null; the catch below checks for that before logging it.
                    submitMessage = new InventoryStatusChangeSubmitMessage()
                    {
                        CompanyName = this.Company,
                        RequestingUsername = this.Username,
                        SessionID = this.sessionID,
                        ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
                        Header = statusChangeHeader
                    };

                    // The whole wrapper, including the caller's header, goes out as a UTF-8 JSON
                    // body with an application/json content type.
                    var content = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    response = await client.PostAsync("/inventory/inventorystatus", content);
                    // The body is read before the status code is examined so every branch below,
                    // including error reporting, can use it.
                    responseBody = await response.Content.ReadAsStringAsync();
                    // Serializing a string wraps it in quotes and escapes it, so a body of {"a":1}
                    // is logged as "{\"a\":1}".
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData( //  Loggin service not available at this level.
                        true, 
                        "DataCommunicationService.SubmitInventoryStatusChangeAsync", 
                        "Response: " + JsonConvert.SerializeObject(responseBody), 
                        LoggingData.LoggingLevel.MajorDebugLogEvent));

                    //  Check if the response was indcating success or failure.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // On 200 the server's own JSON decides the outcome; its Error and
                        // ErrorMessage fields are passed to the caller unchanged.
                        result = JsonConvert.DeserializeObject<ResponseMessage>(responseBody);
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        //  Check if the response is valid JSON or not.
                        if (IsJSONString(responseBody))
                        {
                            // Reached only when IsJSONString accepts the body; the "Message" key
                            // is looked for in the parsed object to pull out just the server's
                            // message text.
                            JObject obj = JObject.Parse(responseBody);

                            //  Check if this is a c# InvalidOperationException error message
                            if (obj.ContainsKey("Message"))
                            {
                                // For a body of {"Message":"Bad count"} the result reads "Bad
                                // request sent to server, failed to submit inventory status
                                // change. Bad count".
                                result = new ResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit inventory status change. " + obj.GetValue("Message").ToString()
                                };
                            }
                            else
                            {
                                // JSON without a "Message" key is appended whole, so the caller
                                // still sees the server's full reply.
                                result = new ResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit inventory status change. " + responseBody
                                };
                            }
                        }
                        else
                        {
                            // Non-JSON bodies, such as plain text, are appended as they are.
                            result = new ResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Bad request sent to server, failed to submit inventory status change. " + responseBody
                            };
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // A 401 gets a fixed message and the body is dropped; the caller can
                        // recognise an expired session by this text.
                        result = new ResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Session ID is no longer considered valid by the server."
                        };
                    }
                    else if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // The server body is appended so any error detail it sent reaches the user
                        // and the log.
                        result = new ResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Internal server error occured processing submit inventory status change. " + responseBody
                        };
                    }
                    else //  Unexpected response code (non-standard)
                    {
                        // HttpStatusCode.ToString gives the enum name, so a 404 reads "Status code
                        // received NotFound"; a code with no enum member prints as its number.
                        result = new ResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Unexpected response received when submitting inventory status change. " + "Status code received " + response.StatusCode.ToString()
                        };
                    }

                    //  Don't autosend app center errors about 401 not authorized.
                    if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        //  Send error details to app center in case this is just a server setup error 
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                            new AppCenterErrorData(
                                AppCenterErrorData.RequestError.Inventory,
                                null,
                                "SubmitInventoryStatusChange",
                                submitMessage,
                                responseBody)
                            );
                    }

                    // Every non-200 outcome is logged, including 401, even though 401 is not
                    // reported above; result is non-null here because each status branch assigned
                    // it.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Must come before the general catch because TaskCanceledException derives
                    // from Exception, and C# rejects a specific catch placed after a general one.
                    // Timeouts land here.
                    result = new ResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Submit inventory status change request timed out."
                    };

                    // A timeout is only logged: it is not reported and the request body is not
                    // written to the log.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a refused connection or an unreadable 200 body,
                    // ends up here with the exception text appended.
                    result = new ResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending request to submit inventory status change. " + ex.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // submitMessage is null when the failure happened while the message was being
                    // built, so there is nothing to log.
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Submit inventory status change request: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    //  Don't auto-send exception is error is 404 or 401 HTTP exception
                    //  this would mean there is an issue in setup, not error in app.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // The exception check above compares exact types, so exceptions derived
                        // from HttpRequestException are still reported. A null response means the
                        // failure came before PostAsync returned, so no body exists and an empty
                        // string is sent instead.
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Inventory,
                                    ex,
                                    "SubmitInventoryStatusChange",
                                    submitMessage,
                                    "")
                                );
                        }
                        else
                        {
                            // The body is read again for the report; an exception thrown by this
                            // read is not caught and escapes the method.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Inventory,
                                    ex,
                                    "SubmitInventoryStatusChange",
                                    submitMessage,
                                    await response.Content.ReadAsStringAsync())
                                );
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without contacting the server; ErrorMessage is left at
                // its default.
                result = new ResponseMessage
                {
                    Error = false
                };
            }

            // The result is never null in any path through this method.
            return result;
        }

        #endregion //  Inventory Status Change

        #region Alternate Lookup Data

        /// <summary>
        /// Requests alternate lookup data from the server for the provided item IDs.
        /// </summary>
        /// <param name="itemIds">List of item IDs to load alternate lookup data for.</param>
        public async Task<LoadAlternateLookupDataResponseMessage> LoadAlternateLookupData(IEnumerable<Int32> itemIds)
        {
            // Starts null; every path below replaces it before the return.
            LoadAlternateLookupDataResponseMessage result = null;
            // The request travels in this header object instead of a body, because the call below
            // is a GET.
            OMWHTTPHeaderData header = new OMWHTTPHeaderData();
            string responseBody;
            // Like the other HTTP methods, a per-call client created even in demo mode.
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;

            //  Check if in demo mode
            if (!this.demoMode)
            {                
                //  Get the VALNETIA HTTP Header
                LoadAlternateLookupDataRequestMessage requestData = new LoadAlternateLookupDataRequestMessage()
                {
                    ItemIds = itemIds
                };

                // Header fields carry the same identity values that the POST methods put into
                // their JSON bodies.
                header.Company = this.Company;
                header.User = this.Username;
                // Unlike the POST bodies, the header carries the session ID as its string form.
                header.SessionID = this.sessionID.ToString();
                header.RequestorSignalRClientID = this.statusMessageHub.ConnectionId;
                // Serialized inside the header's own JSON, so it travels as an escaped string:
                // item IDs 5 and 9 become RequestData "{\"ItemIds\":[5,9]}". The IEnumerable is
                // enumerated at this point, so a lazy sequence is read exactly once, here.
                header.RequestData = JsonConvert.SerializeObject(requestData);

                // Same 300-second limit as the other HTTP calls; exceeding it raises
                // TaskCanceledException.
                client.Timeout = new TimeSpan(0, 5, 0);
                if (this.secureConnection)
                {
                    //  HTTPS connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("https://" + this.serverAddress);
                }
                else
                {
                    //  HTTP connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("http://" + this.serverAddress);
                }

                // Added before the try, so an exception from SecurityCommon.EncryptValue or from
                // serializing the header reaches the caller directly. The header name must match
                // what the server reads.
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(header)));

                // Only the send, the read and the status handling are guarded; everything before
                // this point has already run unguarded.
                try
                {
                    // A GET with no body, so the server gets its input only from the "omwdata"
                    // header added above.
                    response = await client.GetAsync("/inventory/alternatelookups");

                    responseBody = await response.Content.ReadAsStringAsync();

                    //  Check if the response was indcating success or failure.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // On 200 the server's JSON, including its own Error fields, becomes the
                        // result.
                        result = JsonConvert.DeserializeObject<LoadAlternateLookupDataResponseMessage>(responseBody);
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        //  Check if the response is valid JSON or not.
                        if (IsJSONString(responseBody))
                        {
                            // Same "Message" extraction as the status change path, so a body of
                            // {"Message":"No items"} appends just "No items".
                            JObject obj = JObject.Parse(responseBody);

                            //  Check if this is a c# InvalidOperationException error message
                            if (obj.ContainsKey("Message"))
                            {
                                // The prefix text differs per operation, so a log line shows which
                                // call failed.
                                result = new LoadAlternateLookupDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to get alternate lookup data. " + obj.GetValue("Message").ToString()
                                };
                            }
                            else
                            {
                                // JSON without a "Message" key is appended as it is.
                                result = new LoadAlternateLookupDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to get alternate lookup data. " + responseBody
                                };
                            }
                        }
                        else
                        {
                            // A non-JSON body is appended as it is.
                            result = new LoadAlternateLookupDataResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Bad request sent to server, failed to get alternate lookup data. " + responseBody
                            };
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // Same fixed session message as the other HTTP methods, and it is not
                        // reported.
                        result = new LoadAlternateLookupDataResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Session ID is no longer considered valid by the server."
                        };
                    }
                    else if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // Server body appended for diagnosis.
                        result = new LoadAlternateLookupDataResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Internal server error occured processing load alternate lookup data request. " + responseBody
                        };
                    }
                    else //  Unexpected response code (non-standard)
                    {
                        // Other codes, for example 403, read "Status code received Forbidden".
                        result = new LoadAlternateLookupDataResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Unexpected response received when loading alternate lookup data. " + "Status code received " + response.StatusCode.ToString()
                        };
                    }

                    //  Don't autosend app center errors about 401 not authorized
                    if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        //  Send error details to app center in case this is just a server setup error 
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                            new AppCenterErrorData(
                                AppCenterErrorData.RequestError.Inventory,
                                null,
                                "LoadAlternateLookupData",
                                requestData,
                                responseBody)
                            );
                    }

                    // result was set by one of the status branches above, so ErrorMessage is
                    // available for the log.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Timeout path; this catch must stay above the general one.
                    result = new LoadAlternateLookupDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Get alternate lookup data request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Non-timeout failures, including network errors and JSON that fails to
                    // deserialize into the response type.
                    result = new LoadAlternateLookupDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending load alternate lookup data request. " + ex.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // requestData was created before the try, so it is non-null here; the check
                    // mirrors the other methods.
                    if (requestData != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Load alternate lookup data request: " + JsonConvert.SerializeObject(requestData), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    //  Don't auto-send exception is error is 404 or 401 HTTP exception
                    //  this would mean there is an issue in setup, not error in app.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            // Unlike the POST methods, both reports in this catch pass null where
                            // the others pass the exception.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Inventory,
                                    null,
                                    "LoadAlternateLookupData",
                                    requestData,
                                    "")
                                );
                        }
                        else
                        {
                            // An exception thrown while re-reading the body here leaves the method
                            // uncaught.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Inventory,
                                    null,
                                    "LoadAlternateLookupData",
                                    requestData,
                                    await response.Content.ReadAsStringAsync())
                                );
                        }
                    }
                }
            }
            else
            {
                // Demo mode returns success and no lookup data.
                result = new LoadAlternateLookupDataResponseMessage
                {
                    Error = false
                };
            }

            // Never null: every path has assigned a result.
            return result;
        }

        #endregion

        #region Inventory Counts

        /// <summary>
        /// Gets list of counts that have not yet been completed by any device.
        /// Note service needs to be started first.
        /// </summary>
        /// <param name="countNumber">Count number to search by.</param>
        /// <param name="locationID">Location ID.</param>
        /// <returns>List of counts found that match criteria.  Will be null if not connected to the server.</returns>
        public async Task<CountInformationResponseMessage> GetInventoryCountInformationAsync(string countNumber, int locationID)
        {
            // Stays null when demo mode is on or countHub is not connected; the caller must treat
            // null as "no answer".
            CountInformationResponseMessage countInformationMessage = null;
            GetCountInformationRequestMessage requestMessage = null;

            //  Check if demo mode is active, if so skip call to server.
            if(!this.demoMode)
            {
                //  Check if service active and connected to server.
                if (this.countHub.State == HubConnectionState.Connected)
                {
                    // Reached only while countHub reports Connected. The state can change before
                    // InvokeAsync runs, and the resulting exception is handled by the catch below.
                    try
                    {
                        // Built inside the try, so a failure reading statusMessageHub.ConnectionId
                        // leaves it null for the check in the catch.
                        requestMessage = new GetCountInformationRequestMessage()
                        {
                            CompanyName = this.Company,
                            CountNumber = countNumber,
                            RequestingUsername = this.Username,
                            SessionID = this.sessionID,
                            LocationID = locationID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // The string must match a hub method name the server exposes; the awaited
                        // reply is deserialized into CountInformationResponseMessage.
                        countInformationMessage = await this.countHub.InvokeAsync<CountInformationResponseMessage>("GetCountInformation", requestMessage);

                        // The hub can return null, which is handled separately from an error
                        // reply.
                        if (countInformationMessage != null)
                        {
                            // An Error reply is passed on to the caller as it is, but it is also
                            // logged and reported here.
                            if (countInformationMessage.Error)
                            {
                                // The log line includes the searched count number and the server's
                                // ErrorCode, so one failing search can be told apart from another.
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                                    new LoggingData(
                                        false,
                                        "DataCommunicationService",
                                        "Error occured while retrieving available sales order information, search string - '" + countNumber + "'. " +
                                        "Message - " + countInformationMessage.ErrorMessage + " " +
                                        "Code - " + countInformationMessage.ErrorCode.ToString(),
                                        LoggingData.LoggingLevel.ErrorLogEvent));

                                // The reply object itself, not a string, is attached as the
                                // response data.
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(
                                        AppCenterErrorData.RequestError.Count,
                                        null,
                                        "GetInventoryCountInformation",
                                        requestMessage,
                                        countInformationMessage)
                                    );
                            }
                        }
                        else
                        {
                            // A null reply is only logged, not reported, and null is returned to
                            // the caller.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(
                                        false,
                                        "DataCommunicationService",
                                        "Error occured while retrieving available sales order information, search string - '" + countNumber + "'. " +
                                        "No response received from server.",
                                        LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Replaces any partial value, so callers get an Error object instead of
                        // null after an exception.
                        countInformationMessage = new CountInformationResponseMessage()
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending GetCountInformation message. " + ex.Message
                        };

                        // The exception message is logged first, then the request if one was
                        // built.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", countInformationMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        // Null when the exception was thrown while the request was being built.
                        if (requestMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetCountInformation message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        //  Don't auto-send exception is error is client not connected exception
                        //  this would mean there is a login issue.
                        if (ex.GetType() != typeof(InvalidOperationException))
                        {
                            // The check above compares exact types, so exceptions derived from
                            // InvalidOperationException are still reported; this report includes
                            // the exception itself.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Count,
                                    ex,
                                    "GetInventoryCountInformation",
                                    requestMessage,
                                    countInformationMessage)
                                );
                        }
                    }
                }
            }

            // May be null (demo, disconnected, or null reply), an error object, or the server's
            // reply.
            return countInformationMessage;
        }

        /// <summary>
        /// Gets counts that contain inventory count status, count number, count description and number of lines on the count
        /// for the provided list of counts.
        /// </summary>
        /// <param name="countsToLoad">List of counts to load for.</param>
        /// <returns>Inventory count response message, includes length limits.</returns>
        public async Task<InventoryCountResponseMessage> GetInventoryCountDataAsync(IEnumerable<CountInformation> countsToLoad)
        {
            // Null unless a connected hub call runs, for the same reasons as
            // GetInventoryCountInformationAsync.
            InventoryCountResponseMessage inventoryCountResponseMessage = null;
            GetInventoryCountsRequestMessage requestMessage = null;

            //  Check if demo mode is active, if so skip call to server.
            if (!this.demoMode)
            {
                //  Check if service active and connected to server.
                if (this.countHub.State == HubConnectionState.Connected)
                {
                    // Guarded only while countHub reported Connected just above.
                    try
                    {
                        // countsToLoad is passed by reference and is only serialized when
                        // InvokeAsync sends it, so changes made to it before then would go with
                        // the request.
                        requestMessage = new GetInventoryCountsRequestMessage()
                        {
                            CompanyName = this.Company,
                            CountsToLoad = countsToLoad,
                            RequestingUsername = this.Username,
                            SessionID = this.sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // Hub method name "GetInventoryCounts" must match the server; the reply is
                        // typed as InventoryCountResponseMessage.
                        inventoryCountResponseMessage = await this.countHub.InvokeAsync<InventoryCountResponseMessage>("GetInventoryCounts", requestMessage);

                        // A null reply skips the error checks and is returned as null.
                        if (inventoryCountResponseMessage != null)
                        {
                            // An Error reply is returned to the caller and also logged and
                            // reported.
                            if (inventoryCountResponseMessage.Error)
                            {
                                // The log line includes the server's ErrorMessage and ErrorCode
                                // but no count identifiers.
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                                    new LoggingData(
                                        false,
                                        "DataCommunicationService",
                                        "Error occured while retrieving data for selected inventory count jobs. " +
                                        "Message - " + inventoryCountResponseMessage.ErrorMessage + " " +
                                        "Code - " + inventoryCountResponseMessage.ErrorCode.ToString(),
                                        LoggingData.LoggingLevel.ErrorLogEvent));

                                // Reported with the request and the reply object, and no
                                // exception.
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(
                                        AppCenterErrorData.RequestError.Count,
                                        null,
                                        "GetInventoryCountData",
                                        requestMessage,
                                        inventoryCountResponseMessage)
                                    );
                            }
                        }
                        else
                        {
                            // A null reply is logged but not reported.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(
                                        false,
                                        "DataCommunicationService",
                                        "Error occured while retrieving data for selected inventory count jobs. " + 
                                        "No response recevied from server.",
                                        LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception always yields a non-null Error object, replacing any reply
                        // received earlier.
                        inventoryCountResponseMessage = new InventoryCountResponseMessage()
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending GetInventoryCounts message. " + ex.Message
                        };

                        // Logs the message, then the serialized request when one exists.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", inventoryCountResponseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        // Null only if building the request threw.
                        if (requestMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetInventoryCounts message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        //  Don't auto-send exception is error is client not connected exception
                        //  this would mean there is a login issue.
                        if (ex.GetType() != typeof(InvalidOperationException))
                        {
                            // Exact-type comparison: derived exceptions still reach this report,
                            // which passes null in place of the exception.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Count,
                                    null,
                                    "GetInventoryCountData",
                                    requestMessage,
                                    inventoryCountResponseMessage)
                                );
                        }
                    }
                }
            }

            // Null, an error object, or the server's reply.
            return inventoryCountResponseMessage;
        }

        /// <summary>
        /// Posts a caller-built count submission to "/count/submit" and maps the HTTP status to an
        /// InventoryCountSubmitResponseMessage. It follows the same status, logging and reporting
        /// rules as SubmitInventoryStatusChangeAsync, but writes the identity fields into the
        /// caller's own object instead of wrapping it in a new one.
        /// </summary>
        public async Task<InventoryCountSubmitResponseMessage> SubmitInventoryCountAsync(InventoryCountSubmitMessage submitMessage)
        {
            // Every path below assigns it, so the return value is never null.
            InventoryCountSubmitResponseMessage result = null;
            string responseBody;
            // Per-call client, created even in demo mode where it is unused.
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;

            //  Check if in demo mode
            if (!this.demoMode)
            {
                // 300-second limit; exceeding it surfaces as TaskCanceledException.
                client.Timeout = new TimeSpan(0, 5, 0);
                // The Uri is built before the try, so an invalid serverAddress throws to the
                // caller.
                if (this.secureConnection)
                {
                    //  HTTPS connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("https://" + this.serverAddress);
                }
                else
                {
                    //  HTTP connection, note do not specify port, defer to whatever is defined on this end.
                    client.BaseAddress = new Uri("http://" + this.serverAddress);
                }

                // From here on, failures become error results.
                try
                {
                    // These assignments change the caller's object, so after the call it holds
                    // this service's Company, Username, session and connection ID. A null
                    // submitMessage throws NullReferenceException here, which the general catch
                    // turns into an error result.
                    submitMessage.CompanyName = this.Company;
                    submitMessage.RequestingUsername = this.Username;
                    submitMessage.SessionID = this.sessionID;
                    submitMessage.ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId;

                    // Serialized after the identity fields are set, so they are included in the
                    // body.
                    var content = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    // Leading slash: the path replaces any path part of serverAddress.
                    response = await client.PostAsync("/count/submit", content);
                    // Read before the status branches so all of them, and the report, can use it.
                    responseBody = await response.Content.ReadAsStringAsync();
                    // The body is logged as a quoted, escaped JSON string, under the source name
                    // given in this call.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData( //  Logging service not available at this level.
                        true,
                        "DataCommunicationService.SubmitPickingSessionResultsAsync",
                        "Response: " + JsonConvert.SerializeObject(responseBody),
                        LoggingData.LoggingLevel.MajorDebugLogEvent));

                    //  Check if the response was indcating success or failure.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // On 200 the server's JSON decides Error and ErrorMessage.
                        result = JsonConvert.DeserializeObject<InventoryCountSubmitResponseMessage>(responseBody);
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        //  Check if the response is valid JSON or not.
                        if (IsJSONString(responseBody))
                        {
                            // Reached only when IsJSONString accepts the body; the "Message" value
                            // is extracted when present.
                            JObject obj = JObject.Parse(responseBody);

                            //  Check if this is a c# InvalidOperationException error message
                            if (obj.ContainsKey("Message"))
                            {
                                // For {"Message":"Count closed"} this gives "Bad request sent to
                                // server, failed to submit inventory count. Count closed".
                                result = new InventoryCountSubmitResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit inventory count. " + obj.GetValue("Message").ToString()
                                };
                            }
                            else
                            {
                                // JSON without "Message" is appended whole.
                                result = new InventoryCountSubmitResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = "Bad request sent to server, failed to submit inventory count. " + responseBody
                                };
                            }
                        }
                        else
                        {
                            // Non-JSON body appended as it is.
                            result = new InventoryCountSubmitResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Bad request sent to server, failed to submit inventory count. " + responseBody
                            };
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // Fixed session text; 401 is logged below but not reported.
                        result = new InventoryCountSubmitResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Session ID is no longer considered valid by the server."
                        };
                    }
                    else if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        // Server body appended for diagnosis.
                        result = new InventoryCountSubmitResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Internal server error occured processing submit inventory count. " + responseBody
                        };
                    }
                    else //  Unexpected response code (non-standard)
                    {
                        // Enum name of the status code, for example "Status code received
                        // Conflict" for 409.
                        result = new InventoryCountSubmitResponseMessage
                        {
                            Error = true,
                            ErrorMessage = "Unexpected response received when submitting inventory count. " + "Status code received " + response.StatusCode.ToString()
                        };
                    }

                    //  Don't autosend app center errors about 401 not authorized.
                    if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        //  Send error details to app center in case this is just a server setup error 
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                            new AppCenterErrorData(
                                AppCenterErrorData.RequestError.Count,
                                null,
                                "SubmitInventoryCount",
                                submitMessage,
                                responseBody)
                            );
                    }

                    // All non-200 outcomes are logged, including 401.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Timeouts are only logged, with no report and no request dump.
                    result = new InventoryCountSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Submit inventory count timed out."
                    };

                    // Logged with the same source string as the other failures in this method.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Covers network failures and a null submitMessage, among others.
                    result = new InventoryCountSubmitResponseMessage
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending SubmitInventoryCount message. " + ex.Message
                    };

                    // Error text is logged before the request dump.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", result.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // False when the caller passed null, so nothing is serialized.
                    if (submitMessage != null)
                    {
                        // The logged request includes the identity fields written above if they
                        // were set before the failure.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitInventoryCount message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    //  Don't auto-send exception is error is 404 or 401 HTTP exception
                    //  this would mean there is an issue in setup, not error in app.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // The HttpRequestException check above compares exact types. A null
                        // response means the failure came before a reply was received.
                        if (response == null)
                        {
                            // An empty string stands in for the body because no response exists.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Count,
                                    ex,
                                    "SubmitInventoryCount",
                                    submitMessage,
                                    "")
                                );
                        }
                        else
                        {
                            // An exception thrown by this second read is not caught here and
                            // escapes the method.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(
                                    AppCenterErrorData.RequestError.Count,
                                    ex,
                                    "SubmitInventoryCount",
                                    submitMessage,
                                    await response.Content.ReadAsStringAsync())
                                );
                        }
                    }

                }
            }
            else
            {
                // Demo mode reports success without sending anything; the caller's object is not
                // modified.
                result = new InventoryCountSubmitResponseMessage
                {
                    Error = false
                };
            }

            // Never null on any path.
            return result;
        }

        #endregion //  Inventory Counts
    }
}
