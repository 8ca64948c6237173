// Example: calls each library on small inputs and prints the results.
// Arguments: the registry's address, the directory's host and, optionally, the user to look up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Sellevia.CI.CIBase;
using Sellevia.Common;
using Sellevia.Common.Collection.List.Implementation;
using Sellevia.Common.Ldap;
using Sellevia.Common.Security.O_CF_NR;
using Sellevia.Common.Services.JsonDataContract;
using Sellevia.ServiceDiscovery.Browser;
using Sellevia.ServiceDiscovery.DataContract;
using Sellevia.TCAPIHelper;
using Sellevia.TCAPIObjects.Objects;

namespace Sellevia.Example
{
    /// <summary>
    /// Writes each log call as one console line: the level padded to five characters, then the
    /// short name of the calling type, then the message. CheckoutHelper below reports through it.
    /// </summary>
    internal class ConsoleLogger : ILogger
    {
        public void Info(Type type, string message) => Console.WriteLine($"  INFO  {type.Name}: {message}");
        public void Error(Type type, string message) => Console.WriteLine($"  ERROR {type.Name}: {message}");
        public void Debug(Type type, string message) => Console.WriteLine($"  DEBUG {type.Name}: {message}");
        public void Warn(Type type, string message) => Console.WriteLine($"  WARN  {type.Name}: {message}");
    }

    internal static class Program
    {
        /// <summary>
        /// Runs each demonstration in a fixed order, printing a heading before each one. args[0]
        /// must be an absolute URI because new Uri throws otherwise. args[1] is read only at the
        /// directory step, so a missing host fails after the earlier output has been printed.
        /// </summary>
        private static async Task Main(string[] args)
        {
            var registry = new Uri(args[0]);
            // Without a third argument, the checkout, compression, encryption, directory and list
            // steps all use "ada".
            var userName = args.Length > 2 ? args[2] : "ada";

            Console.WriteLine("== Execution list entries");
            // Builds this tree: Login, Disabled (disabled), then a folder holding Search and a
            // nested folder with Checkout. CIBaseTests expects the getter to go depth-first and
            // skip disabled items, so this prints Login, Search, Checkout.
            var nested = new ExecutionEntryFolder();
            nested.Items.Add(new ExecutionEntry { TestCase = new TestCase { Name = "Checkout" } });
            var folder = new ExecutionEntryFolder();
            folder.Items.AddRange(new ExecutionListItem[] { new ExecutionEntry { TestCase = new TestCase { Name = "Search" } }, nested });
            var items = new ExecutionListItem[]
            {
                new ExecutionEntry { TestCase = new TestCase { Name = "Login" } },
                new ExecutionEntry { TestCase = new TestCase { Name = "Disabled" }, Disabled = true },
                folder
            };
            foreach (var entry in ExecutionEntryGetter.GetEntriesForExecution(items))
                Console.WriteLine("  " + entry.TestCase.Name);

            Console.WriteLine("== Checkout of a free owned item");
            // The workspace's user is userName and the item starts unlocked, so a 0 ms limit is
            // enough. The checkout succeeds at the first try, and LockedBy then names that user. A
            // failure would surface as the InvalidOperationException built by the factory passed
            // in.
            var workspace = new TCWorkspace(userName);
            var ownedItem = new OwnedItem(workspace, "Module", "/Modules/Module");
            new CheckoutHelper(new ConsoleLogger(), message => new InvalidOperationException(message)).TryCheckoutWithTimeout(ownedItem, workspace, 0);
            Console.WriteLine($"  checked out by {ownedItem.LockedBy.Name}");

            Console.WriteLine("== Service as JSON");
            var endpoints = new List<ServiceEndpoint> { new ServiceEndpoint("Api", "Files") { ResolvedUri = registry + "files" } };
            Console.WriteLine(new Service("files-example", "FileService", endpoints, registry + "services"));

            Console.WriteLine("== Endpoints from the registry at " + registry);
            // Asks the registry at args[0] for the endpoints of each listed service type in turn.
            // Each await finishes before the next type is asked.
            var browser = new ServiceBrowser(registry, TimeSpan.FromMinutes(1));
            foreach (var serviceType in new[] { KnownServiceTypes.FileService, KnownServiceTypes.Authority })
                foreach (var endpoint in await browser.GetAllAvailableServiceEndpoints(serviceType))
                    Console.WriteLine($"  {serviceType}: {endpoint.DisplayName} {endpoint.ResolvedUri ?? endpoint.Scheme + "://" + endpoint.Host + ":" + endpoint.Port + endpoint.Path}");

            Console.WriteLine("== Error and version info as JSON");
            Console.WriteLine(new ErrorElement("Not Found", $"No user '{userName}'"));
            Console.WriteLine(new VersionInfo(ToscaVersion.Public, "Example"));

            Console.WriteLine("== Compression");
            // Fifty copies of the name and a space, which for "ada" is 200 characters. The printed
            // count is in characters, which equals the UTF-8 byte count only for ASCII names.
            var text = string.Concat(Enumerable.Repeat(userName + " ", 50));
            var compressed = Encoding.UTF8.GetBytes(text).Compress();
            Console.WriteLine($"  {text.Length} bytes compressed to {compressed.Length}, restored equal: {Encoding.UTF8.GetString(compressed.Decompress()) == text}");

            Console.WriteLine("== Encryption");
            // The encrypted form is a string that DecryptToString turns back into the name.
            // CommonTests expects such strings to start with a fixed prefix that marks them as
            // encrypted.
            var encrypted = CommonCrypto.Instance.EncryptToString(userName);
            Console.WriteLine($"  {encrypted}\n  decrypted: {CommonCrypto.Instance.DecryptToString(encrypted)}");

            Console.WriteLine("== Process user in the directory at " + args[1]);
            // GetLdapProcessUser reads these two static properties, so they are set first. The
            // host may carry a port, as in the localhost:3890 used by LdapTests. An unknown user
            // gives null, and ParseDomain then gives null too.
            LdapAuthorizationHelper.ProcessUserDomainName = args[1];
            LdapAuthorizationHelper.ProcessUserName = userName;
            var distinguishedName = LdapAuthorizationHelper.GetLdapProcessUser();
            // ParseDomain joins the dc parts of the name with dots, so cn=Ada
            // Lovelace,ou=Users,dc=sellevia,dc=test gives sellevia.test.
            Console.WriteLine($"  {distinguishedName}\n  domain: {LdapAuthorizationHelper.ParseDomain(distinguishedName)}");

            Console.WriteLine("== Version of this program");
            Console.WriteLine($"  {ToscaVersion.ProductName} {ToscaVersion.Public}, build {ToscaVersion.FullVersion}, major {ToscaVersion.Major}, {ToscaVersion.CopyRightShort}");

            Console.WriteLine("== Lists");
            var list = new ListServices<string>(args);
            list.Add(userName);
            // Reverse and Tail come back as sequences, so each is wrapped in a new ListServices to
            // reach GetAsStringSeparatedList.
            Console.WriteLine($"  list: {list.GetAsStringSeparatedList(", ")}\n  reversed: {new ListServices<string>(list.Reverse).GetAsStringSeparatedList(", ")}");
            Console.WriteLine($"  head: {list.Head}\n  tail: {new ListServices<string>(list.Tail).GetAsStringSeparatedList(", ")}");
        }
    }
}
