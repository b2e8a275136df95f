/*
 * Sends license-plate requests to the server and turns each outcome into a response object for the
 * caller. Five methods call named methods on the licensePlateHub SignalR connection, and
 * SubmitLicensePlateData posts JSON over HTTP instead. Every request carries the shared Company,
 * Username and sessionID fields and the statusMessageHub connection id. Failures are reported
 * through the Prism eventAggregator by publishing a LoggingRequestEvent and, for most failures, an
 * AppCenterRequestErrorEvent. Exceptions raised inside each try block are caught and replaced by a
 * response with Error set to true, so callers check Error and null rather than catching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using Prism.Events;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Events;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Loads one license plate by number and internal ID through the hub's "LicensePlateLoad"
        /// method. Returns null in demo mode, when the hub is not connected, or when the server
        /// replies with nothing, so callers must check for null as well as Error.
        /// </summary>
        public async Task<LicensePlateLoadResponseMessage> LicensePlateLoadAsync(string licensePlateNumber, bool returnItemData, int licensePlateInternalID)
        {
            LicensePlateLoadResponseMessage responseMessage = null;
            LicensePlateLoadRequestMessage loadMessage = null;
            // The connection state is read before the call, but the hub can still drop before
            // InvokeAsync runs; that case reaches the catch block below.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // The message is built inside the try because statusMessageHub.ConnectionId is
                    // read here; if that read throws, loadMessage stays null, which the catch
                    // block checks before serialising it.
                    loadMessage = new LicensePlateLoadRequestMessage
                    {
                        CompanyName = Company,
                        LicensePlateNumber = licensePlateNumber,
                        InternalID = licensePlateInternalID,
                        RequestingUsername = Username,
                        ReturnItemData = returnItemData,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    // The hub's reply is returned to the caller as it is, including replies that
                    // have Error set, after those are logged and reported.
                    responseMessage = await licensePlateHub.InvokeAsync<LicensePlateLoadResponseMessage>("LicensePlateLoad", loadMessage);
                    if (responseMessage != null)
                    {
                        // Server-side errors are logged with their message and code, and the full
                        // request and response pair is published for error reporting with no
                        // exception attached.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while looking up licensePlate data. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "LicensePlateLoad", loadMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // A null reply is only logged, not published as an AppCenter error, and
                        // null is returned.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while looking up licensePlate data data. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception replaces responseMessage with a synthetic error whose text is
                    // a fixed prefix plus ex.Message; ErrorCode is left at its default.
                    responseMessage = new LicensePlateLoadResponseMessage { Error = true, ErrorMessage = "Error occured sending LookupLicensePlateData message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // Skipped when the exception came from building the request, because
                    // loadMessage is then still null.
                    if (loadMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "LookupLicensePlateData message: " + JsonConvert.SerializeObject(loadMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // Exact type comparison: only a plain InvalidOperationException, which the
                    // SignalR client raises when invoked on a connection that is not active, skips
                    // the error report. A subclass such as ObjectDisposedException is still
                    // reported.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "LicensePlateLoad", loadMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
        /// <summary>
        /// Searches license plates through the hub's "LicensePlateSearch" method, scoped by
        /// locationID and passing searchFilter as SelectedFilter. It follows the same null, Error
        /// and exception rules as LicensePlateLoadAsync.
        /// </summary>
        public async Task<LicensePlateSearchResponseMessage> LicensePlateSearchAsync(string licensePlateNumber, int locationID, string searchFilter)
        {
            LicensePlateSearchResponseMessage responseMessage = null;
            LicensePlateSearchRequestMessage searchMessage = null;
            // Demo mode or a hub that is not connected skips the request entirely and returns
            // null, not an error response.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // The message is built inside the try so that a failure reading
                    // statusMessageHub.ConnectionId is caught; searchMessage then stays null.
                    searchMessage = new LicensePlateSearchRequestMessage
                    {
                        CompanyName = Company,
                        LicensePlateNumber = licensePlateNumber,
                        LocationID = locationID,
                        SelectedFilter = searchFilter,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    // The typed reply is returned unchanged to the caller; errors inside it are
                    // reported below, not thrown.
                    responseMessage = await licensePlateHub.InvokeAsync<LicensePlateSearchResponseMessage>("LicensePlateSearch", searchMessage);
                    if (responseMessage != null)
                    {
                        // An error returned by the server is logged with its message and code and
                        // published with the request for AppCenter reporting.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while searching licensePlate data. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "LicensePlateSearch", searchMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // An empty reply is logged only, and the caller receives null.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while searching licensePlate data data. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // Replaces whatever was received with an error response built from the
                    // exception text.
                    responseMessage = new LicensePlateSearchResponseMessage { Error = true, ErrorMessage = "Error occured sending LicensePlateSearch message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // Null when the exception was thrown while building the request, so there is
                    // nothing to serialise.
                    if (searchMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "LicensePlateSearch message: " + JsonConvert.SerializeObject(searchMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // A plain InvalidOperationException, such as one from a connection that
                    // dropped after the state check, is logged locally but not sent as an
                    // AppCenter error.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "LicensePlateSearch", searchMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
        /// <summary>
        /// Asks the server through the hub's "LicensePlateValidate" method whether a license plate
        /// number is acceptable, sending only the number and the session fields. Results and
        /// failures are handled the same way as in the load and search methods.
        /// </summary>
        public async Task<LicensePlateValidateResponseMessage> LicensePlateValidateAsync(string licensePlateNumber)
        {
            LicensePlateValidateResponseMessage responseMessage = null;
            LicensePlateValidateRequestMessage validateMessage = null;
            // Returns null without contacting the server in demo mode or when the hub is not
            // connected.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // Built inside the try; if reading statusMessageHub.ConnectionId throws,
                    // validateMessage stays null.
                    validateMessage = new LicensePlateValidateRequestMessage
                    {
                        CompanyName = Company,
                        LicensePlateNumber = licensePlateNumber,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    responseMessage = await licensePlateHub.InvokeAsync<LicensePlateValidateResponseMessage>("LicensePlateValidate", validateMessage);
                    if (responseMessage != null)
                    {
                        // An Error reply is logged and published for AppCenter reporting, and is
                        // still returned to the caller.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while validating licensePlate data. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "LicensePlateValidate", validateMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // A null reply is only logged; the method then returns null.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while validating licensePlate data data. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // The caller gets an Error response carrying the exception text, never the
                    // exception itself.
                    responseMessage = new LicensePlateValidateResponseMessage { Error = true, ErrorMessage = "Error occured sending LicensePlateValidate message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (validateMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "LicensePlateValidate message: " + JsonConvert.SerializeObject(validateMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // Exact type check, so only a plain InvalidOperationException is kept out of
                    // AppCenter reporting; derived types are reported.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "LicensePlateValidate", validateMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
        /// <summary>
        /// Posts a license plate build, with its item list and destination bin options, as JSON
        /// over HTTP rather than through the hub. Unlike the hub methods it does not depend on the
        /// hub's connection state, and in demo mode it reports success instead of returning null.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateData(string licensePlateNumber, int locationID, 
            string destinationBin, int destinationBinInternalId, string memo, 
            bool isPickable, bool executeInventoryTransfer, bool useDestinationBinAsVirtualBin, 
            IEnumerable<LicensePlateItemData> licensePlateItems)
        {
            string responseBody;
            // A new HttpClient is created on every call, including demo-mode calls, and its
            // settings below apply only to this request.
            HttpClient client = new HttpClient();
            HttpResponseMessage responseMessage = null;
            ResponseMessage message = null;
            LicensePlateDataSubmitMessage submitMessage = null;
            if (!demoMode)
            {
                // Five minutes (hours 0, minutes 5, seconds 0); when it elapses, HttpClient
                // cancels the request and throws TaskCanceledException, which has its own catch
                // below.
                client.Timeout = new TimeSpan(0, 5, 0);
                // The scheme comes from secureConnection and the host from serverAddress. Because
                // the post path starts with a slash, any path included in serverAddress is
                // replaced, not extended.
                if (secureConnection)
                {
                    // new Uri runs outside the try, so a malformed serverAddress throws to the
                    // caller instead of becoming an error response.
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                try
                {
                    // Built inside the try; if statusMessageHub.ConnectionId throws here,
                    // submitMessage stays null and responseMessage is still null in the catch.
                    submitMessage = new LicensePlateDataSubmitMessage
                    {
                        CompanyName = Company,
                        DestinationBin = destinationBin,
                        DestinationBinInternalID = destinationBinInternalId,
                        LocationInternalID = locationID,
                        Memo = memo,
                        IsPickable = isPickable,
                        ExecuteInventoryTransfer = executeInventoryTransfer,
                        UseDestinationBinAsVirtualBin = useDestinationBinAsVirtualBin,
                        LicensePlateItems = licensePlateItems,
                        LicensePlateNumber = licensePlateNumber,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    var content = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");
                    responseMessage = await client.PostAsync("/license_plate/submit/data", content);
                    // The body is read once, before the status is examined, so every branch below
                    // and the error report can use it.
                    responseBody = await responseMessage.Content.ReadAsStringAsync();
                    // The serialised request is logged at verbose level for every completed post,
                    // whatever status came back.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(true, "DataCommunicationService.SubmitLicensePlateData", JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.VerboseDebugLogEvent));
                    switch (responseMessage.StatusCode)
                    {
                        // Only a 200 response is deserialised; a body that is not valid JSON
                        // throws, and the general catch turns that into an error response.
                        case HttpStatusCode.OK:
                            message = JsonConvert.DeserializeObject<ResponseMessage>(responseBody);
                            break;
                        case HttpStatusCode.BadRequest:
                            // IsJSONString decides whether the body is parsed; a body it rejects
                            // is appended to the error text as it is.
                            if (IsJSONString(responseBody))
                            {
                                JObject jsonResponseMessage = JObject.Parse(responseBody);
                                // ContainsKey on JObject is case-sensitive, so only a property
                                // named exactly "Message" is used; any other JSON object is
                                // appended whole.
                                if (jsonResponseMessage.ContainsKey("Message"))
                                {
                                    message = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate build. " + jsonResponseMessage.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    message = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate build. " + responseBody };
                                }
                            }
                            else
                            {
                                message = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate build. " + responseBody };
                            }
                            break;
                        // The body is ignored for 401; the caller receives a fixed session-expired
                        // message.
                        case HttpStatusCode.Unauthorized:
                            message = new ResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                            break;
                        // The raw body is appended, so the server's own error text reaches the
                        // caller and the log.
                        case HttpStatusCode.InternalServerError:
                            message = new ResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Internal server error occured processing submit license plate build request. " + responseBody
                            };
                            break;
                        // The status is printed by enum name, so a 404 gives "Status code received
                        // NotFound"; a code with no enum member prints as its number.
                        default:
                            message = new ResponseMessage
                            {
                                Error = true,
                                ErrorMessage = "Unexpected response received when submitting license plate build. Status code received " + responseMessage.StatusCode.ToString()
                            };
                            break;
                    }
                    // Every non-200 status is logged with the message built above; 401 is logged
                    // but not published as an AppCenter error.
                    if (responseMessage.StatusCode != HttpStatusCode.OK)
                    {
                        if (responseMessage.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            // Here the raw body string is passed as the response, not a response
                            // object as in the hub methods.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateData", submitMessage, responseBody));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", message.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    message = new ResponseMessage { Error = true, ErrorMessage = "Submit license plate build request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", message.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Covers failures while building or sending the request, and also a
                    // deserialisation failure on a 200 response, because the switch runs inside
                    // this try.
                    message = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitLicensePlateData message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", message.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateData message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // Exact type check: a plain HttpRequestException, such as a failed connection,
                    // is logged but not published; other exception types are.
                    if (ex.GetType() != typeof(System.Net.Http.HttpRequestException))
                    {
                        // responseMessage is still null when the failure happened before any reply
                        // arrived, so an empty body is reported.
                        if (responseMessage == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateData", submitMessage, ""));
                        }
                        else
                        {
                            // The response content is read again inside the catch; if this await
                            // throws, the exception leaves the method and reaches the caller.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateData", submitMessage, await responseMessage.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without contacting the server or building a request.
                message = new ResponseMessage { Error = false };
            }
            return message;
        }
        /// <summary>
        /// Moves a license plate, identified only by its internal ID, to a location and bin through
        /// the hub's "SubmitLicensePlateMove" method. Returns the plain ResponseMessage, or null in
        /// demo mode, when the hub is disconnected, or when the reply is empty.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateMoveAsync(int licensePlateID, int locationID, int binID)
        {
            ResponseMessage responseMessage = null;
            LicensePlateMoveSubmitMessage submitMessage = null;
            // Unlike SubmitLicensePlateData, demo mode here returns null rather than a success
            // response.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // Built inside the try; if statusMessageHub.ConnectionId throws, submitMessage
                    // stays null and is not serialised in the catch.
                    submitMessage = new LicensePlateMoveSubmitMessage
                    {
                        BinInternalID = binID,
                        CompanyName = Company,
                        LicensePlateInternalID = licensePlateID,
                        LocationInternalID = locationID,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    responseMessage = await licensePlateHub.InvokeAsync<ResponseMessage>("SubmitLicensePlateMove", submitMessage);
                    if (responseMessage != null)
                    {
                        // A reply with Error set is logged with its code and published with the
                        // request, then returned.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate move request data. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateMove", submitMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // An empty reply is logged but not published, and null is returned to the
                        // caller.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate move. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from reading the connection id, becomes an
                    // Error response carrying ex.Message.
                    responseMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitLicensePlateMove message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateMove message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // Only a plain InvalidOperationException skips the AppCenter report; derived
                    // exception types are still published.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateMove", submitMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
        /// <summary>
        /// Breaks a license plate into a destination location and bin through the hub's
        /// "SubmitLicensePlateBreakToBin" method, sending both the plate number and its internal
        /// ID.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateBreakToBinAsync(string licensePlateNumber, int licensePlateID, int destinationLocationID, int destinationBinID)
        {
            ResponseMessage responseMessage = null;
            LicensePlateBreakToBinSubmitMessage submitMessage = null;
            // Skips the request and returns null in demo mode or when the hub is not connected.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // Built inside the try so that a failure reading the status hub's connection
                    // id is caught; submitMessage then stays null.
                    submitMessage = new LicensePlateBreakToBinSubmitMessage
                    {
                        CompanyName = Company,
                        DestinationBinInternalID = destinationBinID,
                        DestinationLocationInternalID = destinationLocationID,
                        LicensePlateInternalID = licensePlateID,
                        LicensePlateNumber = licensePlateNumber,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    responseMessage = await licensePlateHub.InvokeAsync<ResponseMessage>("SubmitLicensePlateBreakToBin", submitMessage);
                    if (responseMessage != null)
                    {
                        // Server-reported errors are logged and published with the request, and
                        // the reply is still returned as it is.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate break to bin request data. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateBreakToBin", submitMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // Null reply: logged only, and null is returned.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate break to bin. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // Replaces any received reply with an error response carrying the exception
                    // text.
                    responseMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitLicensePlateBreakToBin message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateBreakToBin message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // Exact type check; a plain InvalidOperationException, such as one from a
                    // connection that dropped after the state check, is kept out of AppCenter
                    // reporting.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateBreakToBin", submitMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
        /// <summary>
        /// Sets whether a license plate is pickable through the hub's
        /// "SubmitLicensePlateIsPickable" method. Its AppCenter reports are labelled
        /// "SetLicensePlateIsPickable", while its log text uses the hub method name.
        /// </summary>
        public async Task<ResponseMessage> SetLicensePlateIsPickableAsync(string licensePlateNumber, int licensePlateID, bool isPickable)
        {
            ResponseMessage responseMessage = null;
            LicensePlateIsPickableSubmitMessage submitMessage = null;
            // Demo mode or a disconnected hub returns null without sending anything.
            if (!demoMode && licensePlateHub.State == HubConnectionState.Connected)
            {
                try
                {
                    // Built inside the try; a failure reading statusMessageHub.ConnectionId leaves
                    // submitMessage null for the catch block.
                    submitMessage = new LicensePlateIsPickableSubmitMessage
                    {
                        CompanyName = Company,
                        IsPickable = isPickable,
                        LicensePlateInternalID = licensePlateID,
                        LicensePlateNumber = licensePlateNumber,
                        RequestingUsername = Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };
                    responseMessage = await licensePlateHub.InvokeAsync<ResponseMessage>("SubmitLicensePlateIsPickable", submitMessage);
                    if (responseMessage != null)
                    {
                        // An Error reply is logged with its message and code, published with the
                        // request, and returned to the caller.
                        if (responseMessage.Error)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                        new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate is pickable request. Message - " + responseMessage.ErrorMessage + " Code - " + responseMessage.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SetLicensePlateIsPickable", submitMessage, responseMessage));
                        }
                    }
                    else
                    {
                        // A missing reply is only logged; the caller receives null.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate is pickable request. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is turned into an Error response so the caller does not have
                    // to catch it.
                    responseMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitLicensePlateIsPickable message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(
                            new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateIsPickable message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent)); ;
                    }
                    // A plain InvalidOperationException is logged but not published as an
                    // AppCenter error; any other exception type is.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SetLicensePlateIsPickable", submitMessage, responseMessage));
                    }
                }
            }
            return responseMessage;
        }
    }
}
