/*
 * Gives JSON elements a Link. An explicitly set value wins; otherwise each subclass builds the
 * link from RootPath. RootPath itself is never serialized.
 */
using Newtonsoft.Json;

namespace Sellevia.Common.Services.JsonDataContract
{
    public abstract class HateoasElement : JsonBaseElement
    {
        private string link;

        protected HateoasElement()
        {
        }

        protected HateoasElement(string rootPath)
        {
            RootPath = rootPath;
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Link
        {
            // With neither a set link nor a RootPath, Link is null and is left out of the JSON.
            get => link ?? (RootPath != null ? GetLink(RootPath) : null);

            set => link = value;
        }

        [JsonIgnore]
        public string RootPath { get; set; }

        protected abstract string GetLink(string rootPath);
    }
}
