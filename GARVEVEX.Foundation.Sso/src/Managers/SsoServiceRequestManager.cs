/*
 * Base for SSO service requests. Subclasses supply the URL through GetUrl, and SendGlnRequest
 * builds a GET with an Authorization header, sends it through the shared HttpClientManager and
 * returns the body text. Any failure gives null instead of an exception, so callers treat null as
 * no response. ProcessGlnSoapError lets subclasses tell a SOAP fault from an unreadable reply.
 * Configuration is read from the resolved ISsoService on each call.
 */
using GARVEVEX.Foundation.Comms.Communicators;
using GARVEVEX.Foundation.Comms.Models;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Xml;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Services;
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Comms.Helpers;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Sso.Managers
{
    public  abstract class SsoServiceRequestManager
    {
        public HttpClientManager HttpClientManager { get; set; }

        public abstract string GetUrl(string username);

        public async Task<string> SendGlnRequest(string username)
        {
            string respStr = null;
            try
            {
                // BuildRequest runs inside the outer try, so an exception from GetUrl or from
                // adding the header is logged as a send error. The using disposes the request once
                // the body has been read.
                using (var request = BuildRequest(username))
                {
                    SsoLogger.Info("HTTP request URL: " + request.RequestUri.GetBaseUrl());
                    SsoLogger.Debug($"HTTP request: {request.RequestUri}");
                    try
                    {
                        var response = await HttpClientManager.SendAsync(request);
                        // The body is read whatever the status code, so an error page or SOAP
                        // fault still reaches the subclass as text.
                        respStr = await response.Content.ReadAsStringAsync();
                        SsoLogger.Info($"HTTP response code: {response.StatusCode}");
                    }
                    catch (Exception responseEx)
                    {
                        Console.WriteLine(responseEx);
                    }

                }
            }
            catch (Exception ex)
            {
                SsoLogger.Error(ex, "Send request error");
            }

            return respStr;
        }

        protected HttpRequestMessage BuildRequest(string username)
        {
            var endpointUri = GetUrl(username);
            var request = new HttpRequestMessage(HttpMethod.Get, endpointUri);
            AddGlnHeader(request);
            return request;
        }

        protected void AddSslHeader(HttpRequestMessage request)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("xxxx", "yyyy");
        }

        protected virtual void AddGlnHeader(HttpRequestMessage request)
        {
            var driverId = Resolver.Resolve<ISsoService>().Config.DriverId;
            // The SHA-256 input is the text base64(driverId:time); with the time cut to the
            // minute, the header value changes once per minute. The header sent is "Device " plus
            // Base64 of the driver id, a colon, "0" and that hash.
            var sha256Pwd = Crypto.CalculateSHA256($"base64({driverId}:{DateTimeNow});");
            var auth = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{driverId}:0{sha256Pwd}"));
            request.Headers.Add("Authorization", $"Device {auth}");
        }

        protected string DateTimeNow => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture);

        protected string GetServiceUrl(string handler)
        {
            return Resolver.Resolve<ISsoService>().Config.SsoServiceUrl + "/GlnSsoService/" + handler;
        }

        protected void ProcessGlnSoapError(string respStr, Exception originalException)
        {
            if (respStr != null)
            {
                try
                {
                    var response = Serializer.Deserialize<GlnSoapEnvelope>(respStr);
                    var error = response?.Body?.Fault?.Detail;
                    // A valid fault detail clears the original exception, so only the GLN error is
                    // logged. If the body is not a fault envelope or the detail is invalid, the
                    // original exception and the raw body are logged instead.
                    if (error != null && error.IsValid)
                    {
                        originalException = null;
                        SsoLogger.Error($"GLN error. {error}");
                    }
                }
                catch (Exception parsingEx)
                {
                    SsoLogger.Debug(parsingEx.Message);
                }

                if (originalException != null)
                {
                    SsoLogger.Error(originalException, $"GLN response error: " + originalException.Message);
                    SsoLogger.Info("GLN response error message: " + respStr);
                }
            }
        }
    }
}
