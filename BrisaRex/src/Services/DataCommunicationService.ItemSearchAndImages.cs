using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.RequestMessageObjects;
using Prism.Events;
using BrisaRex.Events;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Web;

namespace BrisaRex.Services
{
	public partial class DataCommunicationService : IDataCommunicationService
	{
		public Task<ItemSearchResponseMessage> SearchItemsDataAsync(string itemSearchString) => LoadItems(itemSearchString);

		public Task<ImageContentResponseMessage> GetImageContentAsync(string loadID, bool loadByItemID) => LoadImageContent(loadByItemID, loadID);

		/// <summary>
		/// Searches inventory items by a search string. Returns null in demo mode, so callers must
		/// handle a null result. Otherwise it returns either the server's deserialized reply or a
		/// message with Error set and a readable ErrorMessage.
		/// </summary>
		public async Task<ItemSearchResponseMessage> LoadItems(string itemSearchString)
		{
			HttpClient httpClient = null;
			HttpResponseMessage getResponse = null;
			ItemSearchResponseMessage response = null;
			// Demo mode returns before any client or header is built, so no request is ever made.
			if (demoMode)
			{
				return response;
			}
			OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
			headerData.Company = Company;
			headerData.User = Username;
			headerData.SessionID = sessionID.ToString();
			headerData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
			string content = JsonConvert.SerializeObject(headerData);
			httpClient = new HttpClient();
			// After two minutes the request is cancelled, and that surfaces as a
			// TaskCanceledException.
			httpClient.Timeout = new TimeSpan(0, 2, 0);
			if (secureConnection)
			{
				httpClient.BaseAddress = new Uri("https://" + serverAddress);
			}
			else
			{
				httpClient.BaseAddress = new Uri("http://" + serverAddress);
			}
			// The header carries the company, user, session ID and hub connection ID as JSON,
			// encrypted as one value. Each request gets a new client, so the header never leaks
			// into other calls.
			httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(content));
			try
			{
				getResponse = await httpClient.GetAsync("/inventory/" + "item/search/{id}".Replace("{id}", Uri.EscapeDataString(itemSearchString ?? string.Empty)));
				// The body is read before the status is checked so every error message below can
				// include the server's text.
				string jsonContent = await getResponse.Content.ReadAsStringAsync();
				HttpStatusCode statusCode = getResponse.StatusCode;
				if (statusCode != HttpStatusCode.OK)
				{
					// For a BadRequest, the server's "Message" property is used when the body is a
					// JSON object that has one. Otherwise the raw body is appended as it is.
					response = statusCode switch
					{
						HttpStatusCode.Unauthorized => new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Session ID is no longer considered valid by the server."
						}, 
						HttpStatusCode.BadRequest => (!IsJSONString(jsonContent)) ? new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent to server, failed to search for items. " + jsonContent
						} : ((!JObject.Parse(jsonContent).ContainsKey("Message")) ? new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent to server, failed to search for items. " + jsonContent
						} : new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent to server, failed to search for items. " + JObject.Parse(jsonContent).GetValue("Message").ToString()
						}), 
						HttpStatusCode.InternalServerError => new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Internal server error occured processing search item request. " + jsonContent
						}, 
						_ => new ItemSearchResponseMessage
						{
							Error = true,
							ErrorMessage = "Unexpected response received when searching for items. Status code received " + getResponse.StatusCode
						}, 
					};
					// An Unauthorized reply means the session has expired, not that the request
					// failed. It is only logged and is not sent to the diagnostics error event.
					if (getResponse.StatusCode != HttpStatusCode.Unauthorized)
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, null, "SearchItemData", itemSearchString, jsonContent));
					}
					eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
				}
				else
				{
					response = JsonConvert.DeserializeObject<ItemSearchResponseMessage>(jsonContent);
				}
			}
			catch (TaskCanceledException)
			{
				response = new ItemSearchResponseMessage
				{
					Error = true,
					ErrorMessage = "Item search request timed out."
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
			}
			catch (Exception ex)
			{
				Exception ex2 = ex;
				response = new ItemSearchResponseMessage
				{
					Error = true,
					ErrorMessage = "Error occured sending request to search for items. " + ex2.Message
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", "Item search string: " + itemSearchString, LoggingData.LoggingLevel.ErrorLogEvent));
				// This is an exact type match, so a plain HttpRequestException (network failure)
				// is only logged. Derived exception types still get reported.
				if (ex2.GetType() != typeof(HttpRequestException))
				{
					// A null response means the failure happened before any reply arrived. A
					// non-null response means the failure came later, for example in
					// deserialization, so the body is read again for the report.
					if (getResponse == null)
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, ex2, "SearchItemData", itemSearchString, ""));
					}
					else
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Inventory, null, "SearchItemData", itemSearchString, await getResponse.Content.ReadAsStringAsync()));
					}
				}
			}
			return response;
		}

		/// <summary>
		/// Loads image content either by item ID or by image ID. In demo mode it returns a
		/// non-error message with empty content rather than null.
		/// </summary>
		public async Task<ImageContentResponseMessage> LoadImageContent(bool loadByItemID, string loadID)
		{
			HttpClient httpClient = null;
			HttpResponseMessage getResponse = null;
			ImageContentResponseMessage response = null;
			OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
			headerData.Company = Company;
			headerData.User = Username;
			headerData.SessionID = sessionID.ToString();
			string content = JsonConvert.SerializeObject(headerData);
			// This client has a one-minute timeout and no hub connection ID in its header, unlike
			// the search and save calls.
			httpClient = new HttpClient();
			if (secureConnection)
			{
				httpClient.BaseAddress = new Uri("https://" + serverAddress);
			}
			else
			{
				httpClient.BaseAddress = new Uri("http://" + serverAddress);
			}
			httpClient.Timeout = new TimeSpan(0, 1, 0);
			httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(content));
			// The demo check comes after the client is built, but it still returns before any
			// request is sent.
			if (demoMode)
			{
				response = new ImageContentResponseMessage
				{
					Error = false,
					ImageContent = string.Empty
				};
				return response;
			}
			try
			{
				// loadByItemID picks the route: true uses item/image/{id} and false uses
				// image/{id}. The same loadID fills either slot.
				getResponse = ((!loadByItemID) ? (await httpClient.GetAsync("/inventory/" + "image/{id}".Replace("{id}", loadID))) : (await httpClient.GetAsync("/inventory/" + "item/image/{id}".Replace("{id}", loadID))));
				string jsonContent = await getResponse.Content.ReadAsStringAsync();
				HttpStatusCode statusCode = getResponse.StatusCode;
				if (statusCode != HttpStatusCode.OK)
				{
					// Error is set first, and each case fills in only the message. The default
					// case replaces the whole object.
					response = new ImageContentResponseMessage
					{
						Error = true
					};
					switch (statusCode)
					{
					case HttpStatusCode.Unauthorized:
						response.ErrorMessage = "User is not authenticated.";
						break;
					case HttpStatusCode.BadRequest:
						if (IsJSONString(jsonContent))
						{
							if (JObject.Parse(jsonContent).ContainsKey("Message"))
							{
								response.ErrorMessage = "Bad request sent to server, failed to get item image. " + JObject.Parse(jsonContent).GetValue("Message").ToString();
							}
							else
							{
								response.ErrorMessage = "Bad request sent to server, failed to get item image. " + jsonContent;
							}
						}
						else
						{
							response.ErrorMessage = "Bad request sent to server, failed to get item image. " + jsonContent;
						}
						break;
					case HttpStatusCode.InternalServerError:
						response.ErrorMessage = "Internal server error occured getting image content, " + jsonContent;
						break;
					default:
						response = new ImageContentResponseMessage
						{
							Error = true,
							ErrorMessage = "Unexpected response received when loading item image. Status code received " + getResponse.StatusCode
						};
						break;
					}
					if (getResponse.StatusCode != HttpStatusCode.Unauthorized)
					{
						// Image failures are reported under the Lookup category, not Inventory.
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, null, "GetImageContent", loadID, jsonContent));
					}
					eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
				}
				else
				{
					response = JsonConvert.DeserializeObject<ImageContentResponseMessage>(jsonContent);
				}
			}
			catch (TaskCanceledException)
			{
				response = new ImageContentResponseMessage
				{
					Error = true,
					ErrorMessage = "Get image content request timed out."
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
			}
			catch (Exception ex)
			{
				Exception ex2 = ex;
				response = new ImageContentResponseMessage
				{
					Error = true,
					ErrorMessage = "Error occured sending RequestImageContentData message. " + ex2.Message
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", "RequestImageContentData message: " + loadID, LoggingData.LoggingLevel.ErrorLogEvent));
				if (ex2.GetType() != typeof(HttpRequestException))
				{
					if (getResponse == null)
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex2, "GetImageContent", loadID, ""));
					}
					else
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Lookup, ex2, "GetImageContent", loadID, await getResponse.Content.ReadAsStringAsync()));
					}
				}
			}
			return response;
		}

		// Lesser copy, left out of the build: saving a session is built from SaveActiveSessionAsync
		// (DataCommunicationService.SaveSessionAndCustomPages.cs, on the OMWHTTPRoutes save_session route); this copy's
		// route (requestSaveSessionAndName) and Session.SessionName stand nowhere in this product.
#if LESSER_COPY
		/// <summary>
		/// Saves the current Session under recordID. Returns null in demo mode and otherwise
		/// follows the same error mapping as the search call.
		/// </summary>
		public async Task<RequestSaveSessionResponseMessage> SaveSession(int recordID)
		{
			HttpClient httpClient = null;
			HttpResponseMessage putResponse = null;
			RequestSaveSessionResponseMessage response = null;
			OMWHTTPHeaderData headerData = new OMWHTTPHeaderData();
			headerData.Company = Company;
			headerData.User = Username;
			headerData.SessionID = sessionID.ToString();
			headerData.RequestorSignalRClientID = statusMessageHub.ConnectionId;
			string content = JsonConvert.SerializeObject(headerData);
			httpClient = new HttpClient();
			httpClient.Timeout = new TimeSpan(0, 2, 0);
			if (secureConnection)
			{
				httpClient.BaseAddress = new Uri("https://" + serverAddress);
			}
			else
			{
				httpClient.BaseAddress = new Uri("http://" + serverAddress);
			}
			httpClient.DefaultRequestHeaders.Add("omwdata", SecurityCommon.EncryptValue(content));
			if (demoMode)
			{
				return response;
			}
			try
			{
				// The {id} placeholder takes the record ID. {sessionName} is turned into {0} so
				// string.Format can insert the URL-encoded name. For example, recordID 42 with the
				// name "My Session" fills 42 and "My+Session", because UrlEncode writes a space as
				// '+'.
				putResponse = await httpClient.PutAsync(string.Format(IDataCommunicationService.requestSaveSessionAndName.Replace("{id}", recordID.ToString()).Replace("{sessionName}", "{0}"), HttpUtility.UrlEncode(Session.SessionName, Encoding.UTF8)), content: new StringContent("application/json"));
				string jsonContent = await putResponse.Content.ReadAsStringAsync();
				HttpStatusCode statusCode = putResponse.StatusCode;
				if (statusCode != HttpStatusCode.OK)
				{
					response = statusCode switch
					{
						HttpStatusCode.Unauthorized => new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Invalid session ID for communication session with VALNETIA. Please log out and login again."
						}, 
						HttpStatusCode.BadRequest => (!IsJSONString(jsonContent)) ? new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent while saving session to VALNETIA. " + jsonContent
						} : ((!JObject.Parse(jsonContent).ContainsKey("Message")) ? new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent while saving session to VALNETIA. " + jsonContent
						} : new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Bad request sent while saving session to VALNETIA. " + JObject.Parse(jsonContent).GetValue("Message").ToString()
						}), 
						HttpStatusCode.InternalServerError => new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Error occured by VALNETIA while trying to save session. Please contact your system administrator. " + jsonContent
						}, 
						_ => new RequestSaveSessionResponseMessage
						{
							Error = true,
							ErrorMessage = "Unexpected response received when trying to save session. Status code received " + putResponse.StatusCode
						}, 
					};
					// Unauthorized is again left out of the diagnostics report. Reports for this
					// call use the Grid category and include both the record ID and the session
					// name.
					if (putResponse.StatusCode != HttpStatusCode.Unauthorized)
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Grid, null, "SaveSession", recordID + ", SessionName: " + Session.SessionName, jsonContent));
					}
				}
				else
				{
					response = JsonConvert.DeserializeObject<RequestSaveSessionResponseMessage>(jsonContent);
				}
			}
			catch (TaskCanceledException)
			{
				response = new RequestSaveSessionResponseMessage
				{
					Error = true,
					ErrorMessage = "Save session request timed out."
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
			}
			catch (Exception ex)
			{
				// The record ID and session name are logged separately so a failed save can be
				// traced to its data.
				Exception ex2 = ex;
				response = new RequestSaveSessionResponseMessage
				{
					Error = true,
					ErrorMessage = "Error occured sending save session request. " + ex2.Message
				};
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", response.ErrorMessage, LoggingData.LoggingLevel.ErrorLogEvent));
				eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(isDebug: false, "DataCommunicationService", "RequestSaveSession message: RecordID: " + recordID + ", SessionName: " + Session.SessionName, LoggingData.LoggingLevel.ErrorLogEvent));
				// Same exact-type rule as the search call: network-level HttpRequestException
				// failures are only logged.
				if (ex2.GetType() != typeof(HttpRequestException))
				{
					if (putResponse == null)
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Grid, ex2, "SaveSession", recordID + ", SessionName: " + Session.SessionName, ""));
					}
					else
					{
						eventAggregator.GetEvent<AppCenterRequestErrorEvent>().Publish(new AppCenterErrorData(AppCenterErrorData.RequestError.Grid, ex2, "SaveSession", recordID + ", SessionName: " + Session.SessionName, await putResponse.Content.ReadAsStringAsync()));
					}
				}
			}
			return response;
		}
#endif
	}
}
