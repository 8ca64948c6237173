/*
 * Sends each request through a single HttpClient that is created with the wrapper and reused for
 * every call. ServiceBrowser's two-argument constructor uses this as its default client.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Sellevia.ServiceDiscovery.Browser.Wrappers
{
    public class HttpClientWrapper : IHttpClientWrapper
    {
        private readonly HttpClient httpClient = new HttpClient();

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            return httpClient.SendAsync(request);
        }
    }
}
