/*
 * Sends receiving and manufacturing requests to the server and turns each outcome into a response
 * message object, so callers check an Error flag instead of catching exceptions. The two submit
 * methods POST a JSON body, and the order-load method sends a GET whose request data travels in an
 * "omwdata" header. All three build a new HttpClient against serverAddress, using https or http
 * according to secureConnection, and map each non-OK status code to an error text. The
 * order-information lookup instead invokes a hub method over the manufactureHub SignalR
 * connection. Every method reads the shared session state (Company, Username, sessionID and the
 * status hub's connection ID) and reports failures through eventAggregator as log events and, for
 * most failures, as request-error events, while demoMode skips the server entirely.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        #region Receive Methods

        /// <summary>
        /// Posts the receiving session's orders and binless license plates to /receiving/submit and
        /// returns the server's OrderSubmitResponseMessage. When the status is not OK, the call
        /// times out or any other exception occurs inside the try, it returns a locally built
        /// message with Error set and a readable ErrorMessage. In demo mode nothing is sent, and a
        /// message with Error false is returned, so callers see a successful submit.
        /// </summary>
        public async Task<OrderSubmitResponseMessage> SubmitReceivingSessionResultsAsync(bool toStaging, bool returnInventoryNumberIDs, IEnumerable<ReceivedOrder> receivedOrders, 
            IEnumerable<string> binlessLicensePlates)
        {
            string responseContent;
            // A new client is created on each call. Its timeout and base address are set only in
            // the non-demo branch, because demo mode never sends anything.
            HttpClient client = new HttpClient();
            // Stays null until PostAsync returns. The general catch uses this to tell whether
            // there is a response body to attach to the error report.
            HttpResponseMessage response = null;

            // Declared outside the try so the catch blocks can log and report the request. It
            // stays null if building it threw.
            ReceiveSubmitMessage submitMessage = null;

            OrderSubmitResponseMessage responseMessage = null;

            if(!demoMode)
            {
                // Five minutes (0 h, 5 min, 0 s). When the limit elapses, HttpClient cancels the
                // request with a TaskCanceledException, which the first catch turns into the
                // timed-out message.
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
                    // Built inside the try, so a failure while reading the session fields used
                    // here is handled by the general catch like a send failure.
                    submitMessage = new ReceiveSubmitMessage()
                    {
                        CompanyName = Company,
                        ReturnInventoryNumberIDs = returnInventoryNumberIDs,
                        ReceivedOrders = receivedOrders,
                        BinlessLicensePlates = binlessLicensePlates, 
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ToStaging = toStaging, 
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };

                    // The whole message, including every received order, is serialized with
                    // Newtonsoft.Json into a single UTF-8 JSON body.
                    StringContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(submitMessage), UTF8Encoding.UTF8, "application/json");

                    response = await client.PostAsync("/receiving/submit", content);

                    // The body is read before the status is checked because both the OK
                    // deserialization and the error texts and reports below need it.
                    responseContent = await response.Content.ReadAsStringAsync();

                    // SerializeObject on a string wraps it as a JSON string literal, so a body of
                    // {"ok":true} is logged as "{\"ok\":true}" with its quotes escaped. The entry
                    // uses the MajorDebugLogEvent level, not the error level used below.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitReceivingSessionResultsAsync", "Response: " + Newtonsoft.Json.JsonConvert.SerializeObject(responseContent),
                        LoggingData.LoggingLevel.MajorDebugLogEvent));

                    // Only 200 counts as success. Any other 2xx code, such as 204, falls to the
                    // default case below and becomes an error.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The server's own message is returned as it arrives, so its Error flag
                        // and contents come from the server.
                        responseMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderSubmitResponseMessage>(responseContent);
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {
                            case HttpStatusCode.BadRequest:
                                // IsJSONString guards JObject.Parse so that a plain-text body is
                                // not handed to the parser. A non-JSON body is appended to the
                                // text verbatim.
                                if (IsJSONString(responseContent))
                                {
                                    JObject jsonResp = JObject.Parse(responseContent);

                                    // For example, a body of {"Message":"Unknown order"} yields
                                    // "Bad request sent to server, failed to submit receipt.
                                    // Unknown order". JSON without a Message key is appended
                                    // whole.
                                    if (jsonResp.ContainsKey("Message"))
                                    {
                                        responseMessage = new OrderSubmitResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to submit receipt. " + jsonResp.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new OrderSubmitResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to submit receipt. " + responseContent
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new OrderSubmitResponseMessage()
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit receipt. " + responseContent
                                    };
                                }
                                break;
                            // No server text is included for this status; the fixed text only
                            // reports that the session ID was rejected.
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };                                
                                break;
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing submit receipt request. " + responseContent
                                };
                                break;
                            // StatusCode.ToString() gives the enum name for known codes, so a 404
                            // reports "NotFound". A code with no named value is shown as its
                            // number.
                            default:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when submitting item receipt. Status code received " + response.StatusCode.ToString()
                                };
                                break;
                        }
                        // Every non-OK status except Unauthorized is published as a request-error
                        // event, together with the request and the raw body. Unauthorized is only
                        // written to the error log below.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, null, 
                                "SubmitReceivingSessionResults", submitMessage, responseContent));
                        }

                        // Each switch branch, including default, assigns responseMessage, so
                        // ErrorMessage can be read here without a null check.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage,
                            LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // This catch must stay ahead of the general one. It handles HttpClient's
                    // timeout cancellation, and a timeout is logged but not published as a
                    // request-error event.
                    responseMessage = new OrderSubmitResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Submit item receipt request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, 
                        LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // ex.Message is appended so that the caller sees the underlying cause, such as
                    // a connection failure text.
                    responseMessage = new OrderSubmitResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending request to submit receipt. " + ex.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService",  responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // submitMessage is null when the exception was thrown while building it, so
                    // the request is logged only when it exists.
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Submit receipt request: " + Newtonsoft.Json.JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // A plain HttpRequestException is logged only. Other exceptions, such as a
                    // deserialization error on an OK body, are also published. The exact type is
                    // compared, so subclasses of HttpRequestException are published as well.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // response is null when the exception came before PostAsync returned, so
                        // the report carries an empty body string.
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, ex,
                                "SubmitReceivingSessionResults", submitMessage, ""));
                        }
                        else
                        {
                            // Otherwise the body is read again from the response's content and
                            // attached to the report.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Receiving, ex,
                                "SubmitReceivingSessionResults", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without contacting the server.
                responseMessage = new OrderSubmitResponseMessage()
                {
                    Error = false
                };
            }

            return responseMessage;
        }        

        #endregion

        #region Manufacturing Methods      

        /// <summary>
        /// Asks the server for manufacturing order information matching orderNumber and
        /// searchFilter by invoking the GetOrderInformation hub method on manufactureHub and
        /// awaiting its typed reply. Unlike the HTTP methods, it returns null in demo mode, when
        /// the hub is not connected and when the server replies with null, so callers must check
        /// for null as well as Error. A reply with Error set is returned unchanged after being
        /// logged with its ErrorCode and published.
        /// </summary>
        public async Task<OrderInformationResponseMessage> GetManufactureOrderInformationAsync(string orderNumber, string searchFilter)
        {
            OrderInformationResponseMessage responseMessage = null;

            OrderInformationRequestMessage requestMessage = null;

            if(!demoMode)
            {
                // The state is checked before invoking. In any state other than Connected, nothing
                // is sent or logged, and null is returned.
                if(manufactureHub.State == HubConnectionState.Connected)
                {  
                    try
                    {
                        requestMessage = new OrderInformationRequestMessage()
                        {
                            CompanyName = Company,
                            OrderNumber = orderNumber, 
                            RequestingUsername = Username, 
                            SearchFilter = searchFilter,                             
                            SessionID = sessionID, 
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                        };

                        // InvokeAsync sends requestMessage as the single argument and deserializes
                        // the server's return value into OrderInformationResponseMessage.
                        responseMessage = await manufactureHub.InvokeAsync<OrderInformationResponseMessage>("GetOrderInformation", requestMessage);

                        if (responseMessage != null)
                        {
                            if(responseMessage.Error)
                            {
                                // The log labels orderNumber as the search string; searchFilter is
                                // not included.
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving available manufacturing order information, search string - '"
                                    + orderNumber + "'. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(),
                                    LoggingData.LoggingLevel.ErrorLogEvent));

                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, null,
                                    "GetManufactureOrderInformation", requestMessage, responseMessage));
                            }
                        }
                        else
                        {
                            // A null reply is logged but not published as a request-error event,
                            // and null is passed back to the caller.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving available manufacturing order information, search string - '"
                                + orderNumber + "'. No response received from server.",
                                LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building the request or from the hub call replaces
                        // the reply with an Error message that carries ex.Message.
                        responseMessage = new OrderInformationResponseMessage()
                        {
                            Error = true,
                            ErrorMessage = "Error occured sending GetOrderInformation message for manufacturing orders. " + ex.Message
                        };

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        // requestMessage is null if its construction threw, so it is logged only
                        // when it exists.
                        if (requestMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService",
                                "GetOrderInformation message for manufacturing orders: " + Newtonsoft.Json.JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        // InvalidOperationException is logged only, and every other type is also
                        // published. The exact type is compared, so derived types are published.
                        if (ex.GetType() != typeof(InvalidOperationException))
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, ex,
                                "GetManufactureOrderInformation", requestMessage, responseMessage));
                        }
                    }
                }
            }                        

            return responseMessage;
        }

        /// <summary>
        /// Loads a manufacturing order with a GET to /manufacturing/order that has no body.
        /// orderData is serialized into OMWHTTPHeaderData along with company, user, session ID and
        /// status-hub connection ID; that object is serialized, passed through
        /// SecurityCommon.EncryptValue and sent as the "omwdata" header. Status and exception
        /// handling mirror SubmitReceivingSessionResultsAsync, with reports under the Manufacture
        /// category.
        /// </summary>
        public async Task<ManufactureOrderResponseMessage> GetManufactureOrderAsync(OrderLoadRequestData orderData)
        {
            string responseContent;

            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();

            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;

            // Initialized to an empty message rather than null, so in demo mode the caller
            // receives this default object.
            ManufactureOrderResponseMessage responseMessage = new ManufactureOrderResponseMessage();

            if (!demoMode)
            {
                headerData.Company = Company;
                headerData.User = Username;
                // The header data holds the session ID as a string, so it is converted here.
                headerData.SessionID = this.sessionID.ToString();
                headerData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                // orderData is nested as a JSON string inside the header data. It is therefore
                // serialized twice in total: once here and again with the whole header object
                // below.
                headerData.RequestData = Newtonsoft.Json.JsonConvert.SerializeObject(orderData);

                client.Timeout = new TimeSpan(0, 5, 0); 

                if (secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }

                // Added to the DefaultRequestHeaders of this per-call client, so it applies only
                // to this request.
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(Newtonsoft.Json.JsonConvert.SerializeObject(headerData)));

                try
                {                    
                    response = await client.GetAsync("/manufacturing/order");

                    responseContent = await response.Content.ReadAsStringAsync();

                    // As in the receiving submit, only 200 counts as success.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<ManufactureOrderResponseMessage>(responseContent);
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {
                            case HttpStatusCode.BadRequest:
                                // The same Message extraction as the receiving submit, with a
                                // load-order prefix: {"Message":"Not found"} gives "Bad request
                                // response received, failed to load manufacturing order. Not
                                // found".
                                if (IsJSONString(responseContent))
                                {
                                    JObject jsonResp = JObject.Parse(responseContent);

                                    if (jsonResp.ContainsKey("Message"))
                                    {
                                        responseMessage = new ManufactureOrderResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request response received, failed to load manufacturing order. " + jsonResp.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new ManufactureOrderResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request response received, failed to load manufacturing order. " + responseContent
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new ManufactureOrderResponseMessage()
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request response received, failed to load manufacturing order. " + responseContent
                                    };
                                }
                                break;
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new ManufactureOrderResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };
                                break;
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new ManufactureOrderResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing load manufacturing order request. " + responseContent
                                };
                                break;
                            default:
                                responseMessage = new ManufactureOrderResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when loading manufacturing order. Status code received " + response.StatusCode.ToString()
                                };
                                break;
                        }
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            // Unlike the submit methods, the report carries orderData, the
                            // caller's argument, rather than a built request message.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, null,
                                "GetManufactureOrder", orderData, responseContent));
                        }

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Requests that pass the five-minute limit end here and are only logged.
                    responseMessage = new ManufactureOrderResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Load manufacturing order request timed out."
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    responseMessage = new ManufactureOrderResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending request to load manufacturing order. " + ex.Message
                    };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // orderData is logged unconditionally because it is the method argument and
                    // exists before the try.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Request to load manufacturing order: " + Newtonsoft.Json.JsonConvert.SerializeObject(orderData), LoggingData.LoggingLevel.ErrorLogEvent));

                    // The same filter as the receiving submit: a plain HttpRequestException is
                    // only logged, and any other type is also published with whatever body is
                    // available.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, ex,
                                "GetManufactureOrder", orderData, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, ex,
                                "GetManufactureOrder", orderData, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }            

            return responseMessage;
        }

        /// <summary>
        /// Submits a single work order issue to /manufacturing/submit/issue as a JSON POST and
        /// returns the resulting OrderSubmitResponseMessage. It follows the receiving submit's
        /// flow: a five-minute timeout, an OK body deserialized, other statuses mapped to Error
        /// messages, and every failure logged. Request-error events use the Manufacture category
        /// and the name SubmitWorkOrderIssue, and demo mode returns Error false without sending.
        /// </summary>
        public async Task<OrderSubmitResponseMessage> SubmitWorkOrderIssueSessionResultAsync(WorkOrderIssue issue)
        {
            string responseContent;
            HttpClient client = new HttpClient();
            HttpResponseMessage response = null;

            OrderSubmitResponseMessage responseMessage = null;

            WorkOrderIssueSubmitMessage submitMessage = null;

            if (!demoMode)
            {
                // Five minutes, matching the other HTTP methods here.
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
                    // Unlike the receiving message, this one has no ToStaging or
                    // ReturnInventoryNumberIDs flag, and the issue object is sent as given.
                    submitMessage = new WorkOrderIssueSubmitMessage()
                    {
                        CompanyName = Company,
                        WorkOrderIssue = issue, 
                        RequestingUsername = Username,
                        SessionID = sessionID,                        
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };

                    StringContent content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(submitMessage), UTF8Encoding.UTF8, "application/json");

                    // The relative path is resolved against the base address chosen above.
                    response = await client.PostAsync("/manufacturing/submit/issue", content);

                    responseContent = await response.Content.ReadAsStringAsync();

                    // Logged at debug level as a JSON string literal, exactly as in the receiving
                    // submit.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitWorkOrderIssueSessionResultAsync", "Response: " + Newtonsoft.Json.JsonConvert.SerializeObject(responseContent),
                        LoggingData.LoggingLevel.MajorDebugLogEvent));

                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        responseMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderSubmitResponseMessage>(responseContent);
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {
                            case HttpStatusCode.BadRequest:
                                // For example, {"Message":"Insufficient quantity"} gives "Bad
                                // request sent to server, failed to submit issue. Insufficient
                                // quantity". A non-JSON body, or JSON without Message, is appended
                                // whole.
                                if (IsJSONString(responseContent))
                                {
                                    JObject jsonResp = JObject.Parse(responseContent);

                                    if (jsonResp.ContainsKey("Message"))
                                    {
                                        responseMessage = new OrderSubmitResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to submit issue. " + jsonResp.GetValue("Message").ToString()
                                        };
                                    }
                                    else
                                    {
                                        responseMessage = new OrderSubmitResponseMessage()
                                        {
                                            Error = true,
                                            ErrorMessage = "Bad request sent to server, failed to submit issue. " + responseContent
                                        };
                                    }
                                }
                                else
                                {
                                    responseMessage = new OrderSubmitResponseMessage()
                                    {
                                        Error = true,
                                        ErrorMessage = "Bad request sent to server, failed to submit issue. " + responseContent
                                    };
                                }
                                break;
                            // The fixed text is the same one the other methods use for a rejected
                            // session.
                            case HttpStatusCode.Unauthorized:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Session ID is no longer considered valid by the server."
                                };
                                break;
                            case HttpStatusCode.InternalServerError:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Internal server error occured processing submit issue request. " + responseContent
                                };
                                break;
                            default:
                                responseMessage = new OrderSubmitResponseMessage()
                                {
                                    Error = true,
                                    ErrorMessage = "Unexpected response received when submitting issue. Status code received " + response.StatusCode.ToString()
                                };
                                break;
                        }
                        // Unauthorized is kept out of the request-error event, as in the other
                        // HTTP methods, but is still logged below.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, null, 
                                "SubmitWorkOrderIssue", submitMessage, responseContent));
                        }

                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage,
                            LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // The timeout case is logged only, with a fixed text that has no server
                    // detail.
                    responseMessage = new OrderSubmitResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Submit issue request timed out."
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage,
                        LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    responseMessage = new OrderSubmitResponseMessage()
                    {
                        Error = true,
                        ErrorMessage = "Error occured sending SubmitIssueResults message. " + ex.Message
                    };

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // submitMessage exists only if construction succeeded before the exception.
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitIssueResults message: " + Newtonsoft.Json.JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // A plain HttpRequestException is logged only. Otherwise the report includes
                    // the body when a response was received and an empty string when none was.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, ex,
                                "SubmitWorkOrderIssue", submitMessage, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Manufacture, ex,
                                "SubmitWorkOrderIssue", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }

            }
            else
            {
                // Demo mode reports success without contacting the server, matching the receiving
                // submit.
                responseMessage = new OrderSubmitResponseMessage()
                {
                    Error = false
                };
            }

            return responseMessage;
        }

        #endregion
               
    }
}
