/*
 * Brings the service's SignalR hubs online, registers the device with the server, and relays
 * server-driven hub calls and connection changes to the rest of the app through the Prism event
 * aggregator. StartConnection starts every hub when the status hub is disconnected, joins the
 * mobile app group, reports device details with two hub connection IDs, then fetches debug
 * settings over HTTP with an encrypted header. SendSupportFiles posts collected files over HTTP
 * and turns any non-OK outcome into a log entry and usually a request-error event. The Closed and
 * Reconnecting handlers set the serverConnectionError and ConnectionClosed flags, which
 * StartConnection clears before starting the hubs again. The hub event methods each republish
 * their input as an aggregator event.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Prism.Events;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.MessageObjects;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using Newtonsoft.Json.Linq;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Returns true when the status hub was already connected, the hubs were just started, or
        /// demo mode is on. It returns false when an exception escapes the hub work, and also when
        /// the status hub is in any other state (for example Connecting or Reconnecting), because
        /// then neither branch sets valueReturned and no work is done.
        /// </summary>
        public async Task<bool> StartConnection(string applicationVersion, Guid deviceID)
        {
            try
            {
                bool valueReturned = false;

                OMWHTTPHeaderData serverRequestHeader = new OMWHTTPHeaderData();
                // This client is used only for the debug settings request further down.
                HttpClient serverRequestClient = new HttpClient();

                // In demo mode no hub or HTTP call is made and the method reports success.
                if (demoMode == false)
                {
                    // Only the status hub's state is inspected; the other hubs are not checked
                    // individually.
                    if (statusMessageHub.State == HubConnectionState.Connected)
                    {
                        valueReturned = true;
                    }

                    if (statusMessageHub.State == HubConnectionState.Disconnected)
                    {
                        // The handlers are attached before StartAsync so state changes during or
                        // after the start are logged and reflected in the flags.
                        statusMessageHub.Closed += StatusMessageHub_Closed;
                        statusMessageHub.Reconnected += StatusMessageHub_Reconnected;
                        statusMessageHub.Reconnecting += StatusMessageHub_Reconnecting;

                        // Clearing both flags here means an earlier close or error is no longer
                        // reported; the handlers set them again on the next failure.
                        serverConnectionError = false;
                        ConnectionClosed = false;

                        // Hubs start one after another; if any StartAsync throws, the later hubs
                        // are not started and the outer catch returns false.
                        await assignedJobHub.StartAsync();
                        await inventoryHub.StartAsync();
                        await pickingHub.StartAsync();
                        await countHub.StartAsync();
                        await receivingHub.StartAsync();
                        await serverManagementHub.StartAsync();
                        await diagnosticHub.StartAsync();
                        await statusMessageHub.StartAsync();
                        await licensePlateHub.StartAsync();
                        await manufactureHub.StartAsync();
                        valueReturned = true;
                    }

                    // Runs both for an already-connected hub and a freshly started one, so every
                    // successful call repeats the group join, device report and settings fetch.
                    if (valueReturned == true)
                    {
                        if (InitialConnectAttempt)
                        {
                            // Cleared only after a connection is confirmed, so a failed first
                            // attempt leaves the flag set.
                            InitialConnectAttempt = false;
                        }

                        // Send mobile app group login message
                        RequestMessage requestMessage = new RequestMessage() { CompanyName = Company, RequestingUsername = Username, SessionID = sessionID };
                        // A failure of this call or the next invoke goes to the outer catch and
                        // makes the method return false.
                        ResponseMessage responseMessage = await diagnosticHub.InvokeAsync<ResponseMessage>("JoinMobileAppGroup", requestMessage);

                        // Send initial device information
                        MobileDeviceInformationMessage deviceInformationMessage = new MobileDeviceInformationMessage()
                        {
                            CompanyName = Company,
                            DeviceInformation = new DataObjects.MobileDeviceInformation()
                            {
                                ApplicationVersion = applicationVersion,
                                CompanyName = Company,
                                DeviceID = deviceID,
                                MobileUser = Username,
                                DiagnosticSignalRID = diagnosticHub.ConnectionId,
                                ServerManagementSignalRID = serverManagementHub.ConnectionId
                            },
                            RequestingUsername = Username,
                            SessionID = sessionID
                        };
                        // The message carries the diagnostic and server management connection IDs,
                        // which exist only because those hubs were started above.
                        await serverManagementHub.InvokeAsync("SendMobileDeviceInformation", deviceInformationMessage);

                        serverRequestHeader.Company = Company;
                        serverRequestHeader.User = Username;
                        serverRequestHeader.SessionID = sessionID.ToString();

                        // Send as default header
                        serverRequestClient.Timeout = new TimeSpan(0, 0, 30);
                        // The header object is serialized to JSON, encrypted with
                        // SecurityCommon.EncryptValue and attached to every request this client
                        // sends.
                        serverRequestClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(serverRequestHeader)));
                        // serverAddress is prefixed with the scheme chosen by secureConnection.
                        if (secureConnection)
                        { serverRequestClient.BaseAddress = new Uri("https://" + serverAddress); }
                        else
                        { serverRequestClient.BaseAddress = new Uri("http://" + serverAddress); }

                        // Gets the mobile debug configuration settings.
                        try
                        {
                            // With Company "ABC" this yields
                            // "/configuration/mobile_settings/ABC/debug"; the company value is
                            // inserted as is, without escaping.
                            string url = "/configuration/" + "mobile_settings/{company}/debug".Replace("{company}", Company);
                            // Anything thrown from here to the dispose is caught by the inner
                            // handler and logged, so a settings failure never changes the true
                            // result.
                            HttpResponseMessage httpResponseMessage = await serverRequestClient.GetAsync(url);
                            string serverResponse = await httpResponseMessage.Content.ReadAsStringAsync();

                            switch (httpResponseMessage.StatusCode)
                            {
                                case HttpStatusCode.OK:
                                    MobileDebugSettingsResponseMessage mobileDebugSettings = JsonConvert.DeserializeObject<MobileDebugSettingsResponseMessage>(serverResponse);

                                    // Settings that report an error are not published or logged.
                                    if (mobileDebugSettings.Error == false)
                                    {
                                        eventAggregator.GetEvent<UpdateDebugSettingsEvent>().Publish(mobileDebugSettings);
                                    }
                                    break;
                                case HttpStatusCode.BadRequest:
                                    // When the body looks like a JSON object its Message property
                                    // is logged; otherwise the raw body is appended.
                                    if (IsJSONString(serverResponse))
                                    {
                                        JObject responseObject = JObject.Parse(serverResponse);

                                        if (responseObject.ContainsKey("Message"))
                                        {
                                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Bad request received while getting mobile application debug settings. " + responseObject.GetValue("Message").ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                                        }
                                        else
                                        {
                                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Bad request received while getting mobile application debug settings.", LoggingData.LoggingLevel.ErrorLogEvent));
                                        }
                                    }
                                    else
                                    {
                                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Bad request received while getting mobile application debug settings, " + serverResponse, LoggingData.LoggingLevel.ErrorLogEvent));
                                    }
                                    break;
                                case HttpStatusCode.Unauthorized:
                                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Session ID is no longer considered valid by the server.", LoggingData.LoggingLevel.WarningLogEvent));
                                    break;
                                case HttpStatusCode.InternalServerError:
                                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Internal server error occured while getting mobile application debug settings. " + serverResponse, LoggingData.LoggingLevel.WarningLogEvent));
                                    break;
                                default:
                                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Unexpected response received while getting mobile application debug settings. Status code received " + httpResponseMessage.StatusCode.ToString(), LoggingData.LoggingLevel.WarningLogEvent));
                                    break;
                            }

                            // Reached only when no exception occurred in the request or the
                            // switch.
                            httpResponseMessage.Dispose();
                        }
                        catch (Exception exc)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured sending mobile application settings. " + exc.Message, LoggingData.LoggingLevel.WarningLogEvent));
                        }
                    }
                }
                else
                {
                    valueReturned = true;
                }

                return valueReturned;
            }
            catch (Exception exc)
            {
                // Covers hub start and invoke failures; the exception message is logged as a
                // warning.
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "StartConnection() : Exception occured - " + exc.Message, LoggingData.LoggingLevel.WarningLogEvent));

                return false;
            }
        }

        /// <summary>
        /// Sends support files to server
        /// </summary>
        /// <param name="supportFiles">Files to send</param>
        public async Task SendSupportFiles(Dictionary<string, byte[]> supportFiles)
        {
            // Initialize the http client
            HttpClient serverRequestClient = new HttpClient();
            // Two minutes, against thirty seconds for the settings request, since the body holds
            // whole files.
            serverRequestClient.Timeout = new TimeSpan(0, 2, 0);
            if (secureConnection)
            { serverRequestClient.BaseAddress = new Uri("https://" + serverAddress); }
            else
            { serverRequestClient.BaseAddress = new Uri("http://" + serverAddress); }

            // Build the support files message.
            DeviceSupportFilesMessage requestMessage = new DeviceSupportFilesMessage
            {
                CompanyName = Company,
                Files = supportFiles,
                RequestingUsername = Username,
                SessionID = sessionID,
                ClientStatusMessageSignalRID = statusMessageHub.ConnectionId
            };
            // The full dictionary goes into one JSON body; Newtonsoft writes each byte array as a
            // base64 string.
            StringContent stringContent = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

            try
            {
                // The status hub connection ID sent in the message lets the server address this
                // client on that hub.
                HttpResponseMessage httpResponseMessage = await serverRequestClient.PostAsync("/support_files", stringContent);
                string serverResponse = await httpResponseMessage.Content.ReadAsStringAsync();

                string errorMessage;

                // OK returns at once with nothing logged; every other status builds errorMessage
                // and falls through to the reporting below.
                switch (httpResponseMessage.StatusCode)
                {
                    case HttpStatusCode.OK:
                        return;
                    case HttpStatusCode.BadRequest:
                        if (IsJSONString(serverResponse))
                        {
                            JObject responseObject = JObject.Parse(serverResponse);

                            if (responseObject.ContainsKey("Message"))
                            {
                                errorMessage = "Bad request occured sending support files, " + responseObject.GetValue("Message").ToString();
                            }
                            else
                            {
                                errorMessage = "Bad request occured sending support files. " + serverResponse.ToString();
                            }
                        }
                        else
                        {
                            errorMessage = "Bad request occured sending support files. " + serverResponse.ToString();
                        }
                        break;
                    case HttpStatusCode.Unauthorized:
                        errorMessage = "Error occured sending device support files message. Session ID provided is not valid.";
                        break;
                    default:
                        // A 404, for example, gives "...Status code received NotFound".
                        errorMessage = "Unexpected response received sending device support files. Status code received " + httpResponseMessage.StatusCode.ToString();
                        break;
                }

                // Publish an AppCenter error event except if Session ID is invalid.
                if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                {
                    eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "SendSupportFiles", requestMessage, serverResponse));
                }

                // Logged for every non-OK status, including Unauthorized.
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", errorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception exc)
            {
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured sending device support files message. " + exc.Message, LoggingData.LoggingLevel.ErrorLogEvent));

                // Publish an AppCenter error event unless an invalid operation occurred.
                if (exc.GetType() != typeof(InvalidOperationException))
                {
                    // No server response was read, so null is passed in its place.
                    eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "SendSupportFiles", requestMessage, null));
                }
            }
        }

        /// <summary>
        /// The exception argument is optional; only when it is present is the error logged as a
        /// warning and serverConnectionError set. Nothing is awaited, so a completed task is
        /// returned.
        /// </summary>
        private Task StatusMessageHub_Reconnecting(Exception arg)
        {
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SignalR hub connection entering the reconnecting state", LoggingData.LoggingLevel.InformationLogEvent));
            if (arg != null)
            {
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Hub connection error - " + arg.Message, LoggingData.LoggingLevel.WarningLogEvent));
                serverConnectionError = true;
            }

            return Task.CompletedTask;
        }

        private Task StatusMessageHub_Reconnected(string arg)
        {
            // Only logs; serverConnectionError set during reconnecting stays set until
            // StartConnection clears it.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SignalR hub connection entering the reconnected state", LoggingData.LoggingLevel.InformationLogEvent));

            return Task.CompletedTask;
        }

        private Task StatusMessageHub_Closed(Exception arg)
        {
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SignalR hub connection entering the closed state", LoggingData.LoggingLevel.InformationLogEvent));
            // ConnectionClosed is set on every close, with or without an exception.
            ConnectionClosed = true;
            if (arg != null)
            {
                // Logged at information level here, while the reconnecting handler logs the same
                // text as a warning.
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Hub connection error - " + arg.Message, LoggingData.LoggingLevel.InformationLogEvent));
                serverConnectionError = true;
            }

            return Task.CompletedTask;
        }

        private bool IsJSONString(string data)
        {
            // Checks only the first and last characters: "{abc}" passes, "[1]" and " {}" fail. The
            // null-or-empty test runs first, so Substring never sees an empty string.
            if (!string.IsNullOrEmpty(data) && data.Substring(0, 1) == "{" && data.Substring(data.Length - 1, 1) == "}")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region Hub event calls

        /// <summary>
        /// Each method in this region republishes its input, if any, as an aggregator event; true
        /// means live debugging starts.
        /// </summary>
        private void StartLiveDebugging()
        {
            eventAggregator.GetEvent<LiveDebuggingEvent>().Publish(true);
        }

        private void StopLiveDebugging()
        {
            // False tells subscribers to stop live debugging.
            eventAggregator.GetEvent<LiveDebuggingEvent>().Publish(false);
        }

        private void GatherSupportFiles()
        {
            // The event carries no payload; subscribers do the gathering.
            eventAggregator.GetEvent<GatherSupportFilesEvent>().Publish();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; every exception is caught and logged
        /// here. When the diagnostic hub is not connected the debug event is dropped without a log
        /// entry.
        /// </summary>
        private async void SendLiveDebuggingEvent(DeviceDebugEventData debugEventData)
        {
            try
            {
                if (diagnosticHub.State == HubConnectionState.Connected)
                {
                    // Send event
                    await diagnosticHub.InvokeAsync("SendDeviceDebugEvent", new DeviceDebugEventMessage()
                    {
                        CompanyName = this.Company,
                        DebugEvent = debugEventData,
                        RequestingUsername = this.Username,
                        SessionID = this.sessionID
                    });
                }
            }
            catch (Exception exc)
            {
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService.SendLiveDebuggingEvent", "Exception occured, " + exc.Message, LoggingData.LoggingLevel.ErrorLogEvent));
            }
        }

        private async void ForceLogout()
        {
            // The force-logout event is published only after Logout completes.
            await this.Logout();
            eventAggregator.GetEvent<ForceLogoutEvent>().Publish();
        }

        private void UpdateDebugSettings(MobileDebugSettingsResponseMessage mobileDebugSettings)
        {
            // Same event StartConnection publishes after fetching settings over HTTP, so
            // subscribers handle both sources alike.
            eventAggregator.GetEvent<UpdateDebugSettingsEvent>().Publish(mobileDebugSettings);
        }

        private void StatusOperationInfo(ServerOperationStatusInfo operationStatusInfo)
        {
            // Passes the server's operation status info straight through to subscribers.
            eventAggregator.GetEvent<ServerOperationStatusInfoEvent>().Publish(operationStatusInfo);
        }

        private void StatusMessage(ServerStatusMessage statusMessage)
        {
            // Passes the server's status message straight through to subscribers.
            eventAggregator.GetEvent<ServerStatusMessageEvent>().Publish(statusMessage);
        }

        #endregion
    }

}
