/*
 * Hides HTTP sending so ServiceBrowser can be given a substitute client.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Sellevia.ServiceDiscovery.Browser.Wrappers
{
    public interface IHttpClientWrapper
    {
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);
    }
}
