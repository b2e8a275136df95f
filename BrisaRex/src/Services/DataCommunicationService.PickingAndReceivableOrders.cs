/*
 * Provides the picking and receiving calls of the data communication service, which return
 * response objects to callers instead of throwing. Loading pickable orders and loading a
 * receivable order use HTTP GET, with the request packed into an encrypted "omwdata" header.
 * Picking results go out as an HTTP POST with a JSON body, and receivable order lookups are
 * invoked on the receiving SignalR hub. Every call reads the shared session state (Company,
 * Username, sessionID, serverAddress, secureConnection) and the status hub's connection ID, and
 * does no network work when demoMode is set. Failures become error response objects and are
 * published through eventAggregator to the logging event and, for most cases, to
 * AppCenterRequestErrorEvent.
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
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Loads pickable orders for one or more order requests with GET /picking/order. It returns
        /// the deserialized server message on 200 OK, an Error message for any other outcome, and
        /// null in demo mode, because pickableOrdersMessage is never assigned on that path.
        /// </summary>
        public async Task<PickableOrderResponseMessage> GetPickableOrderDataAsync(IEnumerable<OrderLoadRequestData> orderData)
        {
            // A GET request has no body, so the session fields and the serialized request are
            // gathered into this header object, which is encrypted and sent as a single header.
            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;
            PickableOrderResponseMessage pickableOrdersMessage = null;
            string responseString;

            if (!demoMode)
            {
                headerData.Company = Company;
                headerData.User = Username;
                headerData.SessionID = sessionID.ToString();
                headerData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                // The whole orderData collection is serialized as JSON and carried in the header,
                // not sent as a body.
                headerData.RequestData = JsonConvert.SerializeObject(orderData);
                // The five-minute timeout surfaces as the TaskCanceledException handled below,
                // which gives a distinct "timed out" message.
                client.Timeout = new TimeSpan(0, 5, 0);

                // secureConnection only picks the URI scheme, and serverAddress is used as given
                // after it.
                if (secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                // The header object is serialized to JSON, then passed through
                // SecurityCommon.EncryptValue, and the result becomes the "omwdata" header value.
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                try
                { 
                    // The relative path is resolved against the BaseAddress set above.
                    response = await client.GetAsync("/picking/order");
                    // The body is read once before the status switch so every branch, and the
                    // AppCenter report after it, can use the same text.
                    responseString = await response.Content.ReadAsStringAsync();

                    switch (response.StatusCode)
                    {
                        // Only a 200 OK leaves the method here. This skips the error logging below
                        // the switch, so a successful load is never logged or reported.
                        case HttpStatusCode.OK:
                            pickableOrdersMessage = JsonConvert.DeserializeObject<PickableOrderResponseMessage>(responseString);
                            return pickableOrdersMessage;
                        // For a JSON body with a "Message" key, that value is appended to the
                        // text. For example, {"Message":"Order locked"} gives "Bad request sent to
                        // server, failed to load order. Order locked". Any other body is appended
                        // raw.
                        case HttpStatusCode.BadRequest:
                            // IsJSONString is checked first so that a plain-text body takes the
                            // raw-text branch instead of reaching JObject.Parse.
                            if (IsJSONString(responseString))
                            {
                                JObject jsonObject = JObject.Parse(responseString);
                                // ContainsKey matches the key exactly, so a differently cased key
                                // such as "message" falls through to the raw-body text.
                                if (jsonObject.ContainsKey("Message"))
                                {
                                    pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to load order. " + jsonObject.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to load order, " + responseString };
                                }
                            }
                            else
                            {
                                pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to load order, " + responseString };
                            }
                            break;
                        // The message is fixed and the body is not included.
                        case HttpStatusCode.Unauthorized:
                            pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                            break;
                        case HttpStatusCode.InternalServerError:
                            pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing load pickable order request. " + responseString };
                            break;
                        default:
                            // The status code's enum name is appended, for example "NotFound" for
                            // a 404.
                            pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Unexpected response received when loading pickable orders. Status code received " + response.StatusCode.ToString() };
                            break;
                    }
                    // Every non-OK status reaches this point. Unauthorized responses are kept out
                    // of AppCenter reporting but are still logged on the next line.
                    if(response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, null, "GetPickableOrderData", orderData, responseString));
                    }
                    // pickableOrdersMessage is non-null here because every case of the switch
                    // assigns it.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", pickableOrdersMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Get pickable order data request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", pickableOrdersMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    // This also catches failures after a response arrived, such as a JSON
                    // deserialization error on a 200 OK body, because that deserialization runs
                    // inside the try.
                    pickableOrdersMessage = new PickableOrderResponseMessage { Error = true, ErrorMessage = "Error occured sending request to load pickable order. " + e.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", pickableOrdersMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The serialized request is logged as a second entry so the failing input can
                    // be traced.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Load pickable order message: " + JsonConvert.SerializeObject(orderData), LoggingData.LoggingLevel.ErrorLogEvent));

                    // The type check is exact, so only a plain HttpRequestException skips
                    // AppCenter reporting and is just logged. Any other type, including
                    // subclasses, is reported.
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        // A null response means the exception happened before any response
                        // arrived, so an empty string is reported in place of a body.
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, e, "GetPickableOrderData", orderData, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, e, "GetPickableOrderData", orderData, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // Reached only in demo mode (returning null) or after a handled failure (returning the
            // Error message).
            return pickableOrdersMessage;
        }

        /// <summary>
        /// Posts a picking session's results to /picking/submit. It returns the server's
        /// OrderSubmitResponseMessage on 200 OK, an Error message for any other outcome, and a
        /// message with Error = false in demo mode without contacting the server.
        /// </summary>
        public async Task<OrderSubmitResponseMessage> SubmitPickingSessionResultsAsync(IEnumerable<PickedOrder> pickedOrders, int savedSessionBinId)
        {
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;
            OrderSubmitResponseMessage submitPickResultsResponse = null;
            string responseString;
            // submitMessage is declared outside the try so the catch blocks can log and report it.
            // It stays null if building it throws.
            PickSubmitMessage submitMessage = null;

            if (!demoMode)
            {
                // Same five-minute timeout and scheme choice as the GET calls. The session data
                // travels in the JSON body here, so no "omwdata" header is added.
                client.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // The message is built inside the try, so a failure while reading the session
                    // fields or the status hub's connection ID is caught and returned as an error.
                    submitMessage = new PickSubmitMessage
                    {
                        CompanyName = Company,
                        PickedOrders = pickedOrders,
                        SavedSessionBinId = savedSessionBinId,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    // The body is sent as UTF-8 JSON with the application/json content type.
                    StringContent content = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");
                    response = await client.PostAsync("/picking/submit", content);
                    responseString = await response.Content.ReadAsStringAsync();


                    // Every response is logged at debug level before the status check, including
                    // successful ones. The body string is passed through SerializeObject again, so
                    // it appears as a quoted, escaped JSON string.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitPickingSessionResultsAsync", "Response: " + JsonConvert.SerializeObject(responseString),
                        LoggingData.LoggingLevel.MajorDebugLogEvent));
                    switch (response.StatusCode)
                    {
                        // A 200 OK returns straight away, so the error logging and AppCenter
                        // reporting after the switch run only for failure statuses.
                        case HttpStatusCode.OK:
                            submitPickResultsResponse = JsonConvert.DeserializeObject<OrderSubmitResponseMessage>(responseString);
                            return submitPickResultsResponse;
                        // Same handling as the pickable order load: a JSON "Message" value is
                        // appended if present, otherwise the raw body.
                        case HttpStatusCode.BadRequest:
                            if (IsJSONString(responseString))
                            {
                                JObject jsonObject = JObject.Parse(responseString);
                                if (jsonObject.ContainsKey("Message"))
                                {
                                    submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit fulfillment. " + jsonObject.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit fulfillment, " + responseString };
                                }
                            }
                            else
                            {
                                submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit fulfillment, " + responseString };
                            }
                            break;
                        case HttpStatusCode.Unauthorized:
                            submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                            break;
                        case HttpStatusCode.InternalServerError:
                            submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing submit fulfillment request. " + responseString };
                            break;
                        default:
                            submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Unexpected response received when submitting item fulfillment. Status code received " + response.StatusCode.ToString() };
                            break;
                    }
                    // Non-OK statuses other than Unauthorized are reported to AppCenter together
                    // with the full submit message and the response body.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, null, "SubmitPickingSessionResults", submitMessage, responseString));
                    }
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", submitPickResultsResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // A timeout gives a fixed message. Because the request may already have
                    // reached the server, this message does not show whether the submission was
                    // applied.
                    submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Submit pick request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", submitPickResultsResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    submitPickResultsResponse = new OrderSubmitResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitPickResults message. " + e.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", submitPickResultsResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // This guard covers the case where the exception came from building
                    // submitMessage itself, leaving nothing to serialize.
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitPickResults message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // As in the other HTTP calls, only an exact HttpRequestException is kept out
                    // of AppCenter.
                    if(e.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, e, "SubmitPickingSessionResults", submitMessage, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, null, "SubmitPickingSessionResults", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without sending anything, so callers go on as if the
                // submission had been accepted.
                submitPickResultsResponse = new OrderSubmitResponseMessage { Error = false };
            }
            return submitPickResultsResponse;
        }


        /// <summary>
        /// Looks up receivable order information by invoking "GetOrderInformation" on the receiving
        /// SignalR hub. It returns null in demo mode, when the hub is not connected, or when the
        /// hub returns null. A server-side failure is signalled through the returned message's
        /// Error flag.
        /// </summary>
        public async Task<OrderInformationResponseMessage> GetReceivableOrderInformationAsync(string orderNumber, string orderTypeFilter, string searchFilter)
        {
            OrderInformationResponseMessage orderInfoMessage = null;
            OrderInformationRequestMessage requestMessage = null;

            // The hub state is checked before the call, so a disconnected hub returns null without
            // raising an error or logging anything.
            if (!demoMode && receivingHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // The order number, type filter and search filter are passed through
                    // unchanged, together with the session fields and the status hub's connection
                    // ID.
                    requestMessage = new OrderInformationRequestMessage
                    {
                        CompanyName = Company,
                        OrderNumber = orderNumber,
                        RequestingUsername = Username,
                        SearchFilter = searchFilter,
                        SessionID = sessionID,
                        TypeFilter = orderTypeFilter,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId

                    };
                    // InvokeAsync waits for the hub method's result and deserializes it as
                    // OrderInformationResponseMessage.
                    orderInfoMessage = await receivingHub.InvokeAsync<OrderInformationResponseMessage>("GetOrderInformation", requestMessage);
                    if (orderInfoMessage != null)
                    {
                        // An error the server reports inside the message is logged with the search
                        // string, message text and ErrorCode, then reported to AppCenter with both
                        // the request and the response. The message is still returned as received.
                        if (orderInfoMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving receivable order information, search string - '" + orderNumber + "'. Message - " + orderInfoMessage.ErrorMessage + " Code - " + orderInfoMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, null, "GetReceivableOrderInformation", requestMessage, orderInfoMessage));
                        }
                    }
                    else
                    {
                        // A null reply is only logged and null is returned, so callers must handle
                        // a null result as well as an Error result.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving receivable order information, search string - '" + orderNumber + "'. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }            
                }
                catch(Exception e)
                {
                    // A thrown exception becomes an Error message carrying the exception text, so
                    // callers get a non-null result on this path.
                    orderInfoMessage = new OrderInformationResponseMessage { Error = true, ErrorMessage = "Error occured sending GetOrderInformation message for receivable orders. " + e.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", orderInfoMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if(requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetOrderInformation message for receivable orders: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // Exceptions of exactly the InvalidOperationException type are only logged.
                    // All other types are also reported to AppCenter.
                    if (e.GetType() != typeof(InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, e, "GetReceivableOrderInformation", requestMessage, orderInfoMessage));
                    }
                }
            }

            return orderInfoMessage;
        }



        /// <summary>
        /// Loads a single receivable order with GET /receiving/order, using the same
        /// encrypted-header scheme as the pickable order load.
        /// </summary>
        public async Task<ReceivableOrderResponseMessage> GetReceivableOrderAsync(OrderLoadRequestData orderData)
        {
            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;
            // Unlike the other calls, the result starts as a new empty message, so demo mode
            // returns a non-null object whose fields are left at their defaults.
            ReceivableOrderResponseMessage orderMessage = new ReceivableOrderResponseMessage();
            string responseString;

            if (!demoMode)
            {
                headerData.Company = Company;
                headerData.User = Username;
                headerData.SessionID = sessionID.ToString();
                headerData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                // Only the one OrderLoadRequestData is serialized into the header's request data.
                headerData.RequestData = JsonConvert.SerializeObject(orderData);
                client.Timeout = new TimeSpan(0, 5, 0);

                if (secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                // The header object is serialized, then encrypted through
                // SecurityCommon.EncryptValue, and the result is sent as the "omwdata" header.
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                try
                {
                    // The request has a five-minute timeout, and exceeding it is handled by the
                    // TaskCanceledException handler below.
                    response = await client.GetAsync("/receiving/order");
                    responseString = await response.Content.ReadAsStringAsync();

                    switch (response.StatusCode)
                    {
                        // On 200 OK the deserialized object replaces the default message and is
                        // returned at once, skipping the error logging below.
                        case HttpStatusCode.OK:
                            orderMessage = JsonConvert.DeserializeObject<ReceivableOrderResponseMessage>(responseString);
                            return orderMessage;
                        // A JSON body with a "Message" key contributes only that value. A
                        // plain-text body, or JSON without that key, is appended raw after the
                        // same prefix.
                        case HttpStatusCode.BadRequest:
                            if (IsJSONString(responseString))
                            {
                                JObject jsonObject = JObject.Parse(responseString);
                                if (jsonObject.ContainsKey("Message"))
                                {
                                    orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Bad request response received, failed to load receivable order. " + jsonObject.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Bad request response received, failed to load receivable order. " + responseString };
                                }
                            }
                            else
                            {
                                orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Bad request response received, failed to load receivable order. " + responseString };
                            }
                            break;
                        case HttpStatusCode.Unauthorized:
                            orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server."};
                            break;
                        case HttpStatusCode.InternalServerError:
                            orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing load receivable order request. " + responseString };
                            break;
                        default:
                            orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Unexpected response received when loading receivable order. Status code received " + response.StatusCode.ToString() };
                            break;
                    }
                    // Unauthorized responses are logged but not reported to AppCenter. The report
                    // is filed under "GetReceivableOrderData" with the request and body.
                    if(response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, null, "GetReceivableOrderData", orderData, responseString));
                    }
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", orderMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // A timeout overwrites the default message with an Error message, so the
                    // caller never receives the empty default after a failure.
                    orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Load receivable order request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", orderMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception e)
                {
                    orderMessage = new ReceivableOrderResponseMessage { Error = true, ErrorMessage = "Error occured sending request to load receivable order. " + e.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", orderMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The serialized request is logged next to the error text so the failing order
                    // can be identified.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Request to load receivable order: " + JsonConvert.SerializeObject(orderData), LoggingData.LoggingLevel.ErrorLogEvent));

                    // A plain HttpRequestException is only logged. For other types, the body is
                    // re-read for the report when a response exists, and an empty string is sent
                    // otherwise.
                    if (e.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, e, "GetReceivableOrderData", orderData, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, e, "GetReceivableOrderData", orderData, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // Returns the empty default in demo mode, or the Error message built by a failure
            // branch.
            return orderMessage;
        }
    }
}
