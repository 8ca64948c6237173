/*
 * Resolves service endpoints by asking the discovery service over HTTP for a service type, then
 * keeping the parsed services in an in-memory dictionary keyed by type name until the entry
 * expires. All public lookups go through GetServices, which checks TryGetValueFromCache first and
 * only fetches and caches on a miss. GetAllAvailableServiceEndpoints flattens every service's
 * endpoints and keeps those whose Type matches. GetServiceEndpoint takes the last of that list.
 * The enum overloads pass the member name as the type string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Sellevia.ServiceDiscovery.Browser.Wrappers;
using Sellevia.ServiceDiscovery.DataContract;

namespace Sellevia.ServiceDiscovery.Browser
{
    public class ServiceBrowser : IServiceBrowser
    {
        /// <summary>
        /// Shared by every call on this instance and emptied only by ClearCache, or entry by entry
        /// when a read finds it expired.
        /// </summary>
        private readonly Dictionary<string, ServiceCacheEntry> serviceCache = new Dictionary<string, ServiceCacheEntry>();
        private readonly IHttpClientWrapper httpClient;

        public ServiceBrowser(Uri serviceDiscoveryUrl, TimeSpan cacheLifeTime)
            : this(serviceDiscoveryUrl, cacheLifeTime, new HttpClientWrapper())
        {
        }

        public ServiceBrowser(Uri serviceDiscoveryUrl, TimeSpan cacheLifeTime, IHttpClientWrapper httpClient)
        {
            ServiceDiscoveryUrl = serviceDiscoveryUrl;
            CacheLifeTime = cacheLifeTime;
            this.httpClient = httpClient;
        }

        public TimeSpan CacheLifeTime { get; }
        public Uri ServiceDiscoveryUrl { get; }

        public void ClearCache()
        {
            serviceCache.Clear();
        }

        public async Task<List<ServiceEndpoint>> GetAllAvailableServiceEndpoints(string serviceType, string type = "Api")
        {
            var serviceTypes = await GetServices(serviceType);

            // A null services list from the fetch yields an empty list rather than null.
            return serviceTypes?
                        .SelectMany(item => item.Endpoints)
                        .Where(item => item.Type == type)
                        .ToList() ?? new List<ServiceEndpoint>();
        }

        public async Task<List<ServiceEndpoint>> GetAllAvailableServiceEndpoints(
            KnownServiceTypes serviceType, string type = "Api")
        {
            return await GetAllAvailableServiceEndpoints(serviceType.ToString(), type);
        }

        public async Task<ServiceEndpoint> GetServiceEndpoint(string serviceType, string type = "Api")
        {
            var services = await GetAllAvailableServiceEndpoints(serviceType, type);

            if (!services.Any())
            {
                throw new InvalidOperationException(
                    $"Could not find any registered services with name '{serviceType}' and type '{type}'");
            }

            // The result is the last endpoint after flattening, so it comes from the last service
            // in response order.
            return services.Last();
        }

        public async Task<ServiceEndpoint> GetServiceEndpoint(KnownServiceTypes serviceType, string type = "Api")
        {
            return await GetServiceEndpoint(serviceType.ToString(), type);
        }

        /// <summary>
        /// Overwrites any existing entry for the same type, which restarts its lifetime.
        /// </summary>
        private void AddToCache(string serviceType, List<Service> endpoints)
        {
            serviceCache[serviceType] = new ServiceCacheEntry(endpoints, CacheLifeTime);
        }

        private async Task<List<Service>> GetServices(string serviceName)
        {
            var cachedEndpoints = TryGetValueFromCache(serviceName);
            // A cached but empty list counts as a miss, so such a type is fetched again on every
            // call.
            if (cachedEndpoints != null && cachedEndpoints.Any())
            {
                return cachedEndpoints;
            }

            var urlString = $"{ServiceDiscoveryUrl}serviceTypes/{serviceName}";
            var httpRequest = new HttpRequestMessage(HttpMethod.Get, new Uri(urlString));
            var httpResponseMessage = await httpClient.SendAsync(httpRequest);
            // Read before the status check so that the body can go into the error message below.
            var responseContent = await httpResponseMessage.Content.ReadAsStringAsync();

            if (httpResponseMessage.IsSuccessStatusCode)
            {
                var services = JsonConvert.DeserializeObject<ServiceType>(responseContent)?.Services;
                AddToCache(serviceName, services);
                return services;
            }

            // The raw response body follows after a blank line.
            throw new InvalidOperationException($"Failed to retrieve Service '{serviceName}'. " + Environment.NewLine +
                                                Environment.NewLine + responseContent);
        }

        private List<Service> TryGetValueFromCache(string serviceType)
        {
            if (!serviceCache.TryGetValue(serviceType, out var entry))
            {
                return new List<Service>();
            }

            if (entry.Valid)
            {
                return entry.Endpoints;
            }

            // Expired entries are dropped here, so lookups are the only thing that clears stale
            // data.
            serviceCache.Remove(serviceType);

            return new List<Service>();
        }
    }
}
