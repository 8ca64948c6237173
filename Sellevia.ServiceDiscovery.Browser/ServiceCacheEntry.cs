/*
 * Holds one type's fetched services together with an expiry time set from local time when the
 * entry is created.
 */
using System;
using System.Collections.Generic;
using Sellevia.ServiceDiscovery.DataContract;

namespace Sellevia.ServiceDiscovery.Browser
{
    public struct ServiceCacheEntry
    {
        public ServiceCacheEntry(List<Service> endpoints, TimeSpan cacheLifeSpan)
        {
            Endpoints = endpoints;
            // Created at 10:00 with a five-minute lifetime, the entry is Valid until 10:05.
            ExpireTime = DateTime.Now + cacheLifeSpan;
        }

        public List<Service> Endpoints { get; }
        public DateTime ExpireTime { get; }
        public bool Valid => DateTime.Now < ExpireTime;
    }
}
