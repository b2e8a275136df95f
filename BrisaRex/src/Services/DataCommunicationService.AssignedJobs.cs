using BrisaRex.Events;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Security.Principal;
using Newtonsoft.Json.Linq;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        // Lesser copies, left out of the build: GetCompanyConfiguration, GetUserConfiguration and
        // GetCustomPageDefinition are built from DataCommunicationService.Configuration.cs (fuller: error
        // handling, logging and the OMWHTTPRoutes routes).
#if LESSER_COPY
        #region publicAccountFunctions 

        /// <summary>
        /// Retrieves company configuration settings from the server 
        /// </summary> 
        /// <returns>CompanySettings object</returns>
        public async Task<CompanySettings> GetCompanyConfiguration()
        {
            HttpResponseMessage responseMessage;
            string content;
            CompanySettings content2;

            OMWHTTPHeaderData headerObj = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            // One minute. When it runs out, GetAsync throws TaskCanceledException. This method has
            // no catch, so the exception reaches the caller.
            httpClient.Timeout = new TimeSpan(0, 1, 0);
            string result;

            headerObj.Company = Company;
            headerObj.User = Username;
            headerObj.SessionID = this.sessionID.ToString();

            // The "omwdata" header carries the company, user and session as encrypted JSON. All
            // HTTP calls in this class send it the same way.
            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerObj)));

            // The scheme is prefixed here, so serverAddress must hold only the host with an
            // optional port. Including a scheme would produce an invalid URI.
            if (secureConnection)
            {
                httpClient.BaseAddress = new System.Uri("https://" + serverAddress);
            }
            else
            {
                httpClient.BaseAddress = new System.Uri("http://" + serverAddress);
            }
                        
            responseMessage = await httpClient.GetAsync(@"/company");
            content = await responseMessage.Content.ReadAsStringAsync();

            // Any non-OK status returns null. Network and deserialisation exceptions are not
            // caught here.
            if (responseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
                result = await responseMessage.Content.ReadAsStringAsync();
                content2 = JsonConvert.DeserializeObject<CompanySettings>(result); ;
            }
            else
            {
                content2 = null;
            }
            
            return content2;
        }

        /// <summary>
        /// Retrieves the user account settings
        /// </summary> 
        /// <returns>AccountSettings object</returns>
        public async Task<AccountSettings> GetUserConfiguration()
        {
            string result;
            AccountSettings content2 = null;

            OMWHTTPHeaderData headerObj = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = new TimeSpan(0, 1, 0);

            headerObj.Company = Company;
            headerObj.User = Username;
            headerObj.SessionID = this.sessionID.ToString();

            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerObj)));

            if (secureConnection)
            {
                httpClient.BaseAddress = new System.Uri("https://" + serverAddress);
            }
            else
            {
                httpClient.BaseAddress = new System.Uri("http://" + serverAddress);
            }
                        
            HttpResponseMessage response = await httpClient.GetAsync(@"/user");

            // Any status other than OK returns null, and exceptions propagate to the caller.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                result = await response.Content.ReadAsStringAsync();
                content2 = JsonConvert.DeserializeObject<AccountSettings>(result);
            }
            
            return content2;
        }

        #endregion

        public async Task<CustomPageLayout> GetCustomPageDefinition(string pageName)
        {
            HttpResponseMessage response = null;
            string content;
            CustomPageLayout customPageDefinition = null;

            OMWHTTPHeaderData headerObj = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = new TimeSpan(0, 1, 0);

            headerObj.Company = Company;
            headerObj.User = Username;
            headerObj.SessionID = this.sessionID.ToString();

            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerObj)));

            if (secureConnection)
            {
                httpClient.BaseAddress = new System.Uri("https://" + serverAddress);
            }
            else
            {
                httpClient.BaseAddress = new System.Uri("http://" + serverAddress);
            }

            response = await httpClient.GetAsync("/configuration/" + "custom_page/{pagename}".Replace("{pagename}", pageName));

            // Any status other than OK returns null, and exceptions propagate to the caller.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                content = await response.Content.ReadAsStringAsync();
                customPageDefinition = JsonConvert.DeserializeObject<CustomPageLayout>(content);
            }
            
            return customPageDefinition;
        }
#endif

        /// <summary>
        /// Checks the server's version endpoint. This method never throws: every failure becomes a
        /// reply with Error set and a message, and the message is logged.
        /// </summary>
        public async Task<CurrentServerVersionsResponseMessage> GetCurrentServerVersions()
        {
            string responseText;
            HttpResponseMessage response = null;
            OMWHTTPHeaderData headerObj = new OMWHTTPHeaderData();
            CurrentServerVersionsResponseMessage responseMessage = null;

            string content;
            HttpClient httpClient = new HttpClient();

            headerObj.Company = Company;
            headerObj.User = Username;
            headerObj.SessionID = this.sessionID.ToString();

            httpClient.Timeout = new TimeSpan(0, 1, 0);

            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerObj)));

            if (secureConnection)
            {
                httpClient.BaseAddress = new System.Uri("https://" + serverAddress);
            }
            else
            {
                httpClient.BaseAddress = new System.Uri("http://" + serverAddress);
            }
            
            try
            {
                response = await httpClient.GetAsync(@"/version");
                responseText = await response.Content.ReadAsStringAsync();

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    content = await response.Content.ReadAsStringAsync();
                    responseMessage = JsonConvert.DeserializeObject<CurrentServerVersionsResponseMessage>(content);
                    // A successful response returns here, so the logging and telemetry below run
                    // only for failures.
                    return responseMessage;
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                {
                    responseMessage = new CurrentServerVersionsResponseMessage { Error = true };
                    // JObject.Parse throws on text that is not JSON, so the body is checked first.
                    // A plain-text 400 body is appended to the message as it is.
                    if (IsJSONString(responseText))
                    {
                        JObject res = JObject.Parse(responseText);

                        // When the server's JSON has a "Message" property, that text alone becomes
                        // the error message. Otherwise the whole body is appended.
                        if (res.ContainsKey("Message"))
                        {
                            responseMessage.ErrorMessage = res.GetValue("Message").ToString();
                        }
                        else
                        {
                            responseMessage.ErrorMessage = "Bad request response received from validate application version request, " + responseText;
                        }
                    }
                    else
                    {
                        responseMessage.ErrorMessage = "Bad request response received from validate application version request, " + responseText;
                    }
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    // A 404 means the version endpoint does not exist on this server.
                    responseMessage = new CurrentServerVersionsResponseMessage { Error = true, ErrorMessage = "Validate application version endpoint not found." };
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    responseMessage = new CurrentServerVersionsResponseMessage { Error = true, ErrorMessage = "Internal server error occured sending version check message. " + responseText };
                }
                else
                {
                    responseMessage = new CurrentServerVersionsResponseMessage { Error = true, ErrorMessage = "Unexpected response received when validating application version. Status code received " + response.StatusCode.ToString() };
                }

                // Only non-OK statuses reach this point, because the OK branch returns early.
                // Unauthorized is logged but kept out of telemetry. It has no branch of its own
                // here, so it gets the generic unexpected-status message.
                if (response.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                {
                    this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentServerVersions", this.Company, responseText));
                }

                this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (TaskCanceledException)
            {
                responseMessage = new CurrentServerVersionsResponseMessage { Error = true, ErrorMessage = "Validate application verison request timed out." };
                this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch(Exception ex)
            {
                responseMessage = new CurrentServerVersionsResponseMessage { Error = true, ErrorMessage = "Error occured sending validate application version request. " + ex.Message };
                this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                // HttpRequestException (a failure to reach the server) is logged only. Other
                // exceptions also go to telemetry, with the response body when a response had
                // already arrived.
                if(ex.GetType() != typeof(HttpRequestException))
                {
                    if (response == null)
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentServerVersions", this.Company, ""));
                    }
                    else
                    {
                        this.eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentServerVersions", this.Company, await response.Content.ReadAsStringAsync()));
                    }
                }
            }
            
            return responseMessage;
        }

        #region publicJobFunctions 

        /// <summary>
        /// Asynchronously retrieves the user's current assigned job count
        /// </summary> 
        /// <returns>UserAssignmentCountResponseMessage object</returns>
        public async Task<UserAssignmentCountResponseMessage> GetAssignedJobCountAsync()
        {
            UserAssignmentCountResponseMessage reply = null;
            RequestMessage requestMsg = null;

            // In demo mode no request is made and null is returned.
            if (this.demoMode != true)
            {
                try
                {
                    // When the hub is not connected, nothing is sent or logged and the method
                    // returns null. Callers must treat null as "no data", not as an error reply.
                    if (this.assignedJobHub.State == HubConnectionState.Connected)
                    {
                        requestMsg = new RequestMessage()
                        {
                            CompanyName = Company,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId
                        };

                        reply = await this.assignedJobHub.InvokeAsync<UserAssignmentCountResponseMessage>("GetAssignedJobCount", requestMsg);

                        // An error reply from the server is logged and sent to telemetry with both
                        // the request and the reply. The reply is still returned to the caller.
                        if (reply != null && reply.Error == true)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while getting assigned job count. Message - " + reply.ErrorMessage + " Code - " + reply.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, (Exception)null, "GetAssignedJobCount", requestMsg, reply));
                        }
                    }
                }
                catch (Exception ex)
                {
                    reply = new UserAssignmentCountResponseMessage { Error = true, ErrorMessage = "Error occured sending GetAssignedJobCount message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", reply.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The request is null when the failure came before it was built, so only then
                    // is the serialized copy skipped.
                    if (requestMsg != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetAssignedJobCount message: " + SerializeForLog(requestMsg), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    // InvalidOperationException is logged but not sent to telemetry. Other
                    // exception types also go to telemetry, carrying the exception, the request
                    // and the synthetic error reply.
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, ex, "GetAssignedJobCount", requestMsg, reply));
                    }
                }
            }

            return reply;
        }

        /// <summary>
        /// Asynchronously retrieves the user's assigned jobs
        /// </summary> 
        /// <returns>UserAssignedJobsResponseMessage object</returns>
        public async Task<UserAssignedJobsResponseMessage> GetAssignedJobs()
        {
            UserAssignedJobsResponseMessage reply = null;
            RequestMessage requestMsg = null;

            // In demo mode no request is made and null is returned.
            if (this.demoMode != true)
            {
                try
                {
                    // When the hub is not connected, null is returned with no log entry.
                    if (this.assignedJobHub.State == HubConnectionState.Connected)
                    {
                        requestMsg = new RequestMessage()
                        {
                            CompanyName = Company,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId
                        };

                        reply = await this.assignedJobHub.InvokeAsync<UserAssignedJobsResponseMessage>("GetAssignedJobs", requestMsg);

                        if (reply != null && reply.Error == true)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while getting assigned jobs. Message - " + reply.ErrorMessage + " Code - " + reply.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, (Exception)null, "GetAssignedJobs", requestMsg, reply));
                        }
                    }
                }
                catch (Exception ex)
                {
                    reply = new UserAssignedJobsResponseMessage { Error = true, ErrorMessage = "Error occured sending GetAssignedJobs message. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", reply.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMsg != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetAssignedJobs message: " + SerializeForLog(requestMsg), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, ex, "GetAssignedJobs", requestMsg, reply));
                    }
                }
            }

            return reply;
        }

        /// <summary>
        /// Asynchronously updates the status of an assigned job
        /// </summary> 
        /// <param name="jobID">ID of job being updated</param>
        /// <param name="isLoaded">New laoded status of job</param>
        /// <param name="inProgress">New in progress status of job</param>
        /// <param name="taskStatuses">Updated statuses of assigned job tasks</param>
        /// <returns>ResponseMessage object</returns>
        public async Task<ResponseMessage> UpdateAssignedJobStatus(int jobID, bool? isLoaded, bool? inProgress, IEnumerable<AssignedTaskStatus> taskStatuses)
        {
            UpdateJobStatusRequestMessage requestMsg = null;
            ResponseMessage reply = null;
            if (this.demoMode != true)
            {
                try
                {
                    // When the hub is not connected, null is returned. Demo mode, by contrast,
                    // returns an empty ResponseMessage.
                    if (this.assignedJobHub.State == HubConnectionState.Connected)
                    {
                        requestMsg = new UpdateJobStatusRequestMessage()
                        {
                            CompanyName = Company,
                            InProgress = inProgress,
                            IsLoaded = isLoaded,
                            JobID = jobID,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            TaskStatuses = taskStatuses,
                            ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId
                        };

                        reply = await this.assignedJobHub.InvokeAsync<ResponseMessage>("UpdateJobStatus", requestMsg);

                        if (reply != null && reply.Error == true)
                        {
                            this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while updating job status. Message - " + reply.ErrorMessage + " Code - " + reply.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, (Exception)null, "UpdateAssignedJobStatus", requestMsg, reply));
                        }
                    }
                }
                catch (Exception ex)
                {
                    reply = new UserAssignedJobsResponseMessage { Error = true, ErrorMessage = "Error occured sending UpdateJobStatus message. " + ex.Message };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", reply.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMsg != null)
                    {
                        this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "UpdateJobStatus message: " + SerializeForLog(requestMsg), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, ex, "UpdateAssignedJobStatus", requestMsg, reply));
                    }
                }
            }
            else
            {
                reply = new ResponseMessage();
            }

            return reply;
        }

        /// <summary>
        /// Asynchronously send submit completed tasks request message
        /// </summary>
        /// <param name="jobID">ID of job being submitted</param>
        /// <param name="taskIDs">IDs of tasks to mark as complete</param>
        /// <returns>ResponseMessage object</returns>
        public async Task<ResponseMessage> SubmitCompletedTasksAsync(int jobID, IEnumerable<int> taskIDs)
        {
            ResponseMessage reply = null;
            TaskCompletionSubmitMessage submitMessage = null;

            if (this.demoMode != true)
            {
                try
                {
                    // When the hub is not connected, null is returned. Demo mode returns an empty
                    // ResponseMessage instead.
                    if (this.assignedJobHub.State == HubConnectionState.Connected)
                    {
                        submitMessage = new TaskCompletionSubmitMessage()
                        {
                            JobInternalID = jobID,
                            CompletedTasks = taskIDs,
                            CompanyName = Company,
                            RequestingUsername = Username,
                            SessionID = sessionID,
                            ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId
                        };

                        reply = await this.assignedJobHub.InvokeAsync<ResponseMessage>("SubmitCompletedTasks", submitMessage);

                        if (reply != null && reply.Error == true)
                        {
                            this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while submitting completed tasks. Message - " + reply.ErrorMessage + " Code - " + reply.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, (Exception)null, "SubmitCompletedTasks", submitMessage, reply));
                        }
                    }
                }
                catch (Exception ex)
                {
                    reply = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending SubmitCompletedTasks message. " + ex.Message };
                    this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", reply.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (submitMessage != null)
                    {
                        this.eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "SubmitCompletedTasks message: " + SerializeForLog(submitMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    if (ex.GetType() != typeof(System.InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.AssignedJobs, ex, "SubmitCompletedTasks", submitMessage, reply));
                    }
                }
            }
            else
            {
                reply = new ResponseMessage();
            }

            return reply;
        }

        #endregion

        #region publicPickingFunctions

        /// <summary>
        /// Asynchronously send request for available pickable orders information
        /// </summary>
        /// <param name="orderNumber">Search string for order number</param>
        /// <param name="orderTypeFilter">Filter on order type</param>
        /// <param name="searchFilter">General search filter for orders</param>
        /// <param name="waveFilter">Filter on wave number</param>
        /// <param name="includeWaveData">Flag to include wave data</param>
        /// <returns>OrderInformationResponseMessage object</returns>
        public async Task<OrderInformationResponseMessage> GetPickableOrderInformationAsync(string orderNumber, string orderTypeFilter, string searchFilter, int waveFilter, bool includeWaveData)
        {
            OrderInformationResponseMessage reply = null;
            OrderInformationRequestMessage requestMessage = null;

            // Demo mode, or a picking hub that is not connected, returns null without sending or
            // logging anything. This check sits outside the try, so anything it throws reaches the
            // caller.
            if (demoMode == false && this.pickingHub.State == HubConnectionState.Connected)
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
                        TypeFilter = orderTypeFilter,
                        IncludeWaveData = includeWaveData,
                        WaveFilter = waveFilter,
                        ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId
                    };

                    reply = await this.pickingHub.InvokeAsync<OrderInformationResponseMessage>("GetOrderInformation", requestMessage);

                    // A null reply is logged but not sent to telemetry, and null is returned to
                    // the caller.
                    if (reply != null)
                    {
                        if (reply.Error == true)
                        {
                            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving available pickable order information, search string - '" + orderNumber + "'. Message - " + reply.ErrorMessage + " Code - " + reply.ErrorCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, (Exception)null, "GetPickableOrderInformation", requestMessage, reply));
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Error occured while retrieving available pickable order information, search string - '" + orderNumber + "'. No response received from server.", LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (Exception ex)
                {
                    reply = new OrderInformationResponseMessage { Error = true, ErrorMessage = "Error occured sending GetOrderInformation message for pickable orders. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", reply.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if (requestMessage != null)
                    {
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "GetOrderInformation message for pickable orders: " + SerializeForLog(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                    if (ex.GetType() != typeof(InvalidOperationException))
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, ex, "GetPickableOrderInformation", requestMessage, reply));
                    }
                }
            }

            return reply;
        }

        /// <summary>
        /// Asynchronously retrieves information on the published wave definition filters
        /// </summary>
        /// <returns>WaveDefinitionFilterResponseMessage object</returns>
        public async Task<WaveDefinitionFilterResponseMessage> GetWaveDefinitionFilters()
        {
            HttpResponseMessage response = null;
            string content;
            OMWHTTPHeaderData headerObj = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            WaveDefinitionFilterResponseMessage responseMessage = null;

            // In demo mode no HTTP request is made and null is returned.
            if (this.demoMode != true)
            {
                headerObj.Company = Company;
                headerObj.User = Username;
                headerObj.SessionID = this.sessionID.ToString();
                // Wave filters get two minutes, while the other HTTP calls in this class allow one
                // minute.
                httpClient.Timeout = new TimeSpan(0, 2, 0);

                if (secureConnection)
                {
                    httpClient.BaseAddress = new System.Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new System.Uri("http://" + serverAddress);
                }

                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerObj)));

                try
                {
                    response = await httpClient.GetAsync(@"/picking/wavedefinition");
                    content = await response.Content.ReadAsStringAsync();

                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        responseMessage = JsonConvert.DeserializeObject<WaveDefinitionFilterResponseMessage>(content);
                        // A successful response returns here, so everything after the status chain
                        // handles failures only.
                        return responseMessage;
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.BadRequest)
                    {
                        // The body is checked for JSON before parsing, because JObject.Parse
                        // throws on plain text. A non-JSON 400 body is appended to the message
                        // unchanged.
                        if (IsJSONString(content))
                        {
                            JObject res = JObject.Parse(content);

                            if (res.ContainsKey("Message"))
                            {
                                responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to get wave defintion filters. " + res.GetValue("Message").ToString() };
                            }
                            else
                            {
                                responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to get wave defintion filters, " + content };
                            }
                        }
                        else
                        {
                            responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Bad request sent to server, failed to get wave defintion filters, " + content };
                        }
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        // Unauthorized gets its own message and is kept out of telemetry below.
                        responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
                    }
                    else if (response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                    {
                        responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Internal server error occured processing get wave defintion filters request. " + content };
                    }
                    else
                    {
                        responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Unexpected response received when getting wave defintion filters. Status code received " + response.StatusCode.ToString() };
                    }

                    // Only non-OK statuses reach this point, because the OK branch returns early.
                    // Unauthorized is logged but not sent to telemetry. Every other failing status
                    // is logged and also sent to telemetry with the raw response body.
                    if (response.StatusCode != System.Net.HttpStatusCode.Unauthorized)
                    {
                        // No request object exists for this GET, so an empty string is passed in
                        // its place.
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking,(Exception)null,"GetWaveDefinitionFilters","", content));
                    }

                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (TaskCanceledException)
                {
                    responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Get wave defintion filters request timed out." };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    responseMessage = new WaveDefinitionFilterResponseMessage { Error = true, ErrorMessage = "Error occured sending request to get wave defintion filters. " + ex.Message };
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessage.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, ex, "GetWaveDefinitionFilters", "", ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Picking, ex, "GetWaveDefinitionFilters", "", await response.Content.ReadAsStringAsync()));
                        }
                    }
                }
            }
            return responseMessage;
        }

        #endregion

        // Lesser copy, left out of the build: SerializeForLog is built from
        // DataCommunicationService.InventoryAndMoves.cs (same code, fuller comments).
#if LESSER_COPY
        /// <summary>
        /// Builds the text written to the error log for a failed hub request. The session ID is
        /// removed first so it never reaches the log. JObject.Remove does nothing when the key is
        /// absent, so message types without a SessionID pass through unchanged. Formatting.None
        /// keeps each entry on one line, for example {"CompanyName":"A","JobID":7}.
        /// </summary>
        private static string SerializeForLog(object message)
        {
            JObject logObject = JObject.FromObject(message);
            logObject.Remove("SessionID");
            return logObject.ToString(Formatting.None);
        }
#endif
    }
}
