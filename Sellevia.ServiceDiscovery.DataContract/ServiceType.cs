/*
 * Groups services that share a type under one name, serialized as JSON with a link that GetLink
 * builds from the name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Sellevia.Common.Services.JsonDataContract;

namespace Sellevia.ServiceDiscovery.DataContract
{
	public class ServiceType : HateoasElement
	{
		#region Constructors

		public ServiceType()
		{
			this.Services = new List<Service>();
		}

		#endregion

		#region Public Properties

		[JsonProperty]
		public List<Service> Services { get; set; }

		[JsonProperty]
		public string Name { get; set; }

		#endregion

		#region Protected functions

		protected override string GetLink(string rootPath)
		{
			// For root "/types" and name "web" this yields "/types/web"; a null name gives
			// "/types/".
			return rootPath + "/" + this.Name;
		}

		#endregion
	}
}
