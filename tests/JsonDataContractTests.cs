/*
 * Round-trips the JSON data contract classes through Newtonsoft.Json, using ToString as the
 * serialised form throughout. Covered are Service with its endpoints and derived Link, unknown
 * fields kept in AdditionalData, and the Link rules of ServiceType. ErrorElement, VersionInfo and
 * ServiceConfiguration are checked as well.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sellevia.Common.Services.JsonDataContract;
using Sellevia.ServiceDiscovery.DataContract;
using Xunit;

namespace Sellevia.Tests
{
	public class JsonDataContractTests
	{
		[Fact]
		public void ServiceRoundTripsWithLinkAndEndpoints()
		{
			var endpoint = new ServiceEndpoint("Api", "Files") { Host = "files.sellevia.test", Port = 8080 };
			var service = new Service("files-1", "FileService", new List<ServiceEndpoint> { endpoint }, "/services");

			var json = JObject.Parse(service.ToString());
			// The Link is the root path, a slash and the id, so /services and files-1 give
			// /services/files-1.
			Assert.Equal("/services/files-1", (string) json["Link"]);
			var endpointJson = (JObject) json["Endpoints"][0];
			// Endpoint fields left unset are left out of the JSON instead of being written as
			// null.
			Assert.False(endpointJson.ContainsKey("Scheme"));
			Assert.False(endpointJson.ContainsKey("ResolvedUri"));

			var back = JsonConvert.DeserializeObject<Service>(service.ToString());
			Assert.Equal("files-1", back.Id);
			Assert.Equal("/services/files-1", back.Link);
			var backEndpoint = Assert.Single(back.Endpoints);
			Assert.Equal(("Api", "Files", "files.sellevia.test", 8080), (backEndpoint.Type, backEndpoint.DisplayName, backEndpoint.Host, backEndpoint.Port));
			Assert.Null(backEndpoint.Path);
		}

		[Fact]
		public void UnknownFieldsAreKeptAndWrittenBack()
		{
			// Future is not a field of JsonBaseElement, so it lands in AdditionalData. ToString
			// writes it out again and indents its output.
			var element = JsonConvert.DeserializeObject<JsonBaseElement>("{\"Future\":{\"Level\":3}}");

			Assert.Equal(3, (int) element.AdditionalData["Future"]["Level"]);
			Assert.Equal(3, (int) JObject.Parse(element.ToString())["Future"]["Level"]);
			Assert.Contains("\n", element.ToString());
		}

		[Fact]
		public void SetLinkWinsOverRootPathAndNeitherGivesNoLink()
		{
			// Until Link is set, it is RootPath, a slash and Name, and a set Link replaces that.
			// With neither there is no Link key, while Services is still written as an empty
			// array.
			var type = new ServiceType { Name = "FileService", RootPath = "/types" };
			Assert.Equal("/types/FileService", type.Link);
			type.Link = "/elsewhere";
			Assert.Equal("/elsewhere", type.Link);

			var withoutLink = JObject.Parse(new ServiceType { Name = "FileService" }.ToString());
			Assert.False(withoutLink.ContainsKey("Link"));
			Assert.Empty(withoutLink["Services"]);
		}

		[Fact]
		public void ErrorVersionAndConfigurationElements()
		{
			var error = JsonConvert.DeserializeObject<ErrorElement>(new ErrorElement("Not Found", "No such type").ToString());
			Assert.Equal(("Not Found", "No such type"), (error.Error, error.ErrorDetails));

			// VersionInfo's second argument comes back as the single item of Endpoints.
			var version = JsonConvert.DeserializeObject<VersionInfo>(new VersionInfo("2026.1", "Services").ToString());
			Assert.Equal("2026.1", version.Version);
			Assert.Equal(new[] { "Services" }, version.Endpoints);

			Assert.Equal("/config", new ServiceConfiguration("/config").Link);
			// Without an argument, ServiceConfiguration has no Link.
			Assert.Null(new ServiceConfiguration().Link);
		}
	}
}
