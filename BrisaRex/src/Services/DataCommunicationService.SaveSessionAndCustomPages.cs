/*
 * Sends session-save, saved-session listing and custom-page lookup and submit requests to the
 * server over HTTP and turns each reply into a result object or an error message. Each method
 * builds its own HttpClient from the shared serverAddress and secureConnection settings and sends
 * one request: a JSON POST body for save and submit, or an encrypted "omwdata" header on a GET for
 * listing and lookup. A 200 reply is deserialized and returned at once. Any other status, a
 * timeout or an exception is turned into an error text, logged through the Prism event aggregator
 * and, except for 401, published as a request-error event. When demoMode is set, no request is
 * made.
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
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Returns the server's ResponseMessage on 200, otherwise a ResponseMessage with Error set
        /// and a readable ErrorMessage; network and parse failures are caught here rather than
        /// thrown to the caller.
        /// </summary>
        public async Task<ResponseMessage> SaveActiveSessionAsync(SaveSessionInfo saveSessionInfo)
        {
            // A new client per call, so the timeout and base address set below apply only to this
            // request.
            HttpClient httpClient = new HttpClient();
            string responseJSON;
            HttpResponseMessage response = null;
            ResponseMessage responseMessage = null;
            SubmitSaveSessionMessage submitMessage = null;

            // In demo mode nothing is sent and the caller gets a success result with Error false.
            if (!demoMode)
            {
                // Five minutes, so a large session save can finish before HttpClient cancels it.
                httpClient.Timeout = new TimeSpan(0, 5, 0);
                // serverAddress holds no scheme; the prefix is chosen here from secureConnection,
                // so it must not already start with "http".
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
                    // Built inside the try so that a failure while building it, such as reading
                    // the hub connection id, lands in the general catch with submitMessage still
                    // null.
                    submitMessage = new SubmitSaveSessionMessage() { CompanyName = Company, RequestingUsername = Username, SaveData = saveSessionInfo, SessionID = sessionID, ClientStatusMessageSignalRID = statusMessageHub.ConnectionId };
                    // The whole SubmitSaveSessionMessage, including the SaveSessionInfo, goes as
                    // the UTF-8 JSON body.
                    StringContent submitContent = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");

                    // The path is relative to BaseAddress, so it resolves against whichever scheme
                    // was chosen above.
                    response = await httpClient.PostAsync(@"/save_session/data", submitContent);
                    responseJSON = await response.Content.ReadAsStringAsync();
                    // The body is serialized again as a JSON string, so it is logged quoted and
                    // escaped: a body of {"a":1} appears as "{\"a\":1}".
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SaveActiveSessionAsync", "Response: " + JsonConvert.SerializeObject(responseJSON), LoggingData.LoggingLevel.MajorDebugLogEvent));

                    switch (response.StatusCode)
                    {
                        // Only a 200 returns from inside the try, so a successful save skips all
                        // error logging and reporting below.
                        case HttpStatusCode.OK:
                            // A body that does not match ResponseMessage throws here and is
                            // handled by the general catch, where response is already set.
                            responseMessage = JsonConvert.DeserializeObject<ResponseMessage>(responseJSON);
                            return responseMessage;
                        case HttpStatusCode.BadRequest:
                            // If the body is JSON with a "Message" key, only that value is
                            // appended. For example, {"Message":"Invalid data"} gives "Bad request
                            // sent to server, failed to save session. Invalid data". Any other
                            // body is appended as raw text.
                            if (IsJSONString(responseJSON))
                            {
                                JObject json = JObject.Parse(responseJSON);
                                if (json.ContainsKey("Message"))
                                {
                                    responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to save session. " + json.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to save session. " + responseJSON };
                                }
                            }
                            else
                            {
                                responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to save session. " + responseJSON };
                            }
                            break;
                        // The body is not included for 401; the message only says the session id
                        // was rejected.
                        case HttpStatusCode.Unauthorized:
                            responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Session ID is no longer considered valid by the server." };
                            break;
                        case HttpStatusCode.InternalServerError:
                            responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Internal server error occured processing save session request. " + responseJSON };
                            break;
                        // HttpStatusCode.ToString gives the enum name, so a 404 ends the message
                        // with "Status code received NotFound".
                        default:
                            responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Unexpected response received when saving session. Status code received " + response.StatusCode.ToString() };
                            break;
                    }

                    // A 401 is only logged; every other non-200 status is also published as a
                    // Resume request error, with the sent message and raw body attached.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, null, "SaveActiveSession", submitMessage, responseJSON));
                    }
                    // Reached for every non-200 status, after responseMessage has been set by one
                    // of the cases above.
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // HttpClient reports its Timeout by throwing TaskCanceledException. This catch
                    // must come before the general one, which would otherwise take it, and a
                    // timeout is logged but never published as a request error.
                    responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Save session request timed out." };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Catches everything else, including connection failures, and JSON errors from
                    // deserializing a 200 body.
                    responseMessage = new ResponseMessage() { Error = true, ErrorMessage = @"Error occured sending save session request. " + ex.Message };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // Null only when building the message itself threw; otherwise the full request
                    // is logged so the failing payload can be inspected.
                    if (submitMessage != null)
                    {
                        this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Save session request: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // The exact-type comparison means only a plain HttpRequestException (a failed
                    // connection or send) is kept out of error reporting; subclasses and all other
                    // exceptions are published.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        // A null response means the failure came before any reply; otherwise the
                        // body is read again so the report carries what the server sent.
                        if (response == null)
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "SaveActiveSession", submitMessage, ""));
                        }
                        else
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "SaveActiveSession", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            else
            {
                // Demo-mode success result; no server data is involved.
                responseMessage = new ResponseMessage() { Error = false };
            }

            // Reached only on failure paths and in demo mode; every result built above the 200
            // case has Error true.
            return responseMessage;
        }

        /// <summary>
        /// Returns the list from the server on 200. On every failure it returns null and leaves the
        /// reason in LastHTTPErrorMessage, not in the result.
        /// </summary>
        public async Task<List<SaveSessionInfo>> GetAllSavedSessionInfoAsync()
        {
            // Company, user and session id travel in this object, which is serialized, encrypted
            // and sent as a request header.
            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            string responseJSON;
            HttpResponseMessage response = null;
            List<SaveSessionInfo> saveSessions = null;

            if (!demoMode)
            {
                headerData.Company = Company;
                headerData.User = Username;
                // The session id is stored as text inside the header data.
                headerData.SessionID = sessionID.ToString();

                // Two minutes here, shorter than the five used for the save and custom-page calls.
                httpClient.Timeout = new TimeSpan(0, 2, 0);

                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri(@"https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri(@"http://" + serverAddress);
                }

                // The GET carries no body, so the header is the only place the server can read the
                // company, user and session id from; the value is encrypted JSON of headerData.
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                try
                {
                    // Cleared before each attempt, so after a 200 the property is empty and a
                    // caller can tell success from a stale earlier error.
                    LastHTTPErrorMessage = "";

                    response = await httpClient.GetAsync(@"/save_session/info");
                    responseJSON = await response.Content.ReadAsStringAsync();

                    switch (response.StatusCode)
                    {
                        // Deserialized straight to a list; a body that is not a JSON array throws
                        // and is handled by the general catch.
                        case HttpStatusCode.OK:
                            saveSessions = JsonConvert.DeserializeObject<List<SaveSessionInfo>>(responseJSON);
                            return saveSessions;
                        // Same Message-key extraction as in the save call, but the text goes to
                        // LastHTTPErrorMessage and the method returns null.
                        case HttpStatusCode.BadRequest:
                            if (IsJSONString(responseJSON))
                            {
                                JObject json = JObject.Parse(responseJSON);
                                if (json.ContainsKey("Message"))
                                {
                                    LastHTTPErrorMessage = @"Bad requested received from server, failed to get saved session information. " + json.GetValue("Message").ToString();
                                }
                                else
                                {
                                    LastHTTPErrorMessage = @"Bad request received from server, failed to get saved session information. " + responseJSON;
                                }
                            }
                            else
                            {
                                LastHTTPErrorMessage = @"Bad request received from server, failed to get saved session information. " + responseJSON;
                            }
                            break;
                        case HttpStatusCode.Unauthorized:
                            LastHTTPErrorMessage = @"Session ID is no longer considered valid by the server.";
                            break;
                        case HttpStatusCode.InternalServerError:
                            LastHTTPErrorMessage = @"Internal server error occured processing get saved session information request. " + responseJSON;
                            break;
                        default:
                            LastHTTPErrorMessage = @"Unexpected response received when getting saved session information. Status code received " + response.StatusCode.ToString();
                            break;
                    }

                    // The error report carries only the company name as request context, since
                    // this call sends no message object.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, null, "GetAllSavedSessionInfo", Company, responseJSON));
                    }
                    // Logs whichever text the switch left in LastHTTPErrorMessage.
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // Timeout path: LastHTTPErrorMessage is set and the method returns null, with
                    // no request-error report.
                    LastHTTPErrorMessage = @"Get saved session information request timed out.";
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // The exception text is appended to a fixed prefix so callers can show
                    // LastHTTPErrorMessage directly.
                    LastHTTPErrorMessage = @"Error occured sending get saved session information request message. " + ex.Message;
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // As in the save call, only a plain HttpRequestException is left out of the
                    // error report.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "GetAllSavedSessionInfo", Company, ""));
                        }
                        else
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "GetAllSavedSessionInfo", Company, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // Null unless a 200 was received, including always in demo mode.
            return saveSessions;
        }

        /// <summary>
        /// Asks the server to run the named lookup script for one control on a custom page. Returns
        /// the server's DataLookupResponseMessage on 200, an error result for other statuses and
        /// caught exceptions, and null in demo mode.
        /// </summary>
        public async Task<DataLookupResponseMessage> ExecuteCustomPageDataLookup(string lookupScript, string pageName, string controlName, string controlValue)
        {
            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            string responseJSON;
            HttpResponseMessage response = null;
            DataLookupResponseMessage responseMessage = null;
            DataLookupRequestMessage requestMessage;

            if (!demoMode)
            {
                // Unlike the save and submit calls, the request is built before the try, so an
                // exception here or from the encryption below reaches the caller instead of
                // becoming an error result.
                requestMessage = new DataLookupRequestMessage() { CompanyName = Company, ControlName = controlName, ControlValue = controlValue, LookupScriptName = lookupScript, RequestingUsername = Username, ScreenName = pageName, SessionID = sessionID, ClientStatusMessageSignalRID = statusMessageHub.ConnectionId };
                // The request is serialized into RequestData, and the whole header object is then
                // serialized again and encrypted, so the server has to decrypt and parse JSON
                // twice to reach the lookup fields.
                headerData.RequestData = JsonConvert.SerializeObject(requestMessage);
                // The same five-minute limit as the other calls that send a request message.
                httpClient.Timeout = new TimeSpan(0, 5, 0);

                if (secureConnection)
                {
                    httpClient.BaseAddress = new Uri(@"https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri(@"http://" + serverAddress);
                }

                // All lookup parameters reach the server only through this encrypted header,
                // because the GET below has no body.
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                try
                {
                    // The base address already carries the scheme, so only the path is given.
                    response = await httpClient.GetAsync(@"/custom_page/lookup");
                    responseJSON = await response.Content.ReadAsStringAsync();
                    // The body is logged as an escaped JSON string, the same way as in the save
                    // call.
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.ExecuteCustomPageDataLookup", "Response: " + JsonConvert.SerializeObject(responseJSON), LoggingData.LoggingLevel.MajorDebugLogEvent));

                    switch (response.StatusCode)
                    {
                        // A 200 returns the deserialized lookup result with no logging or error
                        // report.
                        case HttpStatusCode.OK:
                            responseMessage = JsonConvert.DeserializeObject<DataLookupResponseMessage>(responseJSON);
                            return responseMessage;
                        // The Message-key rule from the save call applies, with a
                        // custom-page-lookup prefix.
                        case HttpStatusCode.BadRequest:
                            if (IsJSONString(responseJSON))
                            {
                                JObject json = JObject.Parse(responseJSON);
                                if (json.ContainsKey("Message"))
                                {
                                    responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data lookup. " + json.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data lookup. " + responseJSON };
                                }
                            }
                            else
                            {
                                responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data lookup. " + responseJSON };
                            }
                            break;
                        // A 401 gets a fixed message without the body and no request-error report.
                        case HttpStatusCode.Unauthorized:
                            responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Session ID is no longer considered valid by the server." };
                            break;
                        case HttpStatusCode.InternalServerError:
                            responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Internal server error occured processing submit custom page data lookup request. " + responseJSON };
                            break;
                        default:
                            // For a status with no case of its own, the message ends with the enum
                            // name of the code, such as NotFound.
                            responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Unexpected response received when submitting custom page data lookup. Status code received " + response.StatusCode.ToString() };
                            break;
                    }

                    // Non-401 failures are reported under the CustomPage category, with the lookup
                    // request attached.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, null, "CustomPageDataLookup", requestMessage, responseJSON));
                    }
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // A timeout gives an error result and a log entry only.
                    responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Submit custom page data lookup request timed out." };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    // Covers transport errors and JSON errors from a 200 body; the request is
                    // logged in full below.
                    responseMessage = new DataLookupResponseMessage() { Error = true, ErrorMessage = @"Error occured sending CustomPageDataLookup message. " + ex.Message };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    if (requestMessage != null)
                    {
                        this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "CustomPageDataLookup message: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // A plain HttpRequestException is logged only; any other exception is also
                    // published with whatever body was received.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, ex, "CustomPageDataLookup", requestMessage, ""));
                        }
                        else
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, ex, "CustomPageDataLookup", requestMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // Null in demo mode; otherwise the error result built by the switch or a catch.
            return responseMessage;
        }

        /// <summary>
        /// Posts one custom page's screen data and its grouped control values to the server.
        /// Returns the server's CustomPageSubmitResponseMessage on 200, an error result for other
        /// statuses and caught exceptions, and null in demo mode.
        /// </summary>
        public async Task<CustomPageSubmitResponseMessage> SubmitCustomPageData(CustomScreenSubmittedData screenData, IEnumerable<IEnumerable<CustomScreenSubmittedControlData>> controlData)
        {
            HttpClient httpClient = new HttpClient();
            string responseJSON;
            HttpResponseMessage response = null;
            CustomPageSubmitResponseMessage responseMessage = null;
            CustomPageDataSubmitMessage submitMessage = null;

            if (!demoMode)
            {
                // Five minutes, the same as the save call.
                httpClient.Timeout = new TimeSpan(0, 5, 0);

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
                    
                    // controlData is serialized as a JSON array of arrays. Because serialization
                    // happens inside the try, a deferred query passed as controlData is only run
                    // at that point, and any exception it throws becomes an error result.
                    submitMessage = new CustomPageDataSubmitMessage() { CompanyName = Company, ControlData = controlData, RequestingUsername = Username, ScreenData = screenData, SessionID = sessionID, ClientStatusMessageSignalRID = statusMessageHub.ConnectionId };
                    // The submit message, including all control groups, goes as the UTF-8 JSON
                    // body.
                    StringContent submitContent = new StringContent(JsonConvert.SerializeObject(submitMessage), Encoding.UTF8, "application/json");                   

                    // POST to the custom-page submit path relative to the base address.
                    response = await httpClient.PostAsync(@"/custom_page/submit", submitContent);
                    responseJSON = await response.Content.ReadAsStringAsync();
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(true, "DataCommunicationService.SubmitPickingSessionResultsAsync", "Response: " + JsonConvert.SerializeObject(responseJSON), LoggingData.LoggingLevel.MajorDebugLogEvent));

                    switch (response.StatusCode)
                    {
                        case HttpStatusCode.OK:
                            // A 200 returns the deserialized result; a body that does not match
                            // throws into the general catch.
                            responseMessage = JsonConvert.DeserializeObject<CustomPageSubmitResponseMessage>(responseJSON);
                            return responseMessage;
                        // The same Message-key extraction, with a custom-page-submit prefix.
                        case HttpStatusCode.BadRequest:
                            if (IsJSONString(responseJSON))
                            {
                                JObject json = JObject.Parse(responseJSON);
                                if(json.ContainsKey("Message"))
                                {
                                    responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data. " + json.GetValue("Message").ToString() };
                                }
                                else
                                {
                                    responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data. " + responseJSON };
                                }
                            }
                            else
                            {
                                responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Bad request sent to server, failed to submit custom page data. " + responseJSON };
                            }
                            break;
                        // Fixed text for a rejected session id; no request-error report follows.
                        case HttpStatusCode.Unauthorized:
                            responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Session ID is no longer considered valid by the server." };
                            break;
                        case HttpStatusCode.InternalServerError:
                            responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Internal server error occured processing submit custom page data request. " + responseJSON };
                            break;
                        default:
                            responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Unexpected response received when submitting custom page data. Status code received " + response.StatusCode.ToString() };
                            break;
                    }

                    // Non-401 failures are published under CustomPage with the full submit message
                    // and body, which may be large when there is much control data.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, null, "SubmitCustomPageData", submitMessage, responseJSON));
                    }
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    // Timeout after five minutes: an error result and a log entry, with no report.
                    responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Submit custom page data request timed out." };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    responseMessage = new CustomPageSubmitResponseMessage() { Error = true, ErrorMessage = @"Error occured sending SubmitCustomPageData message. " + ex.Message };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // Null only when building the message threw; otherwise the whole payload is
                    // logged, including every control value.
                    if (submitMessage != null)
                    {
                        this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitCustomPageData message: " + JsonConvert.SerializeObject(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }

                    // The same rule as the other calls: a plain HttpRequestException is only
                    // logged, and every other exception is reported.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, ex, "SubmitCustomPageData", submitMessage, ""));
                        }
                        else
                        {
                            this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.CustomPage, ex, "SubmitCustomPageData", submitMessage, await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }

            // Null in demo mode, otherwise an error result; a successful call has already returned
            // from the 200 case.
            return responseMessage;
        }
    }
}
