/*
 * Sends license plate, transaction and cancel requests to the server and turns each outcome into a
 * response object for the caller. ValidateLicensePlateSerialNumber and CancelRequest call SignalR
 * hubs. The other three methods each create an HttpClient aimed at serverAddress and send HTTP
 * requests. Every request carries the Company, Username, sessionID and the status hub's connection
 * ID held on the service. When demoMode is set, nothing is sent: the result is null, except that
 * CancelRequest returns an empty ResponseMessage. Failures inside the try blocks become a response
 * with Error set and are published as a LoggingRequestEvent; many, but not all, are also published
 * as an AppCenterRequestErrorEvent.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static BrisaRex.DataObjects.OrderInformation;
using static BrisaRex.DataObjects.ResultingTransactionInformation;
using BrisaRex.Events;
using BrisaRex.MessageObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Asks the license plate hub to validate a serial number and returns the hub's reply as it
        /// came back. The result is null in three cases: demo mode, the hub not being Connected, or
        /// the hub replying with null. Callers must check for null before reading Error. A reply
        /// with Error set is logged and reported, then returned unchanged, so the caller still sees
        /// the server's ErrorMessage and ErrorCode.
        /// </summary>
        public async Task<ValidateLicensePlateSerialNumberResponseMessage> ValidateLicensePlateSerialNumber(string serialNumber)
        {
            // Stays null unless the hub replies or an exception replaces it with an error
            // response.
            ValidateLicensePlateSerialNumberResponseMessage responseMessage = null;
            // Declared outside the try so the catch can log and report the request that was built;
            // it stays null if building the request itself threw.
            ValidateLicensePlateSerialNumberRequestMessage message = null;
            // In demo mode the hub is never touched and null is returned.
            if (!demoMode)
            {
                // Checking State first means a disconnected hub yields null with no exception and
                // no log entry.
                if (licensePlateHub.State == HubConnectionState.Connected)
                {
                    try
                    {
                        // Built inside the try, so an exception while reading ConnectionId or the
                        // other values is handled like a send failure, with message still null.
                        message = new ValidateLicensePlateSerialNumberRequestMessage
                        {
                            CompanyName = Company,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            SerialNumber = serialNumber,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // The string must match the hub method name on the server; InvokeAsync
                        // waits for the server's return value and deserializes it into the
                        // response type.
                        responseMessage = await licensePlateHub.InvokeAsync<ValidateLicensePlateSerialNumberResponseMessage>(
                                                "ValidateLicensePlateSerialNumber"
                                                ,
                                                message
                                            );

                        if (responseMessage != null)
                        {
                            // Server-side errors are not turned into exceptions; they are logged,
                            // reported with both the request and the reply, and then returned to
                            // the caller.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                                    new LoggingData(false, "DataCommunicationService", $"Error occured while validating license plate serial number. Message - {responseMessage.ErrorMessage} Code - {responseMessage.ErrorCode}", LoggingData.LoggingLevel.ErrorLogEvent)
                                );
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "ValidateLicensePlateSerialNumber", message, responseMessage)
                                );
                            }
                        }
                        else
                        {
                            // A null reply is only logged, not reported, and null is what the
                            // caller receives.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                                new LoggingData(false, "DataCommunicationService", $"Error occured while validating license plate serial number. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent)
                            );
                        }
                    }
                    catch (Exception ex)
                    {
                        // Replaces any partial result, so when the call throws the caller gets an
                        // object with Error set and the exception text appended to the message.
                        responseMessage = new ValidateLicensePlateSerialNumberResponseMessage
                        {
                            Error = true,
                            ErrorMessage = $"Error occured sending ValidateLicensePlateSerialNumber message. {ex.Message}"
                        };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent)
                        );
                        // The request is serialized into the log only when it was built before the
                        // failure.
                        if (message != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                                new LoggingData(false, "DataCommunicationService", $"ValidateLicensePlateSerialNumber message: {JsonConvert.SerializeObject(message)}", LoggingData.LoggingLevel.ErrorLogEvent)
                            );
                        }
                        // An exception of exactly type InvalidOperationException is logged but not
                        // reported; the SignalR client throws this type when the connection is no
                        // longer active, for example if it drops between the State check and the
                        // invoke. The comparison is on the exact type, so a subclass such as
                        // ObjectDisposedException is still reported.
                        if (ex.GetType() != typeof(InvalidOperationException))
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "ValidateLicensePlateSerialNumber", message, responseMessage)
                            );
                        }
                    }
                }
            }
            // Null in demo mode, when the hub is not connected, or when the hub replied with null.
            return responseMessage;
        }

        /// <summary>
        /// Requests license plate data for the given item internal IDs, along with the flag for
        /// excluding unpickable plates. A GET has no body, so the request travels instead in an
        /// encrypted omwdata header. Returns null in demo mode. Otherwise it returns the
        /// deserialized server reply on status 200, or an error response for other statuses and for
        /// failures caught below.
        /// </summary>
        public async Task<ItemLicensePlateDataResponseMessage> GetLicensePlatesContainingItemsAsync(bool excludeUnpickableLicensePlates, IEnumerable<int> internalIDs)
        {
            // Create the message
            string responseBody;
            // The header payload holds the session identity plus the actual request. The request
            // is serialized into RequestData, so the header value is JSON nested as a string
            // inside JSON before encryption.
            OMWHTTPHeaderData valnetiaData = new OMWHTTPHeaderData();
            // A fresh client per call, so the timeout and base address set below affect only this
            // request.
            var http = new HttpClient();
            // Kept outside the try so the catch can tell whether a response arrived before the
            // failure.
            HttpResponseMessage httpResponse = null;
            ItemLicensePlateDataResponseMessage responseMessage = null;
            // Assigned before the try, so it is available to the catch for logging and reporting.
            ItemLicensePlateRequestData itemLicensePlateRequestData;

            if (!demoMode)
            {
                // Setup message
                itemLicensePlateRequestData = new ItemLicensePlateRequestData
                {
                    ExcludeUnpickableLicensePlates = excludeUnpickableLicensePlates,
                    ItemInternalIDs = internalIDs
                };
                valnetiaData.Company = Company;
                valnetiaData.User = Username;
                // The header carries the session ID as a string. The message objects in the other
                // methods take sessionID directly.
                valnetiaData.SessionID = sessionID.ToString();
                valnetiaData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                valnetiaData.RequestData = JsonConvert.SerializeObject(itemLicensePlateRequestData);

                // Setup HTTP agent
                http.Timeout = new TimeSpan(0, 5, 0);
                // The scheme follows secureConnection and serverAddress supplies the rest. This
                // setup, including the header encryption, runs outside the try, so an exception
                // from building the URI or encrypting the header reaches the caller instead of
                // becoming an error response.
                if (secureConnection)
                {
                    http.BaseAddress = new Uri($"https://{serverAddress}");
                }
                else
                {
                    http.BaseAddress = new Uri($"http://{serverAddress}");
                }

                // Add custom header
                http.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(valnetiaData)));

                // Send request
                try
                {
                    // The relative path is resolved against BaseAddress. GetAsync does not throw
                    // on error status codes, so those go through the switch; a timeout surfaces as
                    // TaskCanceledException and a connection failure as HttpRequestException.
                    httpResponse = await http.GetAsync("/inventory/item/licenseplatedata");
                    // The body is read for every status so it can feed error messages and reports
                    // as well as the success result.
                    responseBody = await httpResponse.Content.ReadAsStringAsync();
                    if (httpResponse.StatusCode == HttpStatusCode.OK) //Success
                    {
                        // A body that is the JSON literal null gives a null result here. Malformed
                        // JSON throws and lands in the general catch with httpResponse already
                        // set.
                        responseMessage = JsonConvert.DeserializeObject<ItemLicensePlateDataResponseMessage>(responseBody);
                    }
                    else
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.BadRequest: //Bad request
                                // Bad request bodies may be JSON or plain text, and IsJSONString
                                // guards the parse. For a body {"Message":"Unknown item"}, the
                                // error text ends with "provided inventory items. Unknown item".
                                // Any other body is appended whole.
                                if (IsJSONString(responseBody))
                                {
                                    JObject errorJObject = JObject.Parse(responseBody);
                                    // JObject property names match exactly, so a property spelled
                                    // message in lower case falls to the raw-body branch.
                                    if (errorJObject.ContainsKey("Message"))
                                    {
                                        responseMessage = new ItemLicensePlateDataResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to get license plates containing provided inventory items. {errorJObject.GetValue("Message")}"
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new ItemLicensePlateDataResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to get license plates containing provided inventory items. {responseBody}"
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new ItemLicensePlateDataResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = $"Bad request sent to server, failed to get license plates containing provided inventory items. {responseBody}"
                                    };
                                }
                                break;

                            // The server rejected the session. The fixed message does not include
                            // the body, and this case is logged but left out of the report below.
                            case HttpStatusCode.Unauthorized: //Session ID Not Valid
                                responseMessage = new ItemLicensePlateDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Session ID is no longer considered valid by the server."
                                };
                                break;

                            // The body is appended so the server's own description reaches the log
                            // and the caller.
                            case HttpStatusCode.InternalServerError: //internal server error
                                responseMessage = new ItemLicensePlateDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Internal server error occured processing get license plates containing provided inventory items. {responseBody}"
                                };
                                break;

                            // Any other status gets a message naming the status enum. For example,
                            // 503 ends with "Status code received ServiceUnavailable", and the
                            // body is not included.
                            default:
                                responseMessage = new ItemLicensePlateDataResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Unexpected response received when getting license plates containing provided inventory items. Status code received {httpResponse.StatusCode}"
                                };
                                break;
                        }
                        // Unauthorized is the one non-OK status not reported. The report carries
                        // the request object and the raw body, not the response object.
                        if (httpResponse.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "GetLicensePlatesContainingItems", itemLicensePlateRequestData, responseBody)
                                );
                        }
                        // Every non-OK outcome is logged, Unauthorized included; responseMessage
                        // is non-null here because each switch branch assigns it.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // HttpClient signals its Timeout by throwing TaskCanceledException. No
                    // cancellation token is passed, so this catch covers the five-minute limit. It
                    // is logged only, and it must stay ahead of the general catch, which would
                    // otherwise take it.
                    responseMessage = new ItemLicensePlateDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Getting license plates containing provided inventory items request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Any other failure lands here, including a deserialization error on a 200
                    // body or a parse error on a 400 body that IsJSONString accepted.
                    responseMessage = new ItemLicensePlateDataResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Error occured sending get license plates containing provided inventory items request. {ex.Message}"
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (itemLicensePlateRequestData != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService"
                                , $"License plates containing provided inventory items request: {JsonConvert.SerializeObject(itemLicensePlateRequestData)}", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // HttpRequestException, such as a refused connection or an unresolvable host,
                    // is logged only. Other exceptions are reported, and the comparison is on the
                    // exact type, so derived types are still reported.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // No response means the failure came before headers arrived, so the report
                        // gets an empty body string.
                        if (httpResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "GetLicensePlatesContainingItems", itemLicensePlateRequestData, "")
                            );
                        }
                        else
                        {
                            // With a response in hand, the body is read again so the report
                            // includes what the server sent.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "GetLicensePlatesContainingItems", itemLicensePlateRequestData, await httpResponse.Content.ReadAsStringAsync())
                            );
                        }
                    }
                }
            }
            // Null in demo mode or when a 200 body deserialized to null; otherwise one of the
            // branches above has set it.
            return responseMessage;
        }

        /// <summary>
        /// Searches transactions by free text and a type filter with an HTTP PUT that carries the
        /// request as a JSON body. Unlike the license plate GET, the session identity travels in
        /// body fields, not an encrypted header. Status and exception handling follow the same
        /// pattern as GetLicensePlatesContainingItemsAsync, with reports filed under
        /// RequestError.Lookup. Returns null in demo mode.
        /// </summary>
        public async Task<TransactionLookupResponseMessage> TransactionLookupSearchAsync(string searchText, string filter)
        {
            // Create the message
            string responseBody;
            var http = new HttpClient();
            // Kept outside the try so the catch can tell whether any response arrived.
            HttpResponseMessage httpResponse = null;
            TransactionLookupResponseMessage responseMessage = null;
            TransactionLookupRequestMessage requestMessage;

            if (!demoMode)
            {
                // Setup HTTP agent
                http.Timeout = new TimeSpan(0, 2, 0);
                // The timeout is two minutes (TimeSpan takes hours, minutes, seconds), shorter
                // than the five minutes used for license plates and detail loads.
                if (secureConnection)
                {
                    http.BaseAddress = new Uri($"https://{serverAddress}");
                }
                else
                {
                    http.BaseAddress = new Uri($"http://{serverAddress}");
                }

                // Setup message
                requestMessage = new TransactionLookupRequestMessage
                {
                    ClientStatusMessageSignalRID = statusMessageHub.ConnectionId,
                    CompanyName = Company,
                    RequestingUsername = Username,
                    SearchText = searchText,
                    SessionID = sessionID,
                    TypeFilter = filter
                };

                // Send request
                try
                {
                    // The request object is built before the try, so an exception while building
                    // it is not caught here. Serialization and sending are inside the try.
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");
                    // PUT is used so the search travels in a body; the route must accept PUT on
                    // the server.
                    httpResponse = await http.PutAsync("/transaction/lookup", stringContent);
                    // Read for every status, so the error branches and reports can include the
                    // body.
                    responseBody = await httpResponse.Content.ReadAsStringAsync();
                    if (httpResponse.StatusCode == HttpStatusCode.OK) //Success
                    {
                        // A 200 reply is returned as the server sent it; this method does not
                        // inspect the reply's own Error flag.
                        responseMessage = JsonConvert.DeserializeObject<TransactionLookupResponseMessage>(responseBody);
                    }
                    else
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.BadRequest: //Bad request
                                // Same Message-or-raw-body extraction as the license plate
                                // request.
                                if (IsJSONString(responseBody))
                                {
                                    JObject errorJObject = JObject.Parse(responseBody);
                                    if (errorJObject.ContainsKey("Message"))
                                    {
                                        responseMessage = new TransactionLookupResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to perform transaction lookup. {errorJObject.GetValue("Message")}"
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new TransactionLookupResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to perform transaction lookup. {responseBody}"
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new TransactionLookupResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = $"Bad request sent to server, failed to perform transaction lookup. {responseBody}"
                                    };
                                }
                                break;

                            // Logged only; the report below skips this status.
                            case HttpStatusCode.Unauthorized: //Session ID Not Valid
                                responseMessage = new TransactionLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Session ID is no longer considered valid by the server."
                                };
                                break;

                            // The body is appended so the server's description reaches the log and
                            // the caller.
                            case HttpStatusCode.InternalServerError: //internal server error
                                responseMessage = new TransactionLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Internal server error occured processing transaction lookup request, {responseBody}"
                                };
                                break;

                            // For example, 404 gives "Status code received NotFound", because the
                            // enum name is what gets printed.
                            default:
                                responseMessage = new TransactionLookupResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Unexpected response received when performing transaction lookup. Status code received {httpResponse.StatusCode}"
                                };
                                break;
                        }
                        // Reported under Lookup with the request object and the raw body.
                        if (httpResponse.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, null, "TransactionLookupSearchAsync", requestMessage, responseBody)
                                );
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Only the two-minute timeout lands here; it is logged, not reported.
                    responseMessage = new TransactionLookupResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Transaction lookup request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Malformed 200 or 400 bodies and any other unexpected failures land here.
                    responseMessage = new TransactionLookupResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Error occured sending transaction lookup request. {ex.Message}"
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService"
                                , $"Transaction lookup request: {JsonConvert.SerializeObject(requestMessage)}", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // Connection-level HttpRequestException is logged only; other exact types are
                    // reported.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // A null response means nothing arrived, so an empty body string is
                        // reported.
                        if (httpResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex, "TransactionLookupSearchAsync", requestMessage, "")
                            );
                        }
                        else
                        {
                            // Re-reads the response body, which HttpClient has already buffered,
                            // for the report.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex, "TransactionLookupSearchAsync", requestMessage, await httpResponse.Content.ReadAsStringAsync())
                            );
                        }
                    }
                }
            }
            // Null in demo mode or when a 200 body deserialized to null.
            return responseMessage;
        }

        /// <summary>
        /// Loads one transaction's details with an HTTP PUT, sending its ID along with the order
        /// type and the resulting transaction type. It uses a five-minute timeout and the same
        /// status and exception handling as the lookup search. Reports go under
        /// RequestError.Lookup, and the method returns null in demo mode.
        /// </summary>
        public async Task<LoadTransactionDetailsResponseMessage> LoadTransactionDetails(int id, OrderInformationType transactionType, ResultingTransactionInformationType resultingTransactionType)
        {
            // Create the message
            string responseBody;
            var http = new HttpClient();
            // Kept outside the try so the catch can tell whether any response arrived.
            HttpResponseMessage httpResponse = null;
            LoadTransactionDetailsResponseMessage responseMessage = null;
            LoadTransactionDetailsRequestMessage requestMessage;

            if (!demoMode)
            {
                // Setup HTTP agent
                http.Timeout = new TimeSpan(0, 5, 0);
                // Five-minute timeout, matching the license plate request.
                if (secureConnection)
                {
                    http.BaseAddress = new Uri($"https://{serverAddress}");
                }
                else
                {
                    http.BaseAddress = new Uri($"http://{serverAddress}");
                }

                // Setup message
                requestMessage = new LoadTransactionDetailsRequestMessage
                {
                    ClientStatusMessageSignalRID = statusMessageHub.ConnectionId,
                    CompanyName = Company,
                    RequestingUsername = Username,
                    TransactionId = id,
                    SessionID = sessionID,
                    OrderType = transactionType,
                    ResultingTransactionType = resultingTransactionType
                };

                // Send request
                try
                {
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");
                    // The body follows the lookup request's pattern but carries TransactionId and
                    // the two type values instead of search text.
                    httpResponse = await http.PutAsync("/transaction/details", stringContent);
                    responseBody = await httpResponse.Content.ReadAsStringAsync();
                    if (httpResponse.StatusCode == HttpStatusCode.OK) //Success
                    {
                        // A 200 reply is returned unchanged; its own Error flag is left to the
                        // caller.
                        responseMessage = JsonConvert.DeserializeObject<LoadTransactionDetailsResponseMessage>(responseBody);
                    }
                    else
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.BadRequest: //Bad request
                                // Same Message-or-raw-body extraction as the other HTTP methods.
                                if (IsJSONString(responseBody))
                                {
                                    JObject errorJObject = JObject.Parse(responseBody);
                                    if (errorJObject.ContainsKey("Message"))
                                    {
                                        responseMessage = new LoadTransactionDetailsResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to perform transaction detail load. {errorJObject.GetValue("Message")}"
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new LoadTransactionDetailsResponseMessage
                                        {
                                            Error = true,
                                            ErrorMessage = $"Bad request sent to server, failed to perform transaction detail load. {responseBody}"
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new LoadTransactionDetailsResponseMessage
                                    {
                                        Error = true,
                                        ErrorMessage = $"Bad request sent to server, failed to perform transaction detail load. {responseBody}"
                                    };
                                }
                                break;

                            // Logged only; the report below skips this status.
                            case HttpStatusCode.Unauthorized: //Session ID Not Valid
                                responseMessage = new LoadTransactionDetailsResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Session ID is no longer considered valid by the server."
                                };
                                break;

                            case HttpStatusCode.InternalServerError: //internal server error
                                responseMessage = new LoadTransactionDetailsResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Internal server error occured processing transaction detail load request, {responseBody}"
                                };
                                break;

                            // Any other status is named by its enum value, for example
                            // ServiceUnavailable for 503.
                            default:
                                responseMessage = new LoadTransactionDetailsResponseMessage
                                {
                                    Error = true,
                                    ErrorMessage = $"Unexpected response received when performing transaction detail load. Status code received {httpResponse.StatusCode}"
                                };
                                break;
                        }
                        // Reported under the Lookup category, the same as the search.
                        if (httpResponse.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, null, "LoadTransactionDetails", requestMessage, responseBody)
                                );
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Only the five-minute timeout lands here; it is logged, not reported.
                    responseMessage = new LoadTransactionDetailsResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Transaction detail load request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Deserialization or parse errors and other unexpected failures land here,
                    // with httpResponse set if the server answered.
                    responseMessage = new LoadTransactionDetailsResponseMessage
                    {
                        Error = true,
                        ErrorMessage = $"Error occured sending transaction detail load request. {ex.Message}"
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService"
                                , $"Transaction detail load request: {JsonConvert.SerializeObject(requestMessage)}", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // HttpRequestException is logged only; other exceptions are reported with
                    // whatever body is available.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (httpResponse == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex, "LoadTransactionDetails", requestMessage, "")
                            );
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex, "LoadTransactionDetails", requestMessage, await httpResponse.Content.ReadAsStringAsync())
                            );
                        }
                    }
                }
            }
            // Null in demo mode or when a 200 body deserialized to null.
            return responseMessage;
        }

        /// <summary>
        /// Asks the picking hub to cancel the entries with the given internal IDs. The result is
        /// null when the hub is not Connected or replies with null. In demo mode it returns a new,
        /// empty ResponseMessage, so demo callers get a non-null result, unlike the other methods
        /// here.
        /// </summary>
        public async Task<ResponseMessage> CancelRequest(List<int> internalIDs)
        {
            ResponseMessage responseMessage = null;
            CancelMessage message = null;
            if (!demoMode)
            {
                // A disconnected hub yields null with no log entry, as in the license plate
                // validation.
                if (pickingHub.State == HubConnectionState.Connected)
                {
                    try
                    {
                        // Built inside the try, so a failure while building it is handled like a
                        // send failure, with message still null.
                        message = new CancelMessage
                        {
                            CompanyName = Company,
                            InternalIDs = internalIDs,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };
                        // The method name string must match the hub method on the server; the
                        // reply is deserialized as the base ResponseMessage.
                        responseMessage = await pickingHub.InvokeAsync<ResponseMessage>(
                                                "CancelRequest"
                                                ,
                                                message
                                            );
                        if (responseMessage != null)
                        {
                            // Server-reported errors are logged and reported under the Generic
                            // category, then returned unchanged.
                            if (responseMessage.Error)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while submitting CancelRequest. Message - {responseMessage.ErrorMessage} Code - {responseMessage.ErrorCode}", LoggingData.LoggingLevel.ErrorLogEvent));
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                    new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "CancelRequest", message, responseMessage)
                                );
                            }
                        }
                        else
                        {
                            // A null reply is only logged; null is returned.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"Error occured while submitting CancelRequest. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception becomes an error response, so callers never see it thrown
                        // from the invoke.
                        responseMessage = new ResponseMessage
                        {
                            Error = true,
                            ErrorMessage = $"Error occured sending CancelRequest message. {ex.Message}"
                        };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        if (message != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", $"CancelRequest message: {JsonConvert.SerializeObject(message)}", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        // Same exact-type InvalidOperationException exclusion as the license plate
                        // hub call; subclasses are still reported.
                        if (ex.GetType() != typeof(InvalidOperationException))
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(
                                new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, ex, "CancelRequest", message, responseMessage)
                            );
                        }
                    }
                }
            }
            else
            {
                // Demo mode creates the empty response on a thread pool thread and awaits it.
                await Task.Run(() =>
                {
                    responseMessage = new ResponseMessage();
                });
            }
            // Null when live and the hub is not connected or replied with null.
            return responseMessage;
        }
    }
}
