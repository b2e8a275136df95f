using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.SignalR.Client;
using BrisaRex.MessageObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Events;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Events;

namespace BrisaRex.Services
{
   public partial class DataCommunicationService : IDataCommunicationService
   {
      #region Public methods.
      /// <summary>
      /// Method that authenticates a user with the server.
      /// </summary>
      /// <param name="userName">User to authenticate.</param>
      /// <param name="password">Users password. Password will be hashed before sending to server.</param>
      /// <param name="deviceID">Unique ID of device user is using.</param>
      /// <returns>MobileLoginResponseMessage if success, otherwise null.</returns>
      public async Task<MobileLoginResponseMessage> AuthenticateUserAsync(string userName, string password, Guid deviceID)
      {
         string messageResponse;
         // Each call creates its own HttpClient, so the timeout and base address set here apply
         // only to this request.
         HttpClient httpClient = new HttpClient();
         HttpResponseMessage httpResponseMessage = null;
         MobileLoginResponseMessage response;
         httpClient.Timeout = new TimeSpan(0, 1, 0);

         // serverAddress holds only the host part and may include a port. The scheme is chosen
         // here from secureConnection, and the request paths are appended to it.
         if (secureConnection)
            httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
         else
            httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
         // The same message type is used for normal login and for forced logout. Both send the
         // hashed password, never the plain one.
         AuthenticateMobileUserMessage requestMessage = new AuthenticateMobileUserMessage 
         {
            DeviceID = deviceID, 
            CompanyName = this.Company, 
            Username = userName, 
            Password = SecurityCommon.GenerateHash(password),
         };
         // The body is sent as UTF-8 JSON with the application/json content type.
         var message = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

         try
         {
            httpResponseMessage = await httpClient.PostAsync("/mobile_session/login", message);
            messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
            if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
               response = JsonConvert.DeserializeObject<MobileLoginResponseMessage>(messageResponse);

               // When the server allows a forced logout and reports the user is already signed in,
               // the session ID is not stored. The caller is then expected to call
               // ForceUserLogoutAsync, which stores the session ID it gets back. In every other OK
               // case the returned session ID becomes the current one.
               if (response.AllowForceLogout == true)
               {
                  if (response.UserAlreadyLoggedIn == false)
                     this.sessionID = response.SessionID;
               }
               else
                  this.sessionID = response.SessionID; //Want to set sessionID
               // The early return skips the error logging and reporting that follow the status
               // checks.
               return response;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
               // A bad request body may or may not be JSON. If it is JSON and has a "Message" key,
               // that text is used as is. Otherwise the raw body is appended to a fixed prefix.
               response = new MobileLoginResponseMessage { Error = true };
               if (IsJSONString(messageResponse))
               {
                  JObject jsonResponse = JObject.Parse(messageResponse);
                  if (jsonResponse.ContainsKey("Message"))
                     response.ErrorMessage = jsonResponse.GetValue("Message").ToString();
                  else
                     response.ErrorMessage = "Bad request response received from authenticate user request, " + messageResponse;
               }
               else
                  response.ErrorMessage = "Bad request response received from authenticate user request, " + messageResponse;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.InternalServerError)
            {
               // A server error includes the raw body in the message, whether or not it is JSON.
               response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Internal server error occured sending authenticate user message. " + messageResponse };
            }
            else
            {
               // For other statuses only the status code is recorded, not the body.
               response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Unexpected response received when authenticating user. Status code received " + httpResponseMessage.StatusCode.ToString() };
            }
            // Unauthorized responses are still logged below but are not sent to the error
            // reporting event. Every other failed status is both logged and reported.
            if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
               eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, null, "AuthenticateUser", requestMessage, messageResponse));
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (TaskCanceledException)
         {
            response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Authenticate user request timed out." };
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (Exception e)
         {
            response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Error occured sending authenticate user message. " + e.Message };
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            // Only the device, company and username are logged here. The password hash is left out
            // of the log.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Authenticate user message: " + JsonConvert.SerializeObject(new { requestMessage.DeviceID, requestMessage.CompanyName, requestMessage.Username }), LoggingData.LoggingLevel.ErrorLogEvent));
            // An HttpRequestException, such as an unreachable host, is logged only. Other
            // exceptions are also sent to the error reporting event, with the response body if a
            // response was received.
            if (e.GetType() != typeof(HttpRequestException))
            {
               if (httpResponseMessage is null)
                   eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, e, "AuthenticateUser", requestMessage, ""));
               else
                  eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, e, "AuthenticateUser", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
            }
         }

         // Every failure path reaches here with a message whose Error is true and whose
         // ErrorMessage is set. A successful login returns earlier, inside the OK branch.
         return response;
      }

      /// <summary>
      /// This method reports no result to the caller. A failure is only visible through
      /// LastHTTPErrorMessage, which stays empty when the server answers OK.
      /// </summary>
      public async Task Logout()
      {
         string messageResponse;
         HttpClient httpClient = new HttpClient();
         HttpResponseMessage httpResponseMessage = null;
         httpClient.Timeout = new TimeSpan(0, 1, 0);

         if (secureConnection)
            httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
         else
            httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
         // This is cleared first so LastHTTPErrorMessage describes only this call.
         LastHTTPErrorMessage = "";

         LogoutMobileUserMessage requestMessage = new LogoutMobileUserMessage
         {
            CompanyName = this.Company,
            Username = this.Username,
            SessionID = this.sessionID,
         };
         var message = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

         try
         {
            httpResponseMessage = await httpClient.PostAsync("/mobile_session/logout", message);
            messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
            // Only non-OK responses are handled. An OK response leaves LastHTTPErrorMessage empty
            // and goes straight to the local state reset.
            if (httpResponseMessage.StatusCode != System.Net.HttpStatusCode.OK)
            {
               if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.BadRequest)
               {
                  if (IsJSONString(messageResponse))
                  {
                     var jsonResponse = JObject.Parse(messageResponse);
                     if (jsonResponse.ContainsKey("Message"))
                        LastHTTPErrorMessage = "Bad request response received from server, failed to logout of server. " + jsonResponse.GetValue("Message").ToString();
                     else
                        LastHTTPErrorMessage = "Bad request response received from server, failed to logout of server, " + messageResponse;
                  }
                  else
                     LastHTTPErrorMessage = "Bad request response received from server, failed to logout of server, " + messageResponse;
               }
               else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                  LastHTTPErrorMessage = "Internal server error occured sending logout message, " + messageResponse;
               else
                  LastHTTPErrorMessage = "Unexpected response received when sending logout message. Status code received " + httpResponseMessage.StatusCode.ToString();
               // An Unauthorized logout is still logged but is not reported.
               if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                  eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "Logout", requestMessage, messageResponse));
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
         }
         catch (TaskCanceledException)
         {
            LastHTTPErrorMessage = "Logout request timed out.";
            // A timeout is logged but not reported.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (Exception e)
         {
            LastHTTPErrorMessage = "Error occured sending logout message. " + e.Message;
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            // The whole logout request is logged here, including the session ID being ended.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Logout message. " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
            if (e.GetType() != typeof(HttpRequestException))
            {
               if (httpResponseMessage is null)
                   eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "Logout", requestMessage, ""));
               else
                   eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "Logout", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
            }
         }
         // This state reset runs whatever the outcome of the request above, including timeouts and
         // exceptions. The client always ends up locally signed out even if the server never
         // received the logout.
         this.serverConnectionError = false;
         this.ConnectionClosed = false;
         this.InitialConnectAttempt = true;
         // The session ID is cleared before the connections are stopped, so nothing sent while
         // stopping carries the old session.
         this.sessionID = Guid.Empty;
         await StopConnection();
      }

      /// <summary>
      /// Method that forces the given user to be logged out.
      /// </summary>
      /// <param name="username">User to force to logout.</param>
      /// <param name="password">Users password. Password will be hashed before sending to server.</param>
      /// <param name="deviceID">Unique ID of device user is using.</param>
      public async Task<MobileLoginResponseMessage> ForceUserLogoutAsync(string username, string password, Guid deviceID)
      {
         string messageResponse;
         HttpClient httpClient = new HttpClient();
         HttpResponseMessage httpResponseMessage = null;
         MobileLoginResponseMessage response;
         httpClient.Timeout = new TimeSpan(0, 1, 0);

         if (secureConnection)
            httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
         else
            httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
         AuthenticateMobileUserMessage requestMessage = new AuthenticateMobileUserMessage
         {
            DeviceID = deviceID,
            CompanyName = this.Company,
            Username = username,
            Password = SecurityCommon.GenerateHash(password),
         };
         var message = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

         try
         {
            // On success, this endpoint answers with the same login response shape as a normal
            // login.
            httpResponseMessage = await httpClient.PostAsync("/mobile_session/logout/force", message);
            messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
            if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
               response = JsonConvert.DeserializeObject<MobileLoginResponseMessage>(messageResponse);
               // Unlike a normal login, a successful forced logout always replaces the current
               // session ID with the new one from the server.
               this.sessionID = response.SessionID; //Want to set sessionID
               return response;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
               // The Error flag is set first; each branch below fills in only the message.
               response = new MobileLoginResponseMessage { Error = true };
               if (IsJSONString(messageResponse))
               {
                  JObject jsonResponse = JObject.Parse(messageResponse);
                  if (jsonResponse.ContainsKey("Message"))
                     response.ErrorMessage = jsonResponse.GetValue("Message").ToString();
                  else
                     response.ErrorMessage = "Bad request response received from force user logout request, " + messageResponse;
               }
               else
                  response.ErrorMessage = "Bad request response received from force user logout request, " + messageResponse;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.InternalServerError)
            {
               response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Internal server error occured sending force logout message. " + messageResponse };
            }
            else
            {
               response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Unexpected response received when sending force logout message. Status code received " + httpResponseMessage.StatusCode.ToString() };
            }
            // Forced logout failures are reported under the Login category, the same as normal
            // login failures.
            if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
               eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, null, "ForceUserLogout", requestMessage, messageResponse));
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (TaskCanceledException)
         {
            response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Force logout request timed out." };
            // A timeout returns an error response with a fixed message and is logged only.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (Exception e)
         {
            response = new MobileLoginResponseMessage { Error = true, ErrorMessage = "Error occured sending force logout message. " + e.Message };
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Force logout message: " + JsonConvert.SerializeObject(new { requestMessage.DeviceID, requestMessage.CompanyName, requestMessage.Username }), LoggingData.LoggingLevel.ErrorLogEvent));
            if (e.GetType() != typeof(HttpRequestException))
            {
               if (httpResponseMessage is null)
                  eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, e, "ForceUserLogout", requestMessage, ""));
               else
                  eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Login, e, "ForceUserLogout", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
            }
         }

         return response;
      }

      /// <summary>
      /// Sends a message to the server that is providing information about the device.
      /// </summary>
      /// <param name="applicationVersion">Application version that is being used.</param>
      /// <param name="deviceID">Unique ID of device user is using.</param>
      /// <returns>true if successful, false otherwise.</returns>
      public async Task<bool> SendDeviceInformation(string applicationVersion, Guid deviceID)
      {
         bool operationSuccess = false;
         string messageResponse;
         HttpClient httpClient = new HttpClient();
         HttpResponseMessage httpResponseMessage = null;
         // Device information uses a 30 second timeout, while the other requests here use one
         // minute.
         httpClient.Timeout = new TimeSpan(0, 0, 30);

         if (secureConnection)
            httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
         else
            httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
         LastHTTPErrorMessage = "";
         // The three hub connection IDs are read outside the try block. If any hub is not yet
         // created, the exception reaches the caller instead of being logged here.
         MobileDeviceInformationMessage message = new MobileDeviceInformationMessage
         {
            CompanyName = this.Company,
            SessionID = this.sessionID,
            RequestingUsername = this.Username,
            ClientStatusMessageSignalRID = statusMessageHub.ConnectionId,
            DeviceInformation = new MobileDeviceInformation
            {
               DeviceID = deviceID,
               MobileUser = this.Username, CompanyName = this.Company,
               ApplicationVersion = applicationVersion,
               DiagnosticSignalRID = diagnosticHub.ConnectionId,
               ServerManagementSignalRID = serverManagementHub.ConnectionId
            }
         };
         var requestMessage = new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, "application/json");

         try
         {
            httpResponseMessage = await httpClient.PostAsync("/device_info", requestMessage);
            messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
            // Success returns at once and skips the logging and reporting below.
            if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.OK)
            {
               operationSuccess = true;
               return operationSuccess;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
               if (IsJSONString(messageResponse))
               {
                  JObject jsonResponse = JObject.Parse(messageResponse);
                  if (jsonResponse.ContainsKey("Message"))
                     LastHTTPErrorMessage = "Bad request received sending device information message to server. " + jsonResponse.GetValue("Message").ToString();
                  else
                     LastHTTPErrorMessage = "Bad request received sending device information message to server, " + messageResponse;
               }
               else
                  LastHTTPErrorMessage = "Bad request received sending device information message to server, " + messageResponse;
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
               // An expired session is recorded but not reported, because of the Unauthorized
               // check below.
               LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
            }
            else if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.InternalServerError)
            {
               LastHTTPErrorMessage = "Internal server error occured sending sending device information message, " + messageResponse;
            }
            else
            {
               // For an unexpected status this branch writes its own log entry. It does not set
               // LastHTTPErrorMessage.
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Unexpected response received when sending device information. Status code received " + httpResponseMessage.StatusCode.ToString(), LoggingData.LoggingLevel.ErrorLogEvent));
            }
            // Unauthorized, meaning the session has expired, is excluded from error reporting, as
            // in the other requests.
            if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
               eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "SendDeviceInformation", message, messageResponse));
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (TaskCanceledException)
         {
            // A timeout is logged but not reported, and false is returned.
            LastHTTPErrorMessage = "Send device information message timed out.";
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
         }
         catch (Exception e)
         {
            LastHTTPErrorMessage = "Error occured sending device information message. " + e.Message;
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Device information message: " + JsonConvert.SerializeObject(message), LoggingData.LoggingLevel.ErrorLogEvent));
            if (e.GetType() != typeof(HttpRequestException))
            {
               if (httpResponseMessage is null)
                   eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendDeviceInformation", message, ""));
               else
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendDeviceInformation", message, await httpResponseMessage.Content.ReadAsStringAsync()));
            }
         }

         return operationSuccess;
      }

      /// <summary>
      /// Method that sends the latest user mobile app settings to the server.
      /// </summary>
      /// <param name="locationGroup">Location group user has selected.</param>
      /// <param name="location">Location user has selected.</param>
      /// <returns></returns>
      public async Task<ResponseMessage> SendUserMobileAppSettings(LocationGroup locationGroup, Location location)
      {
         ResponseMessage responseMessageObject = null;
         UserMobileAppSettingsMessage requestMessage = null;

         // In demo mode nothing is sent, and an empty ResponseMessage is returned, which counts as
         // success.
         if (!demoMode)
         {
            string messageResponse;
            OMWHTTPHeaderData dataHeaders = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponseMessage = null;

            dataHeaders.Company = this.Company;
            dataHeaders.User = this.Username;
            dataHeaders.SessionID = this.sessionID.ToString();

            httpClient.Timeout = new TimeSpan(0, 1, 0);
            // Requests that need a session carry an "omwdata" header. It holds the encrypted JSON
            // of the company, user and session ID. Login, logout and device information do not
            // send this header.
            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeaders)));
            if (secureConnection)
               httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
            else
               httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
            try
            {
               requestMessage = new UserMobileAppSettingsMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  User = this.Username,
                  WorkingLocationGroup = locationGroup,
                  WorkingLocation = location,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               var message = new StringContent(JsonConvert.SerializeObject(requestMessage), Encoding.UTF8, "application/json");

               httpResponseMessage = await httpClient.PostAsync("/configuration/mobile_settings", message);
               messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
               if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
               {
                  // A successful save returns an empty ResponseMessage, where Error keeps its
                  // default value.
                  responseMessageObject = new ResponseMessage();
                  return responseMessageObject;
               }
               else if (httpResponseMessage.StatusCode == HttpStatusCode.BadRequest)
               {
                  if (IsJSONString(messageResponse))
                  {
                     JObject jsonResponse = JObject.Parse(messageResponse);
                     if (jsonResponse.ContainsKey("Message"))
                        responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Bad request received sending mobile application settings. " + jsonResponse.GetValue("Message").ToString() };
                     else
                        responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Bad request received sending mobile application settings, " + messageResponse };
                  }
                  else
                     responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Bad request received sending mobile application settings, " + messageResponse };
               }
               else if (httpResponseMessage.StatusCode == HttpStatusCode.Unauthorized)
               {
                  responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Session ID is no longer considered valid by the server." };
               }
               else if (httpResponseMessage.StatusCode == HttpStatusCode.InternalServerError)
               {
                  responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Internal server error occured sending mobile application settings. " + messageResponse };
               }
               else
               {
                  responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Unexpected response received when sending mobile application settings. Status code received " + httpResponseMessage.StatusCode.ToString() };
               }
               if (httpResponseMessage.StatusCode != HttpStatusCode.Unauthorized)
                  eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, null, "SendUserMobileAppSettings", requestMessage, messageResponse));
               // Every non-OK branch above assigns responseMessageObject, so ErrorMessage is
               // always set when this line runs.
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessageObject.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (TaskCanceledException)
            {
               // A timeout returns a ResponseMessage with Error set and is logged only.
               responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Send user mobile app settings message timed out." };
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessageObject.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception e)
            {
               responseMessageObject = new ResponseMessage { Error = true, ErrorMessage = "Error occured sending mobile application settings. " + e.Message };
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", responseMessageObject.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
               // Network failures surface as HttpRequestException and are logged only, not
               // reported.
               if (e.GetType() != typeof(HttpRequestException))
               {
                  if (httpResponseMessage is null)
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendUserMobileAppSettings", requestMessage, ""));
                  else
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendUserMobileAppSettings", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
               }
            }
         }
         else
            responseMessageObject = new ResponseMessage();

         return responseMessageObject;
      }

      // Lesser copies, left out of the build: the configuration version checks are built from
      // DataCommunicationService.ConfigurationVersions.cs (fuller: error handling, logging and the OMWHTTPRoutes
      // current_version routes); the interface members below forward to them.
#if LESSER_COPY
      /// <summary>
      /// Method to poll for new company configuration.
      /// </summary>
      /// <param name="currentVersion">Current version of company config for user.</param>
      /// <returns>true if new config downloaded, otherwise false.</returns>
      public async Task<bool> CheckForNewCompanyConfigurationAsync(double currentVersion)
      {
         bool newConfigFound = false;

         if (!demoMode)
         {
            // The company poll sends the version the client currently holds. The server decides
            // whether a newer one exists.
            string messageResponse;
            OMWHTTPHeaderData dataHeaders = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponseMessage = null;

            dataHeaders.Company = this.Company;
            dataHeaders.User = this.Username;
            dataHeaders.SessionID = this.sessionID.ToString();

            httpClient.Timeout = new TimeSpan(0, 1, 0);
            if (secureConnection)
               httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
            else
               httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeaders)));
            try
            {
               UpdateAvailablityMessage message = new UpdateAvailablityMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  CurrentConfigurationVersion = currentVersion,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               var requestMessage = new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, "application/json");

               httpResponseMessage = await httpClient.PostAsync("/configuration/update/company_config", requestMessage);
               messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
               // Only an OK status counts as a newer configuration. Any other status returns false
               // without logging, and the response body is not inspected.
               newConfigFound = httpResponseMessage.StatusCode == HttpStatusCode.OK;
            }
            catch (TaskCanceledException)
            {
               // After a timeout or an error the method still returns false, so a failed poll
               // looks the same to the caller as "no new configuration".
               LastHTTPErrorMessage = "Polling for new company config message timed out.";
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception e)
            {
               // The request message is built again here because the one in the try block is out
               // of scope in this handler.
               UpdateAvailablityMessage requestMessage = new UpdateAvailablityMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  CurrentConfigurationVersion = currentVersion,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               LastHTTPErrorMessage = "Error occured polling for company mobile configuration. " + e.Message;
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Company mobile configuration poll: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
               // Apart from HttpRequestException, exceptions are reported with the rebuilt
               // request. The response body is included when a response was received.
               if (e.GetType() != typeof(HttpRequestException))
               {
                  if (httpResponseMessage is null)
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "CheckForNewCompanyConfigurationAsync", requestMessage));
                  else
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "CheckForNewCompanyConfigurationAsync", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
               }
            }
         }
                  
         return newConfigFound;
      }

      /// <summary>
      /// Method to poll for new user config.
      /// </summary>
      /// <param name="currentVersion">Current version of user config for user.</param>
      /// <returns>true if new config downloaded, otherwise false.</returns>
      public async Task<bool> CheckForNewUserConfigurationAsync(double currentVersion)
      {
         bool newConfigFound = false;

         if (!demoMode)
         {
            // The user configuration poll sends the client's current version and relies on the
            // server to say whether a newer one exists.
            string messageResponse;
            OMWHTTPHeaderData dataHeaders = new OMWHTTPHeaderData();
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponseMessage = null;

            dataHeaders.Company = this.Company;
            dataHeaders.User = this.Username;
            dataHeaders.SessionID = this.sessionID.ToString();

            httpClient.Timeout = new TimeSpan(0, 1, 0);
            if (secureConnection)
               httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
            else
               httpClient.BaseAddress = new Uri("http://" + this.serverAddress);
            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeaders)));
            try
            {
               UpdateAvailablityMessage message = new UpdateAvailablityMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  CurrentConfigurationVersion = currentVersion,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               var requestMessage = new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, "application/json");

               httpResponseMessage = await httpClient.PostAsync("/configuration/update/user_config", requestMessage);
               messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
               // Only an OK status counts as a newer user configuration. Any other status returns
               // false without logging.
               newConfigFound = httpResponseMessage.StatusCode == HttpStatusCode.OK;
            }
            catch (TaskCanceledException)
            {
               // A timed out poll is logged and returns false.
               LastHTTPErrorMessage = "Polling for new user config message timed out.";
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception e)
            {
               // The request message is rebuilt here because the one in the try block is out of
               // scope in this handler.
               UpdateAvailablityMessage requestMessage = new UpdateAvailablityMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  CurrentConfigurationVersion = currentVersion,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               LastHTTPErrorMessage = "Error occured polling for user mobile configuration. " + e.Message;
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "User mobile configuration poll: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
               // As above, HttpRequestException is logged only. Other exceptions are reported
               // along with the request.
               if (e.GetType() != typeof(HttpRequestException))
               {
                  if (httpResponseMessage is null)
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "CheckForNewUserConfigurationAsync", requestMessage));
                  else
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "CheckForNewUserConfigurationAsync", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
               }
            }
         }
         
         return newConfigFound;
      }

      public async Task<Dictionary<string, double>> GetCurrentCustomPageVersionsAsync()
      {
         // The result starts as an empty dictionary. Demo mode, non-OK statuses, timeouts and
         // errors all return it empty, not null.
         Dictionary<string, double> customPageVersions =  new Dictionary<string, double>();
         if (!this.demoMode)
         {
            string messageResponse;
            HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponseMessage = null;
            GetCustomPageVersionsMessage message;

            httpClient.Timeout = new TimeSpan(0, 1, 0);
            try
            {
               // Unlike the other methods, the base address is set inside the try block here.
               // Errors from it are caught and logged like request failures.
               if (this.secureConnection)
                  httpClient.BaseAddress = new Uri("https://" + this.serverAddress);
               else
                  httpClient.BaseAddress = new Uri("http://" + this.serverAddress);

               message = new GetCustomPageVersionsMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               var requestMessage = new StringContent(JsonConvert.SerializeObject(message), Encoding.UTF8, "application/json");

               httpResponseMessage = await httpClient.PostAsync("/configuration/customfeature/version", requestMessage);
               messageResponse = await httpResponseMessage.Content.ReadAsStringAsync();
               // The body is expected to map each custom page key to its version number, for
               // example {"PageA": 3.0}.
               if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                  customPageVersions = JsonConvert.DeserializeObject<Dictionary<string, double>>(messageResponse);
            }
            catch (TaskCanceledException)
            {
               // A timeout is logged, and the empty dictionary is returned.
               LastHTTPErrorMessage = "Send get current custom page message timed out.";
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception e)
            {
               // The request message is rebuilt here because the variable in the try block is not
               // assigned in every path that can reach this handler.
               GetCustomPageVersionsMessage requestMessage = new GetCustomPageVersionsMessage
               {
                  CompanyName = this.Company,
                  RequestingUsername = this.Username,
                  SessionID = this.sessionID,
                  ClientStatusMessageSignalRID = this.statusMessageHub.ConnectionId,
               };

               LastHTTPErrorMessage = "Error occured sending get current custom pages. " + e.Message;
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
               eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Get custom pages: " + JsonConvert.SerializeObject(requestMessage), LoggingData.LoggingLevel.ErrorLogEvent));
               // HttpRequestException is logged only. Other exceptions are also reported.
               if (e.GetType() != typeof(HttpRequestException))
               {
                  // Errors from this method are reported under the name
                  // "SendCustomPageFeedbackAsync".
                  if (httpResponseMessage is null)
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendCustomPageFeedbackAsync", requestMessage));
                  else
                     eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Generic, e, "SendCustomPageFeedbackAsync", requestMessage, await httpResponseMessage.Content.ReadAsStringAsync()));
               }
            }
         }

         return customPageVersions;
      }
#endif

      public Task<bool> CheckForNewCompanyConfigurationAsync(double currentVersion) => CheckForNewCompanyConfiguration(currentVersion);

      public Task<bool> CheckForNewUserConfigurationAsync(double currentVersion) => CheckForNewUserConfiguration(currentVersion);

      public Task<Dictionary<string, double>> GetCurrentCustomPageVersionsAsync() => GetCurrentCustomPageVersions();
      #endregion
   }
}
