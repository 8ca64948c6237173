/*
 * Base for the JSON contract types. ToString renders indented JSON, and properties with no
 * matching member are kept in AdditionalData and written back out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sellevia.Common.Services.JsonDataContract
{
    public class JsonBaseElement
    {
        public override string ToString() =>
            JsonConvert.SerializeObject(this, Formatting.Indented);

        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalData { get; set; } =
            new Dictionary<string, JToken>();
    }
}
