// Stands in for Xamarin.Essentials.WebAuthenticator and WebAuthenticatorResult: no browser here, so the sign-in
// address is fetched over HTTP and its redirects followed until one goes to the callback address; the
// parameters of that address (query and fragment) are the result.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Where Xamarin.Essentials opens a browser, this treats any address that starts with
    /// callbackUrl, ignoring case, as the callback and checks it before each fetch. A response
    /// without a Location header, or twenty fetches with no match, throws TaskCanceledException.
    /// </summary>
    public static class WebAuthenticator
    {
        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                Uri current = url;
                for (int redirects = 0; redirects < 20; redirects++)
                {
                    if (current.ToString().StartsWith(callbackUrl.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return new WebAuthenticatorResult(current);
                    }
                    using (HttpResponseMessage response = await client.GetAsync(current))
                    {
                        if (response.Headers.Location == null)
                        {
                            throw new TaskCanceledException("The sign-in page at " + current + " did not send the browser back to the app (HTTP " + (int)response.StatusCode + ").");
                        }
                        current = response.Headers.Location.IsAbsoluteUri ? response.Headers.Location : new Uri(current, response.Headers.Location);
                    }
                }
                throw new TaskCanceledException("Too many redirects from " + url);
            }
        }
    }

    public class WebAuthenticatorResult
    {
        public WebAuthenticatorResult(Uri uri)
        {
            foreach (string part in new[] { uri.Query, uri.Fragment })
            {
                foreach (string pair in part.TrimStart('?', '#').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] keyValue = pair.Split(new[] { '=' }, 2);
                    Properties[Uri.UnescapeDataString(keyValue[0])] = keyValue.Length > 1 ? Uri.UnescapeDataString(keyValue[1]) : "";
                }
            }
        }

        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public string AccessToken => Properties.TryGetValue("access_token", out string token) ? token : null;
    }
}
