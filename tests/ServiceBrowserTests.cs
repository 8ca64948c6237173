/*
 * Starts a registry server on a free loopback port, loaded from services.json in the test output
 * directory, and points a service browser with a five-minute cache at it. xUnit builds a new
 * instance for each test, so every test gets its own server and an empty cache, and Dispose stops
 * that server. The tests cover lookups by type and endpoint kind, cache reuse and clearing, and
 * the error messages for failed lookups.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Sellevia.ServiceDiscovery.Browser;
using Sellevia.ServiceDiscovery.Registry;
using Xunit;

namespace Sellevia.Tests
{
	public class ServiceBrowserTests : IDisposable
	{
		private readonly Uri address;
		private readonly RegistryServer registry;
		private readonly ServiceBrowser browser;

		public ServiceBrowserTests()
		{
			// Binding to port 0 lets the OS pick a free port; the listener is stopped again so the
			// registry can bind that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint) probe.LocalEndpoint).Port;
			probe.Stop();

			address = new Uri($"http://localhost:{port}/");
			registry = new RegistryServer(address.ToString(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.json"));
			registry.Start();
			browser = new ServiceBrowser(address, TimeSpan.FromMinutes(5));
		}

		public void Dispose() => registry.Dispose();

		[Fact]
		public async Task EndpointsOfATypeAreFoundAndTheLastWins()
		{
			var files = await browser.GetAllAvailableServiceEndpoints("FileService");
			Assert.Equal(new[] { "File Service 1", "File Service 2" }, files.Select(endpoint => endpoint.DisplayName));
			// The single-endpoint lookup returns the last of the two FileService entries.
			Assert.Equal("File Service 2", (await browser.GetServiceEndpoint(KnownServiceTypes.FileService)).DisplayName);

			var authority = await browser.GetAllAvailableServiceEndpoints(KnownServiceTypes.Authority, "Ui");
			Assert.Equal("https://authority.sellevia.test/login", Assert.Single(authority).ResolvedUri);
			// A kind with no match gives an empty list here, while GetServiceEndpoint throws for
			// the same case.
			Assert.Empty(await browser.GetAllAvailableServiceEndpoints("Authority", "api"));
		}

		[Fact]
		public async Task AnswersComeFromTheCacheUntilItIsCleared()
		{
			Assert.Equal(443, (await browser.GetServiceEndpoint("Authority")).Port);
			registry.Dispose();

			// The server is gone, so this answer can only come from the browser's cache.
			Assert.Equal(443, (await browser.GetServiceEndpoint("Authority")).Port);
			browser.ClearCache();
			// Once the cache is cleared, the lookup has to reach the stopped server and fails.
			await Assert.ThrowsAnyAsync<Exception>(() => browser.GetServiceEndpoint("Authority"));
		}

		[Fact]
		public async Task UnknownTypeAndMissingEndpointKindFail()
		{
			var unknown = await Assert.ThrowsAsync<InvalidOperationException>(() => browser.GetServiceEndpoint("Nothing"));
			Assert.StartsWith("Failed to retrieve Service 'Nothing'.", unknown.Message);
			Assert.Contains("No service of type 'Nothing' is registered.", unknown.Message);

			var noKind = await Assert.ThrowsAsync<InvalidOperationException>(() => browser.GetServiceEndpoint("FileService", "Ui"));
			Assert.Equal("Could not find any registered services with name 'FileService' and type 'Ui'", noKind.Message);
		}
	}
}
