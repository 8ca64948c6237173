/*
 * Carries an error message and its details as a read-only JSON payload that shares the base
 * element's serialization.
 */
using Newtonsoft.Json;

namespace Sellevia.Common.Services.JsonDataContract
{
    public class ErrorElement : JsonBaseElement
    {
        public ErrorElement(string error, string errorDetails)
        {
            Error = error;
            ErrorDetails = errorDetails;
        }

        [JsonProperty]
        public string Error { get; }

        [JsonProperty]
        public string ErrorDetails { get; }
    }
}
