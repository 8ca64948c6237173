/*
 * Declares the contract for looking up registered service endpoints by service type name, with a
 * cache lifetime and a way to clear the cache. Each lookup has an overload that takes a name
 * string and one that takes a KnownServiceTypes value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sellevia.ServiceDiscovery.DataContract;

namespace Sellevia.ServiceDiscovery.Browser
{
    public interface IServiceBrowser
    {
        TimeSpan CacheLifeTime { get; }
        Uri ServiceDiscoveryUrl { get; }

        void ClearCache();

        Task<List<ServiceEndpoint>> GetAllAvailableServiceEndpoints(string serviceType, string type = "Api");
        Task<List<ServiceEndpoint>> GetAllAvailableServiceEndpoints(KnownServiceTypes serviceType, string type = "Api");

        Task<ServiceEndpoint> GetServiceEndpoint(string serviceType, string type = "Api");
        Task<ServiceEndpoint> GetServiceEndpoint(KnownServiceTypes serviceType, string type = "Api");
    }

    /// <summary>
    /// ServiceBrowser turns a member into its name with ToString, so each name must match the
    /// service type name the discovery service knows.
    /// </summary>
    public enum KnownServiceTypes
    {
        Authority,
        TestDataService,
        TestDataManagement,
        ServiceDiscovery,
        ProjectService,
        FileService,
        ExecutionResultService,
        NotificationService
    }
}
