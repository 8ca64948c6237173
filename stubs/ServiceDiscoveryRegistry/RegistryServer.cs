// Stand-in for the service discovery registry that ServiceBrowser asks, which can't be had here: a
// small HTTP server on HttpListener that answers GET {address}serviceTypes/{name} from a JSON file
// of registered services, built with the project's own data contract classes.
// Start: mono ServiceDiscoveryRegistry.exe http://localhost:5080/ services.json
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Sellevia.Common.Services.JsonDataContract;
using Sellevia.ServiceDiscovery.DataContract;

namespace Sellevia.ServiceDiscovery.Registry
{
    public class RegistryServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Service> services;
        private readonly string address;

        public RegistryServer(string address, string servicesFile)
        {
            this.address = address;
            services = JsonConvert.DeserializeObject<List<Service>>(File.ReadAllText(servicesFile));
            listener.Prefixes.Add(address);
        }

        public static void Main(string[] args)
        {
            using (var server = new RegistryServer(args[0], args[1]))
            {
                server.Start();
                Console.WriteLine($"Service discovery registry stand-in listening on {args[0]}");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening; requests after this are refused.
        /// </summary>
        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed.
                    return;
                }

                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var route = new Uri(address).AbsolutePath + "serviceTypes/";
            var path = context.Request.Url.AbsolutePath;
            var name = path.StartsWith(route) ? Uri.UnescapeDataString(path.Substring(route.Length)) : null;
            var registered = services.Where(service => name != null && service.ServiceType == name).ToList();

            JsonBaseElement body;
            if (context.Request.HttpMethod == "GET" && registered.Any())
            {
                context.Response.StatusCode = 200;
                body = new ServiceType { Name = name, Services = registered, RootPath = address + "serviceTypes" };
            }
            else
            {
                context.Response.StatusCode = 404;
                body = new ErrorElement("Not Found", $"No service of type '{name}' is registered.");
            }

            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
