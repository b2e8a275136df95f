using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Comms.Communicators
{
    /// <summary>
    /// Holds one HttpClient, built on first send with the timeout and redirect setting given
    /// before it; later changes to them do not reach the client already built.
    /// </summary>
    public class HttpClientManager
    {
        HttpClient httpClient;

        public int TimeoutMsecs { get; set; } = 100000;

        public bool AllowAutoRedirect { get; set; } = true;

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            if (httpClient == null)
            {
                httpClient = new HttpClient(new HttpClientHandler { AllowAutoRedirect = AllowAutoRedirect })
                {
                    Timeout = TimeSpan.FromMilliseconds(TimeoutMsecs)
                };
            }

            return httpClient.SendAsync(request);
        }
    }
}
