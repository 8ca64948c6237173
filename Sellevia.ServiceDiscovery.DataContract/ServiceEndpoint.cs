/*
 * Describes one way to reach a service as a JSON contract: a type and display name set by the
 * constructor, plus an optional resolved URI, icon URL and address parts that are dropped from the
 * JSON when null.
 */
using Newtonsoft.Json;

namespace Sellevia.ServiceDiscovery.DataContract
{
	public class ServiceEndpoint
	{
		public ServiceEndpoint(string type, string displayName)
		{
			this.Type = type;
			this.DisplayName = displayName;
		}

		[JsonProperty]
		public string Type { get; set; }

		[JsonProperty]
		public string DisplayName { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ResolvedUri { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string IconUrl { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Scheme { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Host { get; set; }

		/// <summary>
		/// Nullable so an unknown port can stay null and be left out of the JSON instead of
		/// appearing as 0.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? Port { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Path { get; set; }
	}
}
