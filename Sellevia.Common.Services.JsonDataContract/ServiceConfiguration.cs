/*
 * Serializes a service discovery endpoint with a Link. When built with a root path, the Link is
 * that path unchanged; otherwise it stays null unless set.
 */
using Newtonsoft.Json;

namespace Sellevia.Common.Services.JsonDataContract
{
    public class ServiceConfiguration : HateoasElement
    {
        public ServiceConfiguration()
        {
        }

        public ServiceConfiguration(string rootPath)
            : base(rootPath)
        {
        }

        [JsonProperty]
        public string ServiceDiscoveryEndpoint { get; set; }

        protected override string GetLink(string rootPath)
        {
            return rootPath ?? "";
        }
    }
}
