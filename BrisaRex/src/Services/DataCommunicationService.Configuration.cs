using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.ConfigurationObjects;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prism.Events;

namespace BrisaRex.Services
{
    public partial class DataCommunicationService : IDataCommunicationService
    {
        /// <summary>
        /// Gets the account settings for the currently logged in user
        /// setup on the server.
        /// </summary>
        /// <returns></returns>
        public async Task<AccountSettings> GetUserConfiguration()
        {
            // Stays null in demo mode and on every failure path, so callers get null and can read
            // LastHTTPErrorMessage for the reason.
            AccountSettings resizultObject = null;
            // In demo mode no request is made, LastHTTPErrorMessage is left unchanged and null is
            // returned.
            if (demoMode == false)
            {
                
                HttpResponseMessage response = null;
                // The header carries company, user and session, serialized to JSON and encrypted
                // into the "omwdata" header on every request.
                OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
                headerData.Company = Company;
                headerData.User = Username;
                headerData.SessionID = sessionID.ToString();
                // A new HttpClient is built per call, so each request gets its own timeout, base
                // address and header.
                HttpClient httpClient = new HttpClient();
                // Two minutes, twice the one minute used for custom pages and item searches.
                httpClient.Timeout = new TimeSpan(0, 2, 0);
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));


                // The scheme is chosen from secureConnection; serverAddress is expected without
                // one and may hold a host and port.
                if (secureConnection == true)
                {
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                // Cleared before the request so that an empty message after the call means it
                // succeeded.
                LastHTTPErrorMessage = "";

                try
                {
                    // The username is inserted into the path as is, without URL escaping, so a
                    // name holding '/', '?' or '#' changes the route that is requested.
                    response = await httpClient.GetAsync("/configuration/" + "mobile_user/{username}".Replace("{username}", Username)).ConfigureAwait(false);

                    // The body is read before the status check so the same text can go into the
                    // error message and the monitoring report when the request fails.
                    string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Only a 200 is treated as success; other 2xx codes fall into the
                        // unexpected-response branch.
                        resizultObject = JsonConvert.DeserializeObject<AccountSettings>(responseContent);
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            // The body is checked first because JObject.Parse throws on text that
                            // is not JSON, which would send a plain 400 body into the general
                            // catch instead.
                            if (IsJSONString(responseContent))
                            {
                                JObject jsonResult = JObject.Parse(responseContent);
                                if (jsonResult.ContainsKey("Message"))
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current user configuration. " + jsonResult.GetValue("Message").ToString();
                                }
                                else
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current user configuration, " + responseContent;
                                }
                            }
                            else
                                LastHTTPErrorMessage = "Bad request received getting current user configuration, " + responseContent;
                        }
                        else if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                        }
                        else if (response.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            LastHTTPErrorMessage = "Internal server error occured getting current user configuration. " + responseContent;
                        }
                        else
                            LastHTTPErrorMessage = "Unexpected response received when getting current user configuration. Status code received " + response.StatusCode.ToString();

                        // A 401 means the session has expired, which is treated as an expected
                        // state, so it is logged but not reported to monitoring; every other
                        // failure status is sent to both.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetUserConfiguration", Username, responseContent));
                        }
                        // Logged for every non-200 status, including 401.
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", "Get user configuration request timed out.", LoggingData.LoggingLevel.ErrorLogEvent));
                    LastHTTPErrorMessage = "Get user configuration request timed out.";
                }
                catch (Exception ex)
                {
                    LastHTTPErrorMessage = "Error occured getting current user configuration. " + ex.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // HttpRequestException is only logged, never sent to monitoring; every other
                    // exception type is also reported, with the response body when a response had
                    // arrived.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, ex, "GetUserConfiguration", Username, ""));
                        }
                        else
                        {
                            // The body is read again here because responseContent is scoped to the
                            // try block.
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, ex, "GetUserConfiguration", Username, await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
                        }
                    }
                }
            }

            return resizultObject;
        }

        /// <summary>
        /// Gets the company configuration from the server for the company
        /// the application is currently connected to.
        /// </summary>
        /// <returns></returns>
        public async Task<CompanySettings> GetCompanyConfiguration()
        {
            // Stays null in demo mode and on every failure, as in GetUserConfiguration.
            CompanySettings resultObject = null;
            if (demoMode == false)
            {
               
                HttpResponseMessage response = null;
                // Unlike the other requests, this header sets no Company; the company only appears
                // in the URL path.
                OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
                headerData.User = Username;
                headerData.SessionID = sessionID.ToString();
                HttpClient httpClient = new HttpClient();
                httpClient.Timeout = new TimeSpan(0, 2, 0);
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                if (secureConnection == true)
                {
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                LastHTTPErrorMessage = "";

                try
                {
                    // The company name is inserted into the path without URL escaping.
                    response = await httpClient.GetAsync("/configuration/" + "company/{company}".Replace("{company}", Company)).ConfigureAwait(false);

                    // The body is read before the status check so it can be used in error messages
                    // and reports.
                    string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        resultObject = JsonConvert.DeserializeObject<CompanySettings>(responseContent);
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            // JObject.Parse throws on non-JSON text, so the body is checked first.
                            if (IsJSONString(responseContent))
                            {
                                JObject jsonResult = JObject.Parse(responseContent);
                                if (jsonResult.ContainsKey("Message"))
                                {
                                    LastHTTPErrorMessage = "Bad request received getting current company configuration. " + jsonResult.GetValue("Message").ToString();
                                }
                                else
                                    LastHTTPErrorMessage = "Bad request received getting current company configuration, " + responseContent;                                
                            }
                            else
                                LastHTTPErrorMessage = "Bad request received getting current company configuration, " + responseContent;
                        }
                        else if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                        }
                        else if (response.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            LastHTTPErrorMessage = "Internal server error occured getting current company configuration. " + responseContent;
                        }
                        else
                            LastHTTPErrorMessage = "Unexpected response received when getting current company configuration. Status code received " + response.StatusCode.ToString();

                        // A 401 is an expired session and is only logged; other failures also go
                        // to monitoring.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCompanyConfiguration", Company, responseContent));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    LastHTTPErrorMessage = "Get company configuration request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    LastHTTPErrorMessage = "Error occured getting current company configuration. " + ex.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // HttpRequestException is only logged. Here no exception object goes into the
                    // monitoring report, only the response body or an empty string.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCompanyConfiguration", Company, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCompanyConfiguration", Company, await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
                        }
                    }
                }
            }

            return resultObject;
        }

        /// <summary>
        /// Gets a custom page definition with information required to layout the page.
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public async Task<CustomPageLayout> GetCustomPageDefinition(string pageName)
        {
            // Stays null in demo mode and on every failure path.
            CustomPageLayout resultObject = null;
            if (demoMode == false)
            {
                HttpResponseMessage response = null;
                OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
                headerData.Company = Company;
                headerData.User = Username;
                headerData.SessionID = sessionID.ToString();
                HttpClient httpClient = new HttpClient();
                // One minute, half the two minutes used for the user and company configuration
                // requests.
                httpClient.Timeout = new TimeSpan(0, 1, 0);
                httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

                if (secureConnection == true)
                {
                    httpClient.BaseAddress = new Uri("https://" + serverAddress);
                }
                else
                {
                    httpClient.BaseAddress = new Uri("http://" + serverAddress);
                }

                LastHTTPErrorMessage = "";

                try
                {
                    // pageName is inserted into the path without URL escaping, so characters such
                    // as '/' or '?' change the request.
                    response = await httpClient.GetAsync("/configuration/" + "custom_page/{pagename}".Replace("{pagename}", pageName)).ConfigureAwait(false);

                    // The body is read before the status check so it is available for the error
                    // message and report.
                    string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        resultObject = JsonConvert.DeserializeObject<CustomPageLayout>(responseContent);
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            // JObject.Parse throws on non-JSON text, so the body is checked first.
                            if (IsJSONString(responseContent))
                            {
                                JObject jsonResult = JObject.Parse(responseContent);
                                if (jsonResult.ContainsKey("Message"))
                                {
                                    LastHTTPErrorMessage = "Bad request received getting custom page. " + jsonResult.GetValue("Message").ToString();
                                }
                                else
                                    LastHTTPErrorMessage = "Bad request received getting custom page, " + responseContent;
                            }
                            else
                                LastHTTPErrorMessage = "Bad request received getting custom page, " + responseContent;
                        }
                        else if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                        }
                        else if (response.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            LastHTTPErrorMessage = "Internal server error occured getting custom page. " + responseContent;
                        }
                        else
                            LastHTTPErrorMessage = "Unexpected response received when getting custom page. Status code received " + response.StatusCode.ToString();

                        // A 401 is only logged; the page name goes to monitoring as context for
                        // other failures.
                        if (response.StatusCode != HttpStatusCode.Unauthorized)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, null, "GetCustomPageDefinition", pageName, responseContent));
                        }
                        eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                    }
                }
                catch (TaskCanceledException)
                {
                    LastHTTPErrorMessage = "Get custom page definition request timed out.";
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
                catch (Exception ex)
                {
                    LastHTTPErrorMessage = "Error occured getting custom page. " + ex.Message;
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                    // HttpRequestException is only logged; other exceptions are also reported
                    // along with the exception.
                    if (ex.GetType() != typeof(HttpRequestException))
                    {
                        if (response == null)
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, ex, "GetCustomPageDefinition", pageName, ""));
                        }
                        else
                        {
                            eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Configuration, ex, "GetCustomPageDefinition", pageName, await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
                        }
                    }
                }
            }

            return resultObject;
        }

        // Lesser copy, left out of the build: the item search is built from LoadItems
        // (DataCommunicationService.ItemSearchAndImages.cs, on the OMWHTTPRoutes inventory route, with the
        // Error/ErrorMessage replies the callers read); this copy's route is a resource key
        // (Module.ItemMaster) and its request-time fields stand nowhere in this product.
#if LESSER_COPY
        /// <summary>
        /// Asychronously searches for an item in the item master.  The search string entered
        /// is from a user entering an item number on scanning a barcode.  The routine searches the
        /// UPC code and item number for a match in the item master.
        /// </summary>
        /// <param name="itemSearchString"></param>
        /// <returns></returns>
        public async Task<ItemSearchResponseMessage> ItemNumberSearch(string itemSearchString)
        {
            // Stays null on every failure path.
            ItemSearchResponseMessage resultObject = null;
            
            // Unlike the configuration requests, this search has no demoMode check and always
            // calls the server.
            HttpResponseMessage response = null;
            OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
            headerData.Company = Company;
            headerData.User = Username;
            headerData.SessionID = sessionID.ToString();
            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = new TimeSpan(0, 1, 0);
            httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(JsonConvert.SerializeObject(headerData)));

            if (secureConnection == true)
            {
                httpClient.BaseAddress = new Uri("https://" + serverAddress);
            }
            else
            {
                httpClient.BaseAddress = new Uri("http://" + serverAddress);
            }

            LastHTTPErrorMessage = "";

            try
            {
                // The route template is read from the ItemMaster resources and the raw search text
                // replaces "{search}" without URL escaping, so scanned barcodes with reserved
                // characters change the request.
                response = await httpClient.GetAsync("/itemmaster/" + Module.ItemMaster.ResourceManager.GetString("ITEM_MASTER_BY_ITEM_NUMBER_SEARCH").Replace("{search}", itemSearchString)).ConfigureAwait(false);

                // The body is read before the status check so it is available for the error
                // message and report.
                string responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    resultObject = JsonConvert.DeserializeObject<ItemSearchResponseMessage>(responseContent);
                    // The request time and timeout flag are only updated on a 200; errors,
                    // timeouts and exceptions leave the previous values in place.
                    lastServerRequestTime = DateTime.Now;
                    lastServerRequestTimedOut = false;
                }
                else
                {
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // JObject.Parse throws on non-JSON text, so the body is checked first.
                        if (IsJSONString(responseContent))
                        {
                            JObject jsonResult = JObject.Parse(responseContent);
                            if (jsonResult.ContainsKey("Message"))
                            {
                                LastHTTPErrorMessage = "Bad request received item search. " + jsonResult.GetValue("Message").ToString();
                            }
                            else
                                LastHTTPErrorMessage = "Bad request received item search, " + responseContent;
                        }
                        else
                            LastHTTPErrorMessage = "Bad request received item search, " + responseContent;
                    }
                    else if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        LastHTTPErrorMessage = "Session ID is no longer considered valid by the server.";
                    }
                    else if (response.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        LastHTTPErrorMessage = "Internal server error occured getting item search results. " + responseContent;
                    }
                    else
                        LastHTTPErrorMessage = "Unexpected response received when getting item search results. Status code received " + response.StatusCode.ToString();

                    // A 401 is only logged; other failures are reported under SearchForm with the
                    // search text.
                    if (response.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.SearchForm, null, "ItemNumberSearch", itemSearchString, responseContent));
                    }
                    eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
                }
            }
            catch (TaskCanceledException)
            {
                LastHTTPErrorMessage = "Item search request timed out for search text " + itemSearchString + ".";
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
            }
            catch (Exception ex)
            {
                LastHTTPErrorMessage = "Error occured getting item search results for " + itemSearchString + ". " + ex.Message;
                eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "DataCommunicationService", LastHTTPErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));

                // HttpRequestException is only logged. Other exceptions are reported with the
                // exception object only when no response arrived; otherwise just the body is sent.
                if (ex.GetType() != typeof(HttpRequestException))
                {
                    if (response == null)
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.SearchForm, ex, "ItemNumberSearch", itemSearchString, ""));
                    }
                    else
                    {
                        eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.SearchForm, null, "ItemNumberSearch", itemSearchString, await response.Content.ReadAsStringAsync().ConfigureAwait(false)));
                    }
                }
            }

            return resultObject;
        }
#endif
    }
}
