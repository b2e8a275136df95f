/*
 * Sends license plate changes from the client to the server and turns each outcome into a
 * ResponseMessage. Plate data updates and breaks are invoked as methods on the licensePlateHub
 * SignalR connection. Splits, combines and item quantity updates are serialized to JSON and sent
 * over a new HttpClient, addressed from serverAddress and secureConnection. Every request carries
 * the shared Company, Username, sessionID and the statusMessageHub connection ID. Failures become
 * error ResponseMessages, are logged through eventAggregator as LoggingRequestEvent entries and,
 * apart from some failure kinds, are reported as AppCenterRequestErrorEvent; demoMode skips all
 * server contact.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.Events;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Threading;
using System.Text;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService
    {
        /// <summary>
        /// Sends a new memo for one plate through the hub method SubmitLicensePlateUpdateData and
        /// returns the server's reply. The result is null in demo mode, when the hub is not in the
        /// Connected state, or when the server replies with nothing, so callers must null-check
        /// before reading Error. A non-null result with Error true is either the server's own
        /// failure report or, when the invoke throws, a locally built error message.
        /// </summary>
        public async Task<ResponseMessage> UpdateLicensePlateDataAsync(string licensePlateNumber, int licensePlateID, string memo)
        {
            ResponseMessage returnMessage = null;
            LicensePlateUpdateDataSubmitMessage submitMessage = null;

            // Demo mode never touches the hub and falls through to return null.
            if (demoMode == false)
            {
                // The hub may be stopped or reconnecting; any state other than Connected skips the
                // call entirely and yields null with nothing logged. The state can still change
                // between this check and the invoke, which is the InvalidOperationException case
                // handled in the catch.
                if(licensePlateHub.State == HubConnectionState.Connected)
                {
                    try
                    {
                        // Built inside the try so a failure while reading
                        // statusMessageHub.ConnectionId lands in the catch; submitMessage is still
                        // null then, which is why the catch checks it before logging the request.
                        submitMessage = new LicensePlateUpdateDataSubmitMessage
                        {
                            CompanyName = this.Company,
                            Memo = memo,
                            LicensePlateInternalID = licensePlateID,
                            LicensePlateNumber = licensePlateNumber,
                            RequestingUsername = this.Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId

                        };

                        // Completes with the ResponseMessage returned by the server-side hub
                        // method; transport and hub failures surface as exceptions handled below.
                        returnMessage = await licensePlateHub.InvokeAsync<ResponseMessage>("SubmitLicensePlateUpdateData", submitMessage);

                        if (returnMessage != null)
                        {
                            // A server-reported failure is logged with the server's message and
                            // code and reported with both the request and the reply attached; the
                            // reply itself is returned unchanged.
                            if (returnMessage.Error == true)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occurred while submitting license plate update data request. Message - " + returnMessage.ErrorMessage + " Code - " + returnMessage.ErrorCode, LoggingData.LoggingLevel.ErrorLogEvent));
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "UpdateLicensePlateData", submitMessage, returnMessage));
                            }
                        }
                        else
                        {
                            // A null reply is only logged, not reported as an error event, and
                            // null is returned to the caller.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occurred while submitting license update data request. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception replaces the result with a local error whose text ends
                        // with the exception's message, so the caller gets Error true rather than
                        // an exception.
                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occurred sending SubmitLicensePlateUpdateData message. " + ex.Message };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        if(submitMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateUpdateData message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        // The comparison is on the exact runtime type, so only a plain
                        // InvalidOperationException is kept out of the error report; subclasses of
                        // it are still published. The log entries above are written in every case.
                        if (ex.GetType() != typeof(InvalidOperationException)) //SignalR client thows InvalidOperationException when trying to invoke while reestablishing connection to server
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "UpdateLicensePlateData", submitMessage, returnMessage));
                        }
                    }
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Posts a split of one plate into a destination plate, carrying both item lists plus the
        /// destination's number, location, bin and pickable flag, to /license_plate/submit/split.
        /// Every non-OK status, timeout and exception is mapped to a ResponseMessage with Error
        /// true; a 200 returns whatever the server's body deserializes to. Demo mode returns Error
        /// false without sending anything.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateSplitAsync(string orginalLicensePlateNumber, int orginalLicensePlateID, string destinationLicensePlateNumber, Location newLicensePlateLocation,
            Bin newLicensePlateBin, bool isPickable, IEnumerable<LicensePlateItemData> orginalLicensePlateItems, IEnumerable<LicensePlateItemData> destinationLicensePlateItems)
        {
            ResponseMessage returnMessage = null;
            LicensePlateSplitSubmitMessage submitMessage = null;
            // Created per call, so the timeout and base address set below apply only to this
            // request.
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage response = null;
            string resultContent;

            if (demoMode == false)
            {
                // TimeSpan(0, 5, 0) is hours, minutes, seconds: a request may run five minutes
                // before HttpClient cancels it and the TaskCanceledException handler reports a
                // timeout.
                httpClient.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // The item collections are assigned as given, so they are enumerated only when
                    // the message is serialized below; an exception raised while enumerating them
                    // is handled by the general catch.
                    submitMessage = new LicensePlateSplitSubmitMessage
                    {
                        CompanyName = this.Company,
                        DestinationLicensePlateItems = destinationLicensePlateItems,
                        DestinationLocation = newLicensePlateLocation,
                        DestinationLicensePlateNumber = destinationLicensePlateNumber,
                        DestinationLicensePlateIsPickable = isPickable,
                        OriginalLicensePlateInternalID = orginalLicensePlateID,
                        OriginalLicensePlateItems = orginalLicensePlateItems,
                        OriginalLicensePlateNumber = orginalLicensePlateNumber,
                        DestinationLicensePlateBin = newLicensePlateBin,
                        RequestingUsername = this.Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };

                    // The whole message travels as UTF-8 JSON with content type application/json.
                    var httpContent = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    // PostAsync completes normally for any status code; only transport failures
                    // and the timeout throw, so status handling is done below.
                    response = await httpClient.PostAsync("/license_plate/submit/split", httpContent);
                    // Read before the status check so the body is available both for
                    // deserialization and for the error texts and reports.
                    resultContent = await response.Content.ReadAsStringAsync();

                    // The verbose log of the request is written only once a response has arrived;
                    // a request that throws is logged at error level in the catch instead.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitLicensePlateSplitAsync", JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.VerboseDebugLogEvent));

                    //Either we got a response from the server indicating there was a problem or there was no response from the server, in both cases return an error message.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // On 200 the server's body is returned as is; its Error flag is not
                        // checked or logged here. A body that is not valid JSON throws and reaches
                        // the general catch with response already set.
                        returnMessage = JsonConvert.DeserializeObject<ResponseMessage>(resultContent);
                    }
                    else
                    {
                        // Each non-OK status becomes a local error message; only the 400 case
                        // tries to pull a specific text out of the body.
                        switch (response.StatusCode)
                        {
                            //400 - Bad Request from client
                            case HttpStatusCode.BadRequest:
                                // IsJSONString guards JObject.Parse so a plain-text 400 body is
                                // appended verbatim rather than throwing.
                                if (IsJSONString(resultContent))
                                {
                                    JObject jObject = JObject.Parse(resultContent);

                                    // When the JSON object has a Message property (matched
                                    // case-sensitively) only its value is appended, e.g. a body
                                    // {"Message":"Bin full"} yields "...failed to submit license
                                    // plate split. Bin full"; otherwise the whole body is
                                    // appended.
                                    if (jObject.ContainsKey("Message"))
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate split. " + jObject.GetValue("Message").ToString() };
                                    }
                                    else
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate split. " + resultContent };
                                    }
                                }
                                else
                                {
                                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate split. " + resultContent };
                                }
                                break;
                            //401 - Unathorized - Session ID not valid server needed to reinstiate connection
                            case HttpStatusCode.Unauthorized:
                                // An invalid session gets a fixed message without the body, and is
                                // the only non-OK status left out of the error report below.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                                break;
                            //500 - Server side Exception
                            case HttpStatusCode.InternalServerError:
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing submit license plate split request. " + resultContent };
                                break;
                            default:
                                // Other statuses are named by their enum value, e.g. a 404 ends
                                // with "Status code received NotFound"; the body is not included.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Unexpected response received when submitting license plate split. Status code received " + response.StatusCode };
                                break;
                        }

                        // Every non-OK status except 401 is reported with the raw body as the
                        // reply; all of them are then logged at error level with the message built
                        // above.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateSplit", submitMessage, resultContent));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    }

                }
                catch (TaskCanceledException)
                {
                    // HttpClient signals its timeout as TaskCanceledException; this catch must
                    // stay ahead of the general Exception catch, which would otherwise take it. A
                    // timeout is logged but not reported as an error event.
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Submit license plate split request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending license plate split message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "License plate split message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // Exact-type check: a plain HttpRequestException, as raised for
                    // connection-level failures, is logged but not reported; any other exception
                    // is reported with whatever body is available.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // response is still null when the failure came before or during the send,
                        // so an empty reply is reported; once it is set the failure came later,
                        // such as an OK body that would not deserialize, and the body is read
                        // again for the report.
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateSplit", submitMessage, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateSplit", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode reports success without building or sending a request.
                returnMessage = new ResponseMessage { Error = false };
            }

            return returnMessage;
        }

        /// <summary>
        /// Asks the server through the hub method SubmitLicensePlateBreak to break one plate,
        /// identified by number and internal ID. Results follow the same rules as
        /// UpdateLicensePlateDataAsync: null in demo mode, when the hub is not Connected or when
        /// the reply is null; the server's reply otherwise; a local error with Error true when the
        /// invoke throws.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateBreakAsync(string licensePlateNumber, int licensePlateID)
        {
            LicensePlateBreakSubmitMessage submitMessage = null;
            ResponseMessage returnMessage = null;

            if (demoMode == false)
            {
                // A stopped or reconnecting hub skips the request silently and returns null
                // without a log entry.
                if(licensePlateHub.State == HubConnectionState.Connected)
                {
                    try
                    {
                        submitMessage = new LicensePlateBreakSubmitMessage
                        {
                            CompanyName = this.Company,
                            LicensePlateInternalID = licensePlateID,
                            LicensePlateNumber = licensePlateNumber,
                            RequestingUsername = this.Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId

                        };

                        // Awaits the server's ResponseMessage; a null result is logged below and
                        // returned as null.
                        returnMessage = await licensePlateHub.InvokeAsync<ResponseMessage>("SubmitLicensePlateBreak", submitMessage);
                        if (returnMessage != null)
                        {
                            // A server-side refusal is logged with its message and code, reported
                            // with the request and reply, and returned unchanged.
                            if (returnMessage.Error == true)
                            {
                                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate break request. Message - " + returnMessage.ErrorMessage + " Code - " + returnMessage.ErrorCode, LoggingData.LoggingLevel.ErrorLogEvent));
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateBreak", submitMessage, returnMessage));
                            }
                        }
                        else
                        {
                            // A null reply is logged only, with no error event published.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while submitting license plate break request. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from building the message or invoking the hub become a local
                        // error carrying the exception's message; the request is also logged when
                        // it had been built.
                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubnmitLicensePlateBreak message. " + ex.Message };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        if (submitMessage != null)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubnmitLicensePlateBreak message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                        }
                        // As in the update method, only an exception whose exact type is
                        // InvalidOperationException is left out of the error report.
                        if (ex.GetType() != typeof(InvalidOperationException)) //SignalR client thows InvalidOperationException when trying to invoke while reestablishing connection to server
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateBreak", submitMessage, returnMessage));
                        }
                    }
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Posts a request combining a source plate with a destination plate, each identified by
        /// number and internal ID, to /license_plate/submit/combine, with the same status and
        /// exception handling as SubmitLicensePlateSplitAsync. In demo mode it returns a
        /// ResponseMessage from the default constructor rather than one with Error explicitly
        /// false, so Error there is whatever ResponseMessage defaults to.
        /// </summary>
        public async Task<ResponseMessage> SubmitLicensePlateCombineAsync(string destinationLicensePlateNumber, int destinationLicensePlateID, string sourceLicensePlateNumber, int sourceLicensePlateID)
        {
            ResponseMessage returnMessage = null;
            LicensePlateCombineSubmitMessage submitMessage = null;
            // A fresh client per call; its settings below affect only this request.
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage response = null;
            string resultContent;

            if (demoMode == false)
            {
                // Same five-minute limit as the split request before the timeout handler applies.
                httpClient.Timeout = new TimeSpan(0, 5, 0);
                // The scheme comes from secureConnection and the rest of the address from
                // serverAddress, as for the split.
                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // Only identifiers and session fields travel in this request; no item data is
                    // sent.
                    submitMessage = new LicensePlateCombineSubmitMessage
                    {
                        CompanyName = this.Company,
                        DestinationLicensePlateInternalID = destinationLicensePlateID,
                        DestinationLicensePlateNumber = destinationLicensePlateNumber,
                        RequestingUsername = this.Username,
                        SessionID = sessionID,
                        SourceLicensePlateInternalID = sourceLicensePlateID,
                        SourceLicensePlateNumber = sourceLicensePlateNumber,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
                    };

                    var httpContent = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    // Non-success statuses do not throw here; they are handled by the status
                    // switch below.
                    response = await httpClient.PostAsync("/license_plate/submit/combine", httpContent);
                    // The body is kept for the OK result, the error texts and the error report.
                    resultContent = await response.Content.ReadAsStringAsync();

                    // Logged only after a response arrives; failed sends are logged in the catch
                    // instead.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitLicensePlateCombineAsync", JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.VerboseDebugLogEvent));

                    //Either we got a response from the server indicating there was a problem or there was no response from the server, in both cases return an error message.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The server's reply is returned without checking its Error flag; a body
                        // that fails to deserialize goes to the general catch.
                        returnMessage = JsonConvert.DeserializeObject<ResponseMessage>(resultContent);
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {
                            //400 - Bad Request from client
                            case HttpStatusCode.BadRequest:
                                // Same 400 handling as the split: the JSON Message value when
                                // present, otherwise the raw body.
                                if (IsJSONString(resultContent))
                                {
                                    JObject jObject = JObject.Parse(resultContent);

                                    if (jObject.ContainsKey("Message"))
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate combine. " + jObject.GetValue("Message").ToString() };
                                    }
                                    else
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate combine. " + resultContent };
                                    }
                                }
                                else
                                {
                                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit license plate combine. " + resultContent };
                                }
                                break;
                            //401 - Unathorized - Session ID not valid server needed to reinstiate connection
                            case HttpStatusCode.Unauthorized:
                                // Fixed text for an invalid session; this status is also skipped
                                // by the error report below.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                                break;
                            //500 - Server side Exception
                            case HttpStatusCode.InternalServerError:
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing submit license plate combine request. " + resultContent };
                                break;
                            default:
                                // The status enum name is appended, e.g. "Status code received
                                // NotFound" for a 404.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Unexpected response received when submitting license plate combine. Status code received " + response.StatusCode };
                                break;
                        }

                        // Reported for every non-OK status except 401; logged for all of them.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "SubmitLicensePlateCombine", submitMessage, resultContent));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    }

                }
                catch (TaskCanceledException)
                {
                    // The HttpClient timeout arrives as TaskCanceledException and is logged
                    // without an error report.
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Submit license plate combine request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending license plate combine message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitLicensePlateCombine message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // A plain HttpRequestException is not reported; other exceptions are, with the
                    // body when a response exists.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateCombine", submitMessage, ""));
                        }
                        else
                        {
                            // Reached when the response had arrived before the failure, so its
                            // body is read again for the report.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "SubmitLicensePlateCombine", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode sends nothing and returns an unset ResponseMessage.
                returnMessage = new ResponseMessage();
            }

            return returnMessage;
        }

        /// <summary>
        /// Async method sending update license plate items message to server.
        /// </summary>
        /// <param name="licensePlates">Collection of license plates the user updated item quantities of.</param>
        /// <returns>
        /// Type of ResponseMessage: The response message the server sends back once it finishes processing the request.
        /// The Error property of the retuned ResponseMessage is true if there was a problem with the request
        /// or false if the transaction was successfully submitted.
        /// </returns>
        public async Task<ResponseMessage> UpdateLicensePlateItemsAsync(IEnumerable<LicensePlate> licensePlates)
        {
            ResponseMessage returnMessage = null;
            UpdateLicensePlateItemsRequestMessage requestMessage = null;
            // A new client per call, configured below before the request is sent.
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage response = null;
            string resultContent;

            if (demoMode == false)
            {
                // Five minutes, after which the TaskCanceledException handler returns a timeout
                // error.
                httpClient.Timeout = new TimeSpan(0, 5, 0);
                if (secureConnection)
                {
                    // Scheme chosen by secureConnection; serverAddress supplies the rest of the
                    // base address.
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                try
                {
                    // Starts with only the session fields; LicensePlatesToDelete and
                    // NewItemQuantites are added to without being created here, so they must
                    // already be non-null after construction.
                    requestMessage = new UpdateLicensePlateItemsRequestMessage
                    {
                        CompanyName = this.Company,
                        RequestingUsername = this.Username,
                        SessionID = sessionID,
                        ClientStatusMessageSignalRID = statusMessageHub.ConnectionId

                    };


                    //If the user updates a license plate that has no items left put the license plate's DCS ID in the LicensePlatesToDelete list. Then update the new items and quantities in LicensePlateItemDataDictionary.
                    foreach (var licensePlate in licensePlates)
                    {
                        // All is true for an empty item list, so a plate with no items is deleted
                        // as well. Example: plate A with quantities 0 and 0 adds only A's
                        // InternalID to LicensePlatesToDelete; plate B with quantities 3 and 0
                        // sends both items keyed by item InternalID, the zero included. A null
                        // licensePlates or null LicensePlateItems throws here, which the general
                        // catch turns into an error message and reports.
                        if (licensePlate.LicensePlateItems.All(x => x.Quantity == 0))
                        {
                            requestMessage.LicensePlatesToDelete.Add(licensePlate.InternalID);
                        }
                        else
                        {
                            foreach (var item in licensePlate.LicensePlateItems)
                            {
                                requestMessage.NewItemQuantites.Add(item.InternalID, item.Quantity);
                            }
                        }
                    }

                    var httpContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

                    // Sent as PUT, unlike the POSTs used for split and combine.
                    response = await httpClient.PutAsync("/license_plate/update/items", httpContent);
                    // The body is kept for the OK result, the error texts and the error report.
                    resultContent = await response.Content.ReadAsStringAsync();

                    // Written only after a response arrives; a request that throws is logged by
                    // the catch instead.
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.UpdateLicensePlateItemsAsync", JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.VerboseDebugLogEvent));

                    //Either we got a response from the server indicating there was a problem or there was no response from the server, in both cases return an error message.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The server's reply is returned with its own Error flag; a body that
                        // fails to deserialize falls into the general catch.
                        returnMessage = JsonConvert.DeserializeObject<ResponseMessage>(resultContent);
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {
                            //400 - Bad Request from client
                            case HttpStatusCode.BadRequest:
                                // A JSON 400 body contributes its Message value when present; any
                                // other body is appended verbatim.
                                if (IsJSONString(resultContent))
                                {
                                    JObject jObject = JObject.Parse(resultContent);

                                    if (jObject.ContainsKey("Message"))
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit update license plate items request. " + jObject.GetValue("Message").ToString() };
                                    }
                                    else
                                    {
                                        returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit update license plate items request. " + resultContent };
                                    }
                                }
                                else
                                {
                                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to submit update license plate items request. " + resultContent };
                                }
                                break;
                            //401 - Unathorized - Session ID not valid server needed to reinstiate connection
                            case HttpStatusCode.Unauthorized:
                                // Fixed text for an invalid session; this status is not reported
                                // as an error event.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                                break;
                            //500 - Server side Exception
                            case HttpStatusCode.InternalServerError:
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing submit update license plate items request. " + resultContent };
                                break;
                            default:
                                // Any other status is named by its enum value, without the body.
                                returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Unexpected response received when submitting update license plate items request. Status code received " + response.StatusCode };
                                break;
                        }

                        // All non-OK statuses except 401 are reported with the raw body, and every
                        // one is logged.
                        if(response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, null, "UpdateLicensePlateItems", requestMessage, resultContent));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    }

                }
                catch (TaskCanceledException)
                {
                    // HttpClient's timeout surfaces as TaskCanceledException and must be caught
                    // before the general handler; it is logged only.
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Submit update license plate items request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    returnMessage = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending update license plate items message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", returnMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Update license plate items message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // Only a plain HttpRequestException skips the error report; everything else is
                    // reported.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // A null response means the failure came before the reply arrived, so an
                        // empty reply is reported; otherwise the body is read again.
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "UpdateLicensePlateItems", requestMessage, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.LicensePlate, ex, "UpdateLicensePlateItems", requestMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo mode returns success without building or sending the request.
                returnMessage = new ResponseMessage { Error = false };
            }

            return returnMessage;
        }

    }
}
