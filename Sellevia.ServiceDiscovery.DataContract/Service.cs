using Sellevia.Common.Services.JsonDataContract;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Sellevia.ServiceDiscovery.DataContract
{
	/// <summary>
	/// Represents a single service
	/// </summary>
	public class Service : HateoasElement
	{
		#region Constructors

		/// <summary>
		/// Parameterless constructor used for deserialization; Endpoints keeps its empty-list
		/// default here, unlike the other constructor.
		/// </summary>
		public Service()
		{
		}

		public Service(string id, string serviceType, List<ServiceEndpoint> endpoints, string rootPath = null) : base(rootPath)
		{
			this.Id = id;
			this.ServiceType = serviceType;
			// Replaces the default empty list, so passing null leaves Endpoints null and it
			// serializes as null.
			this.Endpoints = endpoints;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The service ID
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Id { get; set; }

		/// <summary>
		/// The type of the service. Must be known by the client to use it's endpoints
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ServiceType { get; set; }

		/// <summary>
		/// List of all endpoint at which the service can be reached
		/// </summary>
		[JsonProperty]
		public List<ServiceEndpoint> Endpoints { get; set; } = new List<ServiceEndpoint>();

		#endregion

		#region Protected functions

		/// <summary>
		/// Builds the link by plain concatenation, e.g. root "/services" and Id "abc" give
		/// "/services/abc"; a null Id leaves a trailing slash.
		/// </summary>
		protected override string GetLink(string rootPath)
		{
			return rootPath + "/" + this.Id;
		}

		#endregion
	}
}
