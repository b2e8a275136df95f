/*
 * Asks the configuration server, by GET requests, for the current company and user configuration
 * versions, the current custom page versions and the latest company settings. Each method builds
 * its own HttpClient with an encrypted "omwdata" header made from the shared Username and
 * sessionID (plus Company for the user check), and picks http or https from secureConnection
 * before appending serverAddress. Each clears the shared LastHTTPErrorMessage before its request
 * and fills it on failure, so a caller can read it after a false, null or default result to learn
 * why. Failures are published as LoggingRequestEvent and, in most cases, also as
 * AppCenterRequestErrorEvent. In demo mode no request is sent and a fixed result is returned.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using Prism.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Microsoft.AspNetCore.SignalR.Client;
using BrisaRex.Events;
using BrisaRex.ConfigurationObjects;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using System.Runtime.CompilerServices;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Returns true only when the server reports a company configuration version strictly
        /// greater than currentVersion. Every failure path ends in false, just like an up-to-date
        /// version does, so false alone does not separate "no update" from "request failed".
        /// </summary>
        public async Task<bool> CheckForNewCompanyConfiguration(double currentVersion)
        {
            // Declared outside the try so the general catch can tell a failure inside GetAsync
            // (still null) from one after a response arrived, such as a body that would not parse.
            HttpResponseMessage response = null;
            // Demo mode sends nothing and always reports that a newer version exists.
            if(demoMode)
            {
                return true;
            }
            else
            {
                // Only User and SessionID are set in this header; the company travels in the URL
                // path instead.
                OMWHTTPHeaderData dataHeader = new OMWHTTPHeaderData();
                dataHeader.User = Username;
                dataHeader.SessionID = sessionID.ToString();
                // A fresh client per call keeps this base address, timeout and header local to
                // this one request.
                HttpClient client = new HttpClient();
                // When the limit passes, GetAsync throws TaskCanceledException, which the first
                // catch below handles.
                client.Timeout = new TimeSpan(0, 0, 30);//Set the timeout to 30 seconds
                // The header value is the JSON of dataHeader passed through
                // SecurityCommon.EncryptValue, and it goes out with every request this client
                // sends.
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeader)));
                // serverAddress is appended after the scheme, so it must not carry a scheme of its
                // own, or the Uri would be malformed.
                if(secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                // Cleared before the request so that a message left by an earlier call is not read
                // as a failure of this one.
                LastHTTPErrorMessage = "";
                try
                {
                    // Company is inserted into the path without URL escaping; a company of "demo1"
                    // gives "/configuration/company/demo1/current_version".
                    string url = "/configuration/" + "company/{company}/current_version".Replace("{company}", Company);
                    response = await client.GetAsync(url);
                    // The body is read before the status check so the same text serves as the
                    // version on success and as error detail otherwise.
                    string resultContet = await response.Content.ReadAsStringAsync();

                    if(response.StatusCode == HttpStatusCode.OK)
                    {
                        // The body must be a bare JSON number, so "4.2" gives 4.2. A non-numeric
                        // body throws here and is handled by the general catch, with response
                        // already set.
                        double version = JsonConvert.DeserializeObject<double>(resultContet);
                        // The comparison is strict. With currentVersion 4.1 and a server value of
                        // 4.2 the result is true; with 4.2 against 4.2, or 4.3 against 4.2,
                        // control falls through to return false.
                        if(currentVersion < version)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Each status gets a readable message in LastHTTPErrorMessage; statuses
                        // not listed fall to default, which reports only the status code, not the
                        // body.
                        switch (response.StatusCode)
                        {  
                            case HttpStatusCode.BadRequest:
                                // A 400 body that is JSON with a "Message" property contributes
                                // only that message. Any other body, JSON or not, is appended
                                // whole.
                                if(IsJSONString(resultContet) == true)
                                {
                                    JObject objectResult = JObject.Parse(resultContet);
                                    if(objectResult.ContainsKey("Message"))
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current company configuration version. " + objectResult.GetValue("Message").ToString();
                                    }
                                    else
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current company configuration version, " + resultContet;
                                    }
                                }
                                else
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current company configuration version, " + resultContet;
                                }
                                break;
                            case HttpStatusCode.Unauthorized:
                                LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                                break;
                            case HttpStatusCode.InternalServerError:
                                LastHTTPErrorMessage = "Internal server error occured getting current company configuration version. " + resultContet;
                                break;
                            default:
                                LastHTTPErrorMessage = "Unexpected response received when getting current company configuration version. Status code received " + response.StatusCode.ToString();
                                break;
                            
                        }
                        // A 401 is only logged, not published as a request error. Every other
                        // non-OK status publishes the raw body along with the method name and
                        // Company.
                        if(response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "CheckForNewCompanyConfiguration", Company, resultContet));
                        }
                        // The log entry is written for every non-OK status, 401 included.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // This catch has to stay ahead of the general one, because
                    // TaskCanceledException derives from Exception and C# rejects a specific catch
                    // placed after a general one. A timeout is only logged; no request-error event
                    // is published.
                    LastHTTPErrorMessage = "Check for new company configuration request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception serviceException)
                {
                    LastHTTPErrorMessage = "Error occured getting current company configuration version. " + serviceException.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The test matches the exact type. A plain HttpRequestException, as from an
                    // unreachable server, is only logged, while its subclasses and every other
                    // exception, such as a JSON parse error, are also published.
                    if(serviceException.GetType() != typeof(System.Net.Http.HttpRequestException))
                    {
                        // A null response means GetAsync itself threw, so there is no payload to
                        // attach. Otherwise the content is read again so the body that failed to
                        // parse goes with the event.
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, serviceException, "CheckForNewCompanyConfiguration", Company, ""));
                        }
                        else
                        {
                            string responsePayload = await response.Content.ReadAsStringAsync();
                        
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, serviceException, "CheckForNewCompanyConfiguration", Company, responsePayload));
                        }
                    }
                }
                // Reached after any failure, and also when the server's version is not newer than
                // currentVersion.
                return false;
            }
        }
        /// <summary>
        /// Follows the same flow as the company check, but for the version of the signed-in user's
        /// configuration. Returns true only when the server's value is strictly greater than
        /// currentVersion.
        /// </summary>
        public async Task<bool> CheckForNewUserConfiguration(double currentVersion)
        {
            HttpResponseMessage response = null;
            if(demoMode)
            {
                return true;
            }
            else
            {
                OMWHTTPHeaderData dataHeader = new OMWHTTPHeaderData();
                // Unlike the company check, this header also carries Company, while the URL names
                // only the user.
                dataHeader.Company = Company;
                dataHeader.User = Username;
                dataHeader.SessionID = sessionID.ToString();
                HttpClient client = new HttpClient();
                client.Timeout = new TimeSpan(0, 0, 30);//Set the timeout to 30 seconds
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeader)));
                if(secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                LastHTTPErrorMessage = "";
                try
                {
                    // Username is inserted without URL escaping; "jdoe" gives
                    // "/configuration/mobile_user/jdoe/current_version".
                    string url = "/configuration/" + "mobile_user/{username}/current_version".Replace("{username}", Username);
                    response = await client.GetAsync(url);
                    string resultContet = await response.Content.ReadAsStringAsync();

                    if(response.StatusCode == HttpStatusCode.OK)
                    {
                        // As in the company check, a non-numeric 200 body throws here and is
                        // reported by the general catch with the response available.
                        double version = JsonConvert.DeserializeObject<double>(resultContet);
                        if(currentVersion < version)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {  
                            case HttpStatusCode.BadRequest:
                                // The same 400 handling as the company check: a JSON "Message"
                                // value is used when present, otherwise the raw body.
                                if(IsJSONString(resultContet) == true)
                                {
                                    JObject objectResult = JObject.Parse(resultContet);
                                    if(objectResult.ContainsKey("Message"))
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current user configuration version. " + objectResult.GetValue("Message").ToString();
                                    }
                                    else
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current user configuration version, " + resultContet;
                                    }
                                }
                                else
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current user configuration version, " + resultContet;
                                }
                                break;
                            case HttpStatusCode.Unauthorized:
                                LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                                break;
                            case HttpStatusCode.InternalServerError:
                                LastHTTPErrorMessage = "Internal server error occured getting current user configuration version. " + resultContet;
                                break;
                            default:
                                LastHTTPErrorMessage = "Unexpected response received when getting current user configuration version. Status code received " + response.StatusCode.ToString();
                                break;
                            
                        }
                        // The request-error events published here and in the general catch carry
                        // null as their exception argument.
                        if(response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "CheckForNewUserConfiguration", Company, resultContet));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // The 30-second timeout lands here and is only logged.
                    LastHTTPErrorMessage = "Check for new user configuration request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception serviceException)
                {
                    LastHTTPErrorMessage = "Error occured getting current user configuration version. " + serviceException.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The same exact-type filter applies: a plain HttpRequestException is logged
                    // but not published.
                    if(serviceException.GetType() != typeof(System.Net.Http.HttpRequestException))
                    {
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "CheckForNewUserConfiguration", Company, ""));
                        }
                        else
                        {
                            string responsePayload = await response.Content.ReadAsStringAsync();
                        
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "CheckForNewUserConfiguration", Company, responsePayload));
                        }
                    }
                }
                // False covers both "up to date" and every failure. LastHTTPErrorMessage is
                // non-empty only after a failure, because the success paths leave it as the empty
                // string set before the request.
                return false;
            }
        }
        /// <summary>
        /// Returns the server's current custom page versions as key-to-version pairs for the
        /// company. Demo mode gives an empty dictionary and any failure gives null, so callers must
        /// check for null before use.
        /// </summary>
        public async Task<Dictionary<string,double>> GetCurrentCustomPageVersions()
        {
            HttpResponseMessage response = null;
            if(demoMode)
            {
                return new Dictionary<string,double>();
            }
            else
            {
                OMWHTTPHeaderData dataHeader = new OMWHTTPHeaderData();
                dataHeader.User = Username;
                dataHeader.SessionID = sessionID.ToString();
                HttpClient client = new HttpClient();
                // Twice the 30-second limit used by the single-version checks, so a stalled
                // request is reported as timed out only after a full minute.
                client.Timeout = new TimeSpan(0, 1, 0);//Set the timeout to 1 minute
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeader)));
                if(secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                LastHTTPErrorMessage = "";
                try
                {
                    // Company goes into the path without escaping, as in the company version
                    // check.
                    string url = "/configuration/" + "custom_page/{company}/current_versions".Replace("{company}", Company);
                    response = await client.GetAsync(url);
                    string resultContet = await response.Content.ReadAsStringAsync();

                    if(response.StatusCode == HttpStatusCode.OK)
                    {
                        // The body must be a JSON object with numeric values, such as
                        // {"pageA":2,"pageB":3.5}. A body of JSON null deserializes to a null
                        // dictionary, which is returned as is.
                        Dictionary<string,double> currentVersions = JsonConvert.DeserializeObject<Dictionary<string,double>>(resultContet);
                        return currentVersions;
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {  
                            case HttpStatusCode.BadRequest:
                                if(IsJSONString(resultContet) == true)
                                {
                                    JObject objectResult = JObject.Parse(resultContet);
                                    if(objectResult.ContainsKey("Message"))
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current custom page versions. " + objectResult.GetValue("Message").ToString();
                                    }
                                    else
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current custom page versions, " + resultContet;
                                    }
                                }
                                else
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current custom page versions, " + resultContet;
                                }
                                break;
                            case HttpStatusCode.Unauthorized:
                                LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                                break;
                            case HttpStatusCode.InternalServerError:
                                LastHTTPErrorMessage = "Internal server error occured getting current custom page versions. " + resultContet;
                                break;
                            default:
                                LastHTTPErrorMessage = "Unexpected response received when getting current custom page versions. Status code received " + response.StatusCode.ToString();
                                break;
                            
                        }
                        // As in the version checks, a 401 is only logged. Other statuses also
                        // publish the raw body.
                        if(response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentCustomPageVersion", Company, resultContet));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // Reached when the one-minute timeout passes; only a log entry is written.
                    LastHTTPErrorMessage = "Get current custom page versions request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception serviceException)
                {
                    LastHTTPErrorMessage = "Error occured getting current custom page versions. " + serviceException.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    if(serviceException.GetType() != typeof(System.Net.Http.HttpRequestException))
                    {
                        // A null response means the request never completed, so an empty payload
                        // is attached.
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentCustomPageVersion", Company, ""));
                        }
                        else
                        {
                            string responsePayload = await response.Content.ReadAsStringAsync();
                        
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCurrentCustomPageVersion", Company, responsePayload));
                        }
                    }
                }
                // Null marks failure here, which sets it apart from the empty dictionary returned
                // in demo mode.
                return null;
            }
        }
        /// <summary>
        /// Fetches the company's latest settings and deserializes the whole body into
        /// CompanySettings.
        /// </summary>
        public async Task<CompanySettings> GetCompanySettings()
        {
            HttpResponseMessage response = null;
            if(demoMode)
            {
                // Demo mode and every failure both return a default-constructed CompanySettings,
                // so the result alone cannot show which happened. After a real call, a non-empty
                // LastHTTPErrorMessage marks a failure.
                return new CompanySettings();
            }
            else
            {
                OMWHTTPHeaderData dataHeader = new OMWHTTPHeaderData();
                dataHeader.User = Username;
                dataHeader.SessionID = sessionID.ToString();
                HttpClient client = new HttpClient();
                // On timeout the TaskCanceledException catch below runs, and the method still
                // returns a default CompanySettings.
                client.Timeout = new TimeSpan(0, 0, 30);//Set the timeout to 30 seconds
                client.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(dataHeader)));
                if(secureConnection)
                {
                    client.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    client.BaseAddress = new Uri("http://" + serverAddress);
                }
                LastHTTPErrorMessage = "";
                try
                {
                    // The URL template comes from
                    // GeneralConstants.CompanyConfigurationLatestMethod, with any "{company}"
                    // placeholder replaced by Company, unescaped.
                    string url = "/configuration/" + GeneralConstants.CompanyConfigurationLatestMethod.Replace("{company}", Company);
                    response = await client.GetAsync(url);
                    string resultContet = await response.Content.ReadAsStringAsync();

                    if(response.StatusCode == HttpStatusCode.OK)
                    {
                        // A malformed body throws here and goes to the general catch, which ends
                        // in a default CompanySettings rather than null.
                        CompanySettings companySettings = JsonConvert.DeserializeObject<CompanySettings>(resultContet);
                        return companySettings;
                    }
                    else
                    {
                        switch (response.StatusCode)
                        {  
                            case HttpStatusCode.BadRequest:
                                if(IsJSONString(resultContet) == true)
                                {
                                    JObject objectResult = JObject.Parse(resultContet);
                                    if(objectResult.ContainsKey("Message"))
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current company configuration version. " + objectResult.GetValue("Message").ToString();
                                    }
                                    else
                                    {
                                        LastHTTPErrorMessage = "Bad request received getting current company configuration version, " + resultContet;
                                    }
                                }
                                else
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current company configuration version, " + resultContet;
                                }
                                break;
                            case HttpStatusCode.Unauthorized:
                                LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                                break;
                            case HttpStatusCode.InternalServerError:
                                LastHTTPErrorMessage = "Internal server error occured getting current company configuration version. " + resultContet;
                                break;
                            default:
                                LastHTTPErrorMessage = "Unexpected response received when getting current company configuration version. Status code received " + response.StatusCode.ToString();
                                break;
                            
                        }
                        // Only a 401 skips publishing; every non-OK status is logged just below.
                        if(response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "CheckForNewCompanyConfiguration", Company, resultContet));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    // The timeout is only logged, and the default settings object is returned
                    // after it.
                    LastHTTPErrorMessage = "Get company settings request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception serviceException)
                {
                    LastHTTPErrorMessage = "Error occured getting current company configuration version. " + serviceException.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    // The same exact-type rule applies: a plain HttpRequestException is logged
                    // only, while any other exception is also published with the payload when a
                    // response exists.
                    if(serviceException.GetType() != typeof(System.Net.Http.HttpRequestException))
                    {
                        if(response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCompanySettings", Company, ""));
                        }
                        else
                        {
                            string responsePayload = await response.Content.ReadAsStringAsync();
                        
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCompanySettings", Company, responsePayload));
                        }
                    }
                }
                // Reached after any non-OK status or caught exception, so a failed fetch still
                // returns a usable empty settings object instead of null.
                return new CompanySettings();
            }
        }
    }
}
