/*
 * Keeps the client's link to the server: a set of SignalR hub connections built from one address,
 * the session and connection state derived from them, and an HTTP version check. SetServer has to
 * run first, because it disposes any earlier hubs, builds new ones for the chosen scheme and
 * registers the server-to-client handlers. StartConnection, StopConnection and RestartConnection
 * then work on those hub instances. In demo mode Authenticated and Connected report true, and
 * starting or stopping never touches a hub. Failures are logged through the event aggregator and
 * reported as return values; the one exception that reaches the caller is an ArgumentNullException
 * raised while starting.
 */
using Prism.Events;
using System.Threading.Tasks;
using System;
using BrisaRex.Events;
using BrisaRex.ConfigurationObjects;
using Microsoft.AspNetCore.SignalR.Client;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.DataObjects;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net;
using Newtonsoft.Json.Serialization;
using Microsoft.Extensions.Logging;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        public string Company { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// True in demo mode; otherwise true only while sessionID holds a non-empty Guid, so a
        /// freshly built service reports false until a session id is stored.
        /// </summary>
        public bool Authenticated
        {
            get
            {
                if (demoMode == false)
                {
                    if (sessionID != Guid.Empty)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Only the status-message hub's state is checked, so the other hubs can be down while this
        /// reports true. Before SetServer has run the hub is null and the result is false, unless
        /// demo mode is on.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (demoMode == false)
                {
                    if (statusMessageHub != null)
                    {
                        if (statusMessageHub.State == HubConnectionState.Connected)
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Set to true together with serverConnectionError when StartConnection fails, and cleared
        /// again only by a completed StopConnection.
        /// </summary>
        public bool ConnectionClosed { get; private set; }

        public bool ApplicationRunning { get; set; }

        public bool InitialConnectAttempt { get; set; }

        public string LastHTTPErrorMessage { get; private set; }

        /// <summary>
        /// Raised with ConnectionClosed on a failed start and reset in StopConnection, so the two
        /// flags always change together in this class.
        /// </summary>
        bool serverConnectionError;
        bool demoMode;
        bool secureConnection;
        string serverAddress;
        Guid sessionID;
        /// <summary>
        /// Shared by logging, error reporting, the SignalR trace logger and the live-logging
        /// subscription.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        private HubConnection assignedJobHub;
        private HubConnection inventoryHub;
        private HubConnection pickingHub;
        private HubConnection countHub;
        private HubConnection receivingHub;
        private HubConnection serverManagementHub;
        private HubConnection diagnosticHub;
        private HubConnection statusMessageHub;
        private HubConnection licensePlateHub;
        private HubConnection manufactureHub;

        /// <summary>
        /// The subscription routes every SendDeviceLiveLoggingEvent published through the
        /// aggregator to SendLiveDebuggingEvent for the whole lifetime of this service, independent
        /// of whether any hub exists yet.
        /// </summary>
        public DataCommunicationService(IEventAggregator eventAggregator) 
        {
            this.eventAggregator = eventAggregator;
            this.eventAggregator.GetEvent<SendDeviceLiveLoggingEvent>().Subscribe(SendLiveDebuggingEvent);
        }

        /// <summary>
        /// Replaces every hub: stores the address and scheme, disposes whatever hubs exist, then
        /// builds fresh unstarted connections and attaches the handlers. Nothing is started here,
        /// so StartConnection has to follow before any hub can send or receive.
        /// </summary>
        public async Task SetServer(string address, bool useSecureConnection, bool signalRTracing)
        {
            serverAddress = address;
            secureConnection = useSecureConnection;

            if (assignedJobHub != null)
                await assignedJobHub.DisposeAsync();
            if (inventoryHub != null)
                await inventoryHub.DisposeAsync();
            if (pickingHub != null)
                await pickingHub.DisposeAsync();
            if (receivingHub != null)
                await receivingHub.DisposeAsync();
            if (countHub != null)
                await countHub.DisposeAsync();
            // The status hub gets its state handlers and client-method handlers removed before
            // disposal so the old instance no longer calls into this service; the new instance
            // receives fresh handlers at the end of this method.
            if (statusMessageHub != null)
            {
                //stop the handling events on connection state to minimuze and possible memory leaks.
                statusMessageHub.Closed -= StatusMessageHub_Closed;
                statusMessageHub.Reconnected -= StatusMessageHub_Reconnected;
                statusMessageHub.Reconnecting -= StatusMessageHub_Reconnecting;

                statusMessageHub.Remove("StatusOperationInfo");
                statusMessageHub.Remove("StatusMessage");
                await statusMessageHub.DisposeAsync();
            }
            if (licensePlateHub != null)
                await licensePlateHub.DisposeAsync();
            if (manufactureHub != null)
                await manufactureHub.DisposeAsync();
            // Its ForceLogout and debug-settings handlers are removed before disposal, matching
            // the registrations made below on the replacement hub.
            if (serverManagementHub != null)
            {
                serverManagementHub.Remove("ForceLogout");
                serverManagementHub.Remove("NewMobileDebugSettings");

                await serverManagementHub.DisposeAsync();
            }
            if (manufactureHub != null)
                await manufactureHub.DisposeAsync();
            // The diagnostic hub's three client-method handlers are detached first, mirroring the
            // On registrations below.
            if (diagnosticHub != null)
            {
                diagnosticHub.Remove("StartLiveDebugging");
                diagnosticHub.Remove("StopLiveDebugging");
                diagnosticHub.Remove("GatherSupportFiles");
                await diagnosticHub.DisposeAsync();
            }
            // Both branches build the same set of hubs and differ only in the scheme prefix.
            // WithAutomaticReconnect uses the client library's default retry delays, and after
            // those run out the connection stays closed.
            if (useSecureConnection)
            {
                assignedJobHub = new HubConnectionBuilder().WithUrl("https://" + address + "/assignedjobhub").WithAutomaticReconnect().Build();
                inventoryHub = new HubConnectionBuilder().WithUrl("https://" + address + "/inventoryhub").WithAutomaticReconnect().Build(); 
                pickingHub = new HubConnectionBuilder().WithUrl("https://" + address + "/pickinghub").WithAutomaticReconnect().Build();
                receivingHub = new HubConnectionBuilder().WithUrl("https://" + address + "/receivinghub").WithAutomaticReconnect().Build();
                countHub = new HubConnectionBuilder().WithUrl("https://" + address + "/counthub").WithAutomaticReconnect().Build();
                licensePlateHub = new HubConnectionBuilder().WithUrl("https://" + address + "/licenseplatehub").WithAutomaticReconnect().Build();
                manufactureHub = new HubConnectionBuilder().WithUrl("https://" + address + "/manufacturinghub").WithAutomaticReconnect().Build();
                serverManagementHub = new HubConnectionBuilder().WithUrl("https://" + address + "/servermanagementhub").WithAutomaticReconnect().Build();
                manufactureHub = new HubConnectionBuilder().WithUrl("https://" + address + "/manufacturinghub").WithAutomaticReconnect().Build();
                diagnosticHub = new HubConnectionBuilder().WithUrl("https://" + address + "/diagnostichub").WithAutomaticReconnect().Build();
                // Tracing applies only to the status-message hub: its SignalR client and
                // HTTP-connection log categories are lowered to Trace and routed through
                // SignalRLoggerProvider, which receives the event aggregator.
                if (signalRTracing)
                    statusMessageHub = new HubConnectionBuilder().WithUrl("https://" + address + "/statusmessagehub").WithAutomaticReconnect()
                        .ConfigureLogging(logging =>
                        {
                            logging.AddProvider(new SignalRLoggerProvider(eventAggregator));
                            logging.SetMinimumLevel(LogLevel.Trace);
                            logging.AddFilter("Microsoft.AspNetCore.SignalR", LogLevel.Trace);
                            logging.AddFilter("Microsoft.AspNetCore.Http.Connections", LogLevel.Trace);
                        })
                        .Build();
                else
                    statusMessageHub = new HubConnectionBuilder().WithUrl("https://" + address + "/statusmessagehub").WithAutomaticReconnect().Build();
            }
            else
            {
                assignedJobHub = new HubConnectionBuilder().WithUrl("http://" + address + "/assignedjobhub").WithAutomaticReconnect().Build();
                inventoryHub = new HubConnectionBuilder().WithUrl("http://" + address + "/inventoryhub").WithAutomaticReconnect().Build();
                pickingHub = new HubConnectionBuilder().WithUrl("http://" + address + "/pickinghub").WithAutomaticReconnect().Build();
                receivingHub = new HubConnectionBuilder().WithUrl("http://" + address + "/receivinghub").WithAutomaticReconnect().Build();
                countHub = new HubConnectionBuilder().WithUrl("http://" + address + "/counthub").WithAutomaticReconnect().Build();
                licensePlateHub = new HubConnectionBuilder().WithUrl("http://" + address + "/licenseplatehub").WithAutomaticReconnect().Build();
                manufactureHub = new HubConnectionBuilder().WithUrl("http://" + address + "/manufacturinghub").WithAutomaticReconnect().Build();
                serverManagementHub = new HubConnectionBuilder().WithUrl("http://" + address + "/servermanagementhub").WithAutomaticReconnect().Build();
                manufactureHub = new HubConnectionBuilder().WithUrl("http://" + address + "/manufacturinghub").WithAutomaticReconnect().Build();
                diagnosticHub = new HubConnectionBuilder().WithUrl("http://" + address + "/diagnostichub").WithAutomaticReconnect().Build();
                // Same tracing choice as the secure branch, for plain http.
                if (signalRTracing)
                    statusMessageHub = new HubConnectionBuilder().WithUrl("http://" + address + "/statusmessagehub").WithAutomaticReconnect()
                        .ConfigureLogging(logging =>
                        {
                            logging.AddProvider(new SignalRLoggerProvider(eventAggregator));
                            logging.SetMinimumLevel(LogLevel.Trace);
                            logging.AddFilter("Microsoft.AspNetCore.SignalR", LogLevel.Trace);
                            logging.AddFilter("Microsoft.AspNetCore.Http.Connections", LogLevel.Trace);
                        })
                        .Build();
                else
                    statusMessageHub = new HubConnectionBuilder().WithUrl("http://" + address + "/statusmessagehub").WithAutomaticReconnect().Build();
            }
            // Handlers go on the freshly built hubs before anything starts them, so they are in
            // place from the first connect. They persist across StopConnection and StartConnection
            // cycles and are replaced only by the next SetServer.
            diagnosticHub.On("StartLiveDebugging", () =>
            {
                StartLiveDebugging();
            });
            diagnosticHub.On("StopLiveDebugging", () =>
            {
                StopLiveDebugging();
            });
            diagnosticHub.On("GatherSupportFiles", () =>
            {
                GatherSupportFiles();
            });
            serverManagementHub.On("ForceLogout", () =>
            {
                ForceLogout();
            });

            // The server's payload is deserialized into MobileDebugSettingsResponseMessage and
            // passed straight to UpdateDebugSettings.
            serverManagementHub.On<MobileDebugSettingsResponseMessage>("NewMobileDebugSettings", UpdateDebugSettings);

            // Status updates arrive on the status-message hub as two typed messages, one for
            // operation info and one for plain status text.
            statusMessageHub.On<ServerOperationStatusInfo>("StatusOperationInfo", StatusOperationInfo);
            statusMessageHub.On<ServerStatusMessage>("StatusMessage", StatusMessage);
        }

        /// <summary>
        /// In demo mode this returns true without any network work. Otherwise the outcome of the
        /// inner start decides the result, and its failures are split by exception type: an
        /// ArgumentNullException is logged, sets the closed flags and is rethrown, while any other
        /// exception is logged, sets the same flags and becomes false.
        /// </summary>
        public async Task<bool> StartConnection(AccountSettings userConfiguration, string applicationVersion, Guid deviceID)
        {
            if (demoMode == false)
            {
                try
                {
                    // Start send connection info to the server: the full connection (state
                    // handlers, all hubs, mobile group, device information, debug settings) is the
                    // 2-argument overload in DataCommunicationService.StatusMessageHub.cs.
                    var response = await StartConnection(applicationVersion, deviceID);

                    return response;
                }
                catch (ArgumentNullException ex)
                {
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Argument null exception occured while trying to start connection, "+ex.Message + ". Stacktrace: " + ex.StackTrace, LoggingData.LoggingLevel.ErrorLogEvent));
                    // Both flags are set before rethrowing, so callers that catch the exception
                    // still see ConnectionClosed as true.
                    serverConnectionError = true; ConnectionClosed = true;
                    throw;
                }
                catch (Exception ex)
                {
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Exception occured while trying to start connection, "+ ex.Message + ". Stacktrace: " + ex.StackTrace, LoggingData.LoggingLevel.ErrorLogEvent));
                    serverConnectionError = true; ConnectionClosed = true;
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Stops each existing hub one after another and does nothing in demo mode. If any
        /// StopAsync throws, the remaining hubs stay as they are, the flags are not reset and the
        /// exception goes to the caller.
        /// </summary>
        public async Task StopConnection()
        {
            if (demoMode == false)
            {
                if (assignedJobHub != null)
                    await assignedJobHub.StopAsync();
                if (inventoryHub != null)
                    await inventoryHub.StopAsync();
                if (pickingHub != null)
                    await pickingHub.StopAsync();
                if (receivingHub != null)
                    await receivingHub.StopAsync();
                if (countHub != null)
                    await countHub.StopAsync();
                if (serverManagementHub != null)
                    await serverManagementHub.StopAsync();
                if (diagnosticHub != null)
                    await diagnosticHub.StopAsync();

                // The state handlers are detached before this deliberate stop, so the Closed event
                // raised by StopAsync never reaches StatusMessageHub_Closed.
                if (statusMessageHub != null)
                {
                    // Stop the handling events on connection state to minimuze and possible memory leaks.
                    statusMessageHub.Closed -= StatusMessageHub_Closed;
                    statusMessageHub.Reconnected -= StatusMessageHub_Reconnected;
                    statusMessageHub.Reconnecting -= StatusMessageHub_Reconnecting;

                    await statusMessageHub.StopAsync();
                }
                if (licensePlateHub != null)
                    await licensePlateHub.StopAsync();
                if (manufactureHub != null)
                    await manufactureHub.StopAsync();

                // Clearing the flags only after every hub has stopped lets the next
                // StartConnection begin from a clean state.
                serverConnectionError = false;
                ConnectionClosed = false;
            }
        }

        /// <summary>
        /// Runs a full reconnect in order: stop, start, send device information, then send the
        /// user's mobile settings for the given location group and location. Every failed step
        /// yields the same generic message, and an exception yields its own message. For example, a
        /// start that succeeds with device information returning false gives (false, "Failed to
        /// reconnect with the server."), and the settings are still sent.
        /// </summary>
        public async Task<(bool success, string error)> RestartConnection(AccountSettings userConfiguration, string applicationVersion, Guid deviceID, LocationGroup locationGroup, Location location)
        {
            bool success = true;
            string error = "";

            // StopConnection is awaited outside the try, so an exception while stopping reaches
            // the caller rather than being turned into a tuple.
            await StopConnection();

            // Because StartConnection is async, an ArgumentNullException it rethrows is stored in
            // this task and surfaces at the await inside the try, where the catch below turns it
            // into an error tuple.
            var connectionTask = StartConnection(userConfiguration, applicationVersion, deviceID);

            try
            { 
                if (await connectionTask)
                {
                    // The same variable is reused for the device-information task; a false result
                    // marks failure but does not skip the settings step.
                    connectionTask = SendDeviceInformation(applicationVersion, deviceID);
                    if (await connectionTask == false)
                    {
                        success = false;
                        error = "Failed to reconnect with the server.";
                    }

                    // A null response and a response flagged with Error are treated alike as a
                    // failed reconnect.
                    var response = await SendUserMobileAppSettings(locationGroup, location);
                    if (response != null && response.Error == false)
                    { }
                    else
                    {
                        success = false;
                        error = "Failed to reconnect with the server.";
                    }
                }
                else
                {
                    success = false;
                    error = "Failed to reconnect with the server.";
                }
            }
            catch (Exception ex)
            {
                success = false;
                error = "Exception occured during reconnect attempt, " + ex.Message;
            }

            return (success, error);
        }

        /// <summary>
        /// Posts the company, the given version and the client type as JSON to the server's
        /// /version endpoint and always returns a response object. Only a 200 OK result is
        /// deserialized from the body; every other status, timeout or exception produces a response
        /// with Error set and an ErrorMessage, and each of these paths is logged.
        /// </summary>
        public async Task<ClientVersionCheckResponseMessage> ValidateApplicationVersionAsync(string currentVersion)
        {
            ClientVersionCheckResponseMessage responseMessage;

            // A new HttpClient is created for each call and carries the address and scheme last
            // stored by SetServer.
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponse = null;
            // A 30-second timeout; exceeding it makes PostAsync throw TaskCanceledException, which
            // the catch below turns into a timed-out response.
            httpClient.Timeout = new TimeSpan(0, 0, 30);
            // The Uri is built before the try, so an address that does not form a valid Uri throws
            // to the caller instead of becoming an error response.
            if (secureConnection)
                httpClient.BaseAddress = new Uri("https://" + serverAddress);
            else
                httpClient.BaseAddress = new Uri("http://" + serverAddress);

            ClientVersionCheckRequestMessage requestMessage = new ClientVersionCheckRequestMessage();
            requestMessage.Company = Company;
            requestMessage.ApplicationVersion = currentVersion;
            // Every version check is sent as the mobile application client.
            requestMessage.ClientType = ClientVersionCheckRequestMessage.MobileApplicationClient;

            // Serialized with Newtonsoft's default settings and sent as UTF-8 application/json.
            var stringContent = new StringContent(JsonConvert.SerializeObject(requestMessage), System.Text.Encoding.UTF8, "application/json");

            try
            {
                httpResponse = await httpClient.PostAsync("/version", stringContent);

                // The body is read before the status check so any branch can put it into the error
                // message or the error report.
                var content = await httpResponse.Content.ReadAsStringAsync();

                // On OK the method returns right away, so none of the error logging or reporting
                // below runs for a successful check.
                if (httpResponse.StatusCode == HttpStatusCode.OK)
                {
                    responseMessage = JsonConvert.DeserializeObject<ClientVersionCheckResponseMessage>(content);
                    return responseMessage;
                }
                else if (httpResponse.StatusCode == HttpStatusCode.BadRequest)
                {
                    responseMessage = new ClientVersionCheckResponseMessage();
                    responseMessage.Error = true;

                    // Only a body that parses as JSON is inspected for a Message property, e.g.
                    // {"Message":"Update required"} gives the ErrorMessage "Update required". The
                    // key lookup is case-sensitive, so "message" falls back to the generic text
                    // that includes the raw body.
                    if (IsJSONString(content))
                    {
                        JObject jsonContent = JObject.Parse(content);

                        if (jsonContent.ContainsKey("Message"))
                        {
                            responseMessage.ErrorMessage = jsonContent.GetValue("Message").ToString();
                        }
                        else
                        {
                            responseMessage.ErrorMessage = "Bad request response received from validate application version request, " + content;
                        }
                    }
                    else
                    {
                        responseMessage.ErrorMessage = "Bad request response received from validate application version request, " + content;
                    }
                }
                else if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                {
                    responseMessage = new ClientVersionCheckResponseMessage();
                    responseMessage.Error = true;
                    responseMessage.ErrorMessage = "Validate application version endpoint not found.";
                }
                else if (httpResponse.StatusCode == HttpStatusCode.InternalServerError)
                {
                    responseMessage = new ClientVersionCheckResponseMessage();
                    responseMessage.Error = true;
                    responseMessage.ErrorMessage = "Internal server error occured sending version check message, " + content;
                }
                else
                {
                    responseMessage = new ClientVersionCheckResponseMessage();
                    responseMessage.Error = true;
                    responseMessage.ErrorMessage = "Unexpected response received when validating application version. Status code received " + httpResponse.StatusCode.ToString();
                }

                // An Unauthorized status takes the generic branch above and is logged but not sent
                // as a request-error event; every other non-OK status is reported with the request
                // and the raw body.
                if (httpResponse.StatusCode != HttpStatusCode.Unauthorized)
                {
                    eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, null, "ValidateApplicationVersion", requestMessage, content));
                }
                // Runs for every non-OK status, after the error report.
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

            }
            catch (TaskCanceledException)
            {
                // A timeout is logged only and never sent as a request-error event.
                responseMessage = new ClientVersionCheckResponseMessage();
                responseMessage.Error = true;
                responseMessage.ErrorMessage = "Validate application verison request timed out.";
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception ex)
            {
                // Any other failure is logged with the exception text.
                responseMessage = new ClientVersionCheckResponseMessage();
                responseMessage.Error = true;
                responseMessage.ErrorMessage = "Error occured sending validate application version request. " + ex.Message;
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                // Avoid putting http exceptions in the App Center because the stack trace is not usefull information... the inner and bla from the exception that causes the httprequestexception isnt captured
                // what this means is the stack trace is useless...
                if (ex.GetType() != typeof(HttpRequestException))
                {
                    // There are other paths where null http response message is handled.
                    if (httpResponse == null)
                    {
                        // httpResponse stays null when the failure happened before a response
                        // arrived, so an empty body is reported.
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, ex, "ValidateApplicationVersion", requestMessage, ""));
                    }
                    else
                    {
                        // Here a response did arrive, so its body is read again to go with the
                        // report.
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Validation, ex, "ValidateApplicationVersion", requestMessage, await httpResponse.Content.ReadAsStringAsync()));
                    }
                }
            }
            // Only the non-OK, timeout and exception paths reach this return; OK returns earlier.
            return responseMessage;
        }
    }
}
