/*
 * Describes a version and the endpoints it serves. The list starts with the one given controller
 * name and can be extended later.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sellevia.Common.Services.JsonDataContract
{
    public class VersionInfo : JsonBaseElement
    {
        public VersionInfo(string version, string controllerName)
        {
            Version = version;
            // A null controllerName still gives a one-item list holding null.
            Endpoints = new List<string>
            {
                controllerName
            };
        }

        [JsonProperty]
        public List<string> Endpoints { get; set; }

        [JsonProperty]
        public string Version { get; set; }
    }
}
