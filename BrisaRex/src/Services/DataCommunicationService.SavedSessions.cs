/*
 * Reads and deletes saved-session records on the configured server through the path
 * /save_session/data/{recordID}. The public GetSavedSession and DeleteSavedSessionAsync members
 * just forward to the Request methods. Each Request method builds its own HttpClient and picks
 * http or https from secureConnection and serverAddress. It also attaches an encrypted "omwdata"
 * header holding Company, Username and sessionID, then maps status codes and exceptions to an
 * error result instead of throwing. Failures are published as LoggingRequestEvent entries, and
 * most also as AppCenterRequestErrorEvent. When demoMode is set, no request is sent and success is
 * returned.
 */
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Microsoft.AspNetCore.SignalR.Client;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Callers get an error-flagged message rather than an exception for HTTP and network
        /// failures, so they must check Error on the result.
        /// </summary>
        public Task<RequestSaveSessionResponseMessage> GetSavedSession(int recordID) => RequestGetSavedSession(recordID);

        /// <summary>
        /// The result is true only on a 200 OK reply or in demo mode; on false the reason is left
        /// in LastHTTPErrorMessage.
        /// </summary>
        public Task<bool> DeleteSavedSessionAsync(int recordID) => RequestDeleteSavedSession(recordID);

        /// <summary>
        /// A 200 body is deserialized into the result; every other outcome builds a new message
        /// with Error = true and a text ErrorMessage. Unlike the delete method, this one reports
        /// through the returned object and never writes LastHTTPErrorMessage.
        /// </summary>
        public async Task<RequestSaveSessionResponseMessage> RequestGetSavedSession(int recordID)
        {
            
            HttpClient client=null;

            //Setup client connection parameters and VALNETIA http headers for security
            OMWHTTPHeaderData httpHeader = new OMWHTTPHeaderData();
            // The client is disposed when this block ends, which includes the return at the bottom
            // because that return sits inside the block. A new client per call keeps the headers
            // added here off any other request.
            using (client = new HttpClient())
            {
                // This stays null if GetAsync throws before a reply arrives, and the general catch
                // uses that to decide whether a body can be read.
                HttpResponseMessage response = null;
                RequestSaveSessionResponseMessage SaveSessionResponse = null;

                //If in demo mode, always return with no error
                if (!demoMode)
                {
                    // Header fields are filled only outside demo mode, because in demo mode no
                    // request is sent.
                    httpHeader.Company = Company;
                    httpHeader.User = Username;
                    httpHeader.SessionID = sessionID.ToString();
                    // Only the get request carries the requestor's SignalR connection ID, taken
                    // from statusMessageHub; the delete request leaves it unset.
                    httpHeader.RequestorSignalRClientID = statusMessageHub.ConnectionId;
                    // The timeout is five minutes. When it is exceeded, HttpClient throws
                    // TaskCanceledException, which the first catch below turns into the timed-out
                    // message.
                    client.Timeout = new TimeSpan(0, 5, 0);
                    if (secureConnection)
                        client.BaseAddress = new Uri("https://" + serverAddress);
                    else
                        client.BaseAddress = new Uri("http://" + serverAddress);
                    // The header is the JSON of httpHeader passed through
                    // SecurityCommon.EncryptValue. It must be added before the request is sent,
                    // and an exception here also reaches the caller directly.
                    client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(httpHeader)));
                   
                    //Request to get saved session data
                    try
                    {
                        // The {id} placeholder is replaced with the record ID; for example,
                        // recordID 42 gives the relative path /save_session/data/42, resolved
                        // against BaseAddress.
                        response = await client.GetAsync("/save_session/" + "data/{id}".Replace("{id}", recordID.ToString()));
                        // The body is read before the status check so every branch below can put
                        // the raw text into messages and events.
                        var responseContent = await response.Content.ReadAsStringAsync();
                        // Only 200 counts as success; other 2xx codes such as 204 fall to the
                        // default error branch.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            SaveSessionResponse = JsonConvert.DeserializeObject<RequestSaveSessionResponseMessage>(responseContent);
                        }
                        else
                        {
                            // Each branch assigns SaveSessionResponse, so the logging call after
                            // the switch always has a non-null ErrorMessage.
                            switch (response.StatusCode)
                            {
                                case HttpStatusCode.BadRequest:
                                    // IsJSONString gates JObject.Parse so that plain-text 400
                                    // bodies are appended as-is instead of being parsed.
                                    if (IsJSONString(responseContent))
                                    {
                                        JObject responseObj = JObject.Parse(responseContent);
                                        // The server's Message property is preferred when present.
                                        // For example, a body of {"Message":"x"} gives an
                                        // ErrorMessage ending in "failed to get saved session. x".
                                        if (responseObj.ContainsKey("Message"))
                                            SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Bad request response received, failed to get saved session. " + responseObj.GetValue("Message").ToString() };
                                        else 
                                            SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Bad request response received, failed to get saved session. " + responseContent };
                                    }
                                    else
                                        SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Bad request response received, failed to get saved session. " + responseContent };
                                    break;

                                case HttpStatusCode.Unauthorized:
                                    // A 401 reply ignores the body and always produces the fixed
                                    // session-invalid message.
                                    SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                                    break;

                                case HttpStatusCode.InternalServerError:
                                    SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Internal server error occured processing get saved session request. " + responseContent};
                                    break;

                                default:
                                    // The status enum name is appended; for example, a 404 reply
                                    // ends the message with "Status code received NotFound".
                                    SaveSessionResponse = new RequestSaveSessionResponseMessage(){ Error = true, ErrorMessage = "Unexpected response received when getting saved session. Status code received " + response.StatusCode.ToString() };
                                    break;
                            }
                            // A 401 reply is only logged. Every other non-OK code also publishes
                            // AppCenterRequestErrorEvent with a null exception, the record ID and
                            // the raw body.
                            if (response.StatusCode != HttpStatusCode.Unauthorized) 
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, null, "GetSavedSession", recordID.ToString(), responseContent));
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", SaveSessionResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                       }
                    }
                    catch (TaskCanceledException)
                    {
                        // This catch must come before the general Exception catch so that timeouts
                        // get their own message. A timeout is only logged and is not sent as an
                        // AppCenterRequestErrorEvent.
                        SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Get saved session request timed out." };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", SaveSessionResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    catch (Exception ex)
                    {
                        // Two log entries are written: the error text, and then the record ID that
                        // was requested.
                        SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = true, ErrorMessage = "Error occured sending request to get saved session. " + ex.Message };
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", SaveSessionResponse.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Request to get saved session: " + recordID.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                        // The check is on the exact type, so a plain HttpRequestException is only
                        // logged, while any other exception, including subclasses of
                        // HttpRequestException, is also published.
                        if (ex.GetType() != typeof(HttpRequestException))
                        {
                            // A null response means the failure happened before a reply arrived,
                            // so no body is sent. A non-null response means it happened later, for
                            // example while deserializing, so the body is read again for the
                            // event.
                            if (response == null)
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "GetSavedSession", recordID.ToString(), ""));
                            else
                            {
                                AppCenterRequestErrorEvent appCenterEvent = eventAggregator.GetEvent<AppCenterRequestErrorEvent>();
                                Exception rex = ex;
                                object data = recordID.ToString();
                                var responseContent = await response.Content.ReadAsStringAsync();
                                appCenterEvent.Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, rex, "GetSavedSession", data, responseContent));
                            };
                        }
                    }
                }
                else
                {
                    //Always success in demo mode
                    SaveSessionResponse = new RequestSaveSessionResponseMessage() { Error = false };
                }
                // When the request failed, this value is always an error-flagged message; after a
                // 200 OK reply it is the deserialized body.
                return SaveSessionResponse;
            }
        }

        /// <summary>
        /// Request to delete a saved session record on the server
        /// </summary>
        /// <param name="recordID">The record ID of the record trying to be deleted</param>
        public async Task<bool> RequestDeleteSavedSession(int recordID)
        {
            // The result stays false unless a 200 reply arrives or demo mode is on.
            bool result = false;

            HttpClient client = null;

            //Setup client connection parameters and VALNETIA http headers for security
            OMWHTTPHeaderData httpHeader = new OMWHTTPHeaderData();
            using (client = new HttpClient())
            {
                // This stays null if DeleteAsync throws, which the general catch uses the same way
                // as in the get method.
                HttpResponseMessage response = null;

                if (!demoMode)
                {
                    httpHeader.Company = Company;
                    httpHeader.User = Username;
                    // No RequestorSignalRClientID is set for delete, unlike the get request.
                    httpHeader.SessionID = sessionID.ToString();
                    // Delete uses a two-minute timeout, shorter than the five minutes used for
                    // get.
                    client.Timeout = new TimeSpan(0, 2, 0);
                    if (secureConnection)
                        client.BaseAddress = new Uri("https://" + serverAddress);
                    else
                        client.BaseAddress = new Uri("http://" + serverAddress);
                    // This is the same encrypted header as in the get request. It is built outside
                    // the try, so exceptions here reach the caller.
                    client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(httpHeader)));

                    //Reset error message
                    LastHTTPErrorMessage = "";

                    //Request to delete a saved session
                    try
                    {
                        // The DELETE request goes to the same path as the get request; for
                        // example, recordID 42 gives /save_session/data/42.
                        response = await client.DeleteAsync("/save_session/" + "data/{id}".Replace("{id}", recordID.ToString()));
                        var responseContent = await response.Content.ReadAsStringAsync();
                        // On 200 the body is ignored; only the status decides success.
                        if (response.StatusCode == HttpStatusCode.OK)
                        {

                            result = true;
                        }
                        else
                        {
                            // Each branch overwrites the shared LastHTTPErrorMessage. Callers must
                            // read it right after a false result, because a later request can
                            // replace it.
                            switch (response.StatusCode)
                            {
                                case HttpStatusCode.BadRequest:
                                    if (IsJSONString(responseContent))
                                    {
                                        JObject responseObj = JObject.Parse(responseContent);
                                        // As in the get request, a JSON Message property in a 400
                                        // body is used instead of the raw text.
                                        if (responseObj.ContainsKey("Message"))
                                            LastHTTPErrorMessage = "Bad requested received from server, failed to delete saved session. " + responseObj.GetValue("Message").ToString();
                                        else
                                            LastHTTPErrorMessage = "Bad request received from server, failed to delete saved session. " + responseContent;
                                    }
                                    else
                                        LastHTTPErrorMessage = "Bad request received from server, failed to delete saved session. " + responseContent;
                                    break;

                                case HttpStatusCode.Unauthorized:
                                    LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                                    break;

                                case HttpStatusCode.InternalServerError:
                                    LastHTTPErrorMessage = "Server error occured processing delete saved session request. " + responseContent;
                                    break;

                                default:
                                    LastHTTPErrorMessage = "Unexpected response received when deleting saved session. Status code received " + response.StatusCode.ToString();
                                    break;
                            }
                            // Every non-OK reply is logged, including 401.
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                            // A 401 reply skips AppCenterRequestErrorEvent; other codes send the
                            // record ID and raw body with a null exception.
                            if (response.StatusCode != HttpStatusCode.Unauthorized) 
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, null, "DeleteSavedSession", recordID.ToString(), responseContent));
                        }
                    }
                    catch (TaskCanceledException)
                    {
                        // A timeout sets only the message and a log entry, and result stays false.
                        LastHTTPErrorMessage = "Delete saved session request timed out.";
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    catch (Exception ex)
                    {
                        // Two log entries are written: the error text, and then the record ID of
                        // the delete attempt.
                        LastHTTPErrorMessage = "Error occured sending delete saved session request message. " + ex.Message;
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Delete saved session request message: " + recordID.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                        // As in the get request, only an exception whose exact type is
                        // HttpRequestException skips the AppCenterRequestErrorEvent.
                        if (ex.GetType() != typeof(HttpRequestException))
                        {
                            if (response == null)
                                eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, ex, "DeleteSavedSession", recordID.ToString(), ""));
                            else
                            {
                                AppCenterRequestErrorEvent appCenterEvent = eventAggregator.GetEvent<AppCenterRequestErrorEvent>();
                                Exception rex = ex;
                                object data = recordID.ToString();
                                var responseContent = await response.Content.ReadAsStringAsync();
                                appCenterEvent.Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Resume, rex, "DeleteSavedSession", data, responseContent));
                            };
                        }
                    }
                }
                else
                {
                    //Always success in demo mode
                    result = true;
                }
            }
            // The return is after the using block, so the client is already disposed when the
            // result is handed back.
            return result;
        }
    }
}
