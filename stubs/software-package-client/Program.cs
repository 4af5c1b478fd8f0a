// Stand-in for the package installer client: the outside program that the management server's SMClient
// module installs and that the agent's third-party patching (004 SoftwarePatchInstaller, InstallerClient)
// runs to scan, install and uninstall software products from the software feeds of the agent's policy.
// Written from the agent's calls; it installs a product by unpacking the package its feed names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Web.Script.Serialization;

namespace SoftwarePackageClient
{
    /// <summary>
    /// One run per operation, with the command line as the agent's InstallerClient builds it: the
    /// operation, then each parameter as a prefix and its name, followed by its value where it has
    /// one (products, name, version, output...). The operations, the prefix and the separator of
    /// the product list are hidden strings in the agent, so they are the placeholders its lookup
    /// gives ("#" + id). Standard input holds one JSON line: {"Feeds": [{"Url", "ApiKey"}], "Password"}.
    /// A feed is a JSON document {"Products": [{"Id", "Name", "Version", "Package"}]}, Package the
    /// address of a zip (relative to the feed's). A product is installed by unpacking its package
    /// into Products/Id beside the client's folder, with product.json telling its name, version and
    /// date; uninstalling deletes that folder.
    /// The file named by "output" gets the scan ({"ExecutedScans": [...]}) or the operation's result
    /// ({"ExitCode", "ErrorMessage"}). Exit codes: 0 done, 1 a command line without operation,
    /// output or name, 2 a feed or package not had, 4001 that version installed already, 4002 no
    /// such product (in the feeds, or installed for an uninstall), 4003 older than the installed
    /// version, 9999 any other failure.
    /// </summary>
    internal static class Program
    {
        private static readonly Dictionary<string, string> Operations = new Dictionary<string, string>
        {
            { "#-3822790", "scan" }, { "#-3822793", "install" }, { "#-3822815", "uninstall" }
        };

        private const string Prefix = "#-3822747";
        private const string Separator = "#-3802671";
        private const string IgnoreCertificateErrors = "#-3822756";
        private const string ProxyAddress = "#-3822778";
        private const string ProxyUser = "#-3822685";
        private const string NoProxy = "#-3822697";

        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        private static readonly string ProductsFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Products"));

        private static int Main(string[] args)
        {
            string output = null;
            try
            {
                Dictionary<string, string> parameters = ReadParameters(args);
                parameters.TryGetValue("output", out output);
                if (args.Length == 0 || !Operations.TryGetValue(args[0], out string operation) || string.IsNullOrWhiteSpace(output))
                {
                    return Finish(output, 1, "expected: OPERATION " + Prefix + "output FILE [" + Prefix + "name NAME] ...");
                }
                var configuration = Json.Deserialize<Dictionary<string, object>>(Console.In.ReadLine() ?? "{}");
                UseConnection(parameters, configuration.TryGetValue("Password", out object password) ? password as string : null);
                List<Dictionary<string, object>> offered = ReadFeeds(configuration.TryGetValue("Feeds", out object feeds) ? feeds as IEnumerable : null);

                if (operation == "scan")
                {
                    string[] ids = parameters.TryGetValue("products", out string list) ? list.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    File.WriteAllText(output, Json.Serialize(new { ExecutedScans = ids.Select(id => Scan(id, offered)).ToArray() }));
                    return 0;
                }
                if (!parameters.TryGetValue("name", out string name) || string.IsNullOrWhiteSpace(name))
                {
                    return Finish(output, 1, "no product name");
                }
                parameters.TryGetValue("version", out string version);
                return operation == "install" ? Install(output, name, version, offered) : Uninstall(output, name);
            }
            catch (WebException e)
            {
                return Finish(output, 2, e.Message);
            }
            catch (Exception e)
            {
                return Finish(output, 9999, e.ToString());
            }
        }

        /// <summary>Each prefixed name with the words after it up to the next one (a value may hold spaces).</summary>
        private static Dictionary<string, string> ReadParameters(string[] args)
        {
            var parameters = new Dictionary<string, string>();
            string name = null;
            foreach (string word in args.Skip(1))
            {
                if (word.StartsWith(Prefix, StringComparison.Ordinal))
                {
                    name = word.Substring(Prefix.Length);
                    parameters[name] = null;
                }
                else if (name != null)
                {
                    parameters[name] = parameters[name] == null ? word : parameters[name] + " " + word;
                }
            }
            return parameters;
        }

        private static void UseConnection(Dictionary<string, string> parameters, string password)
        {
            if (parameters.ContainsKey(IgnoreCertificateErrors))
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }
            if (parameters.TryGetValue(ProxyAddress, out string proxy) && proxy != null)
            {
                WebRequest.DefaultWebProxy = new WebProxy(proxy)
                {
                    Credentials = parameters.TryGetValue(ProxyUser, out string user) && user != null ? new NetworkCredential(user, password) : null
                };
            }
            else if (parameters.ContainsKey(NoProxy))
            {
                WebRequest.DefaultWebProxy = null;
            }
        }

        /// <summary>The products of every feed, in the feeds' order, each with the address of its feed.</summary>
        private static List<Dictionary<string, object>> ReadFeeds(IEnumerable feeds)
        {
            var products = new List<Dictionary<string, object>>();
            using (var client = new WebClient())
            {
                foreach (Dictionary<string, object> feed in (feeds ?? new object[0]).Cast<Dictionary<string, object>>())
                {
                    string url = (string)feed["Url"];
                    var document = Json.Deserialize<Dictionary<string, object>>(client.DownloadString(url));
                    foreach (Dictionary<string, object> product in ((IEnumerable)document["Products"]).Cast<Dictionary<string, object>>())
                    {
                        product["Feed"] = url;
                        products.Add(product);
                    }
                }
            }
            return products;
        }

        private static object Scan(string id, List<Dictionary<string, object>> offered)
        {
            Dictionary<string, object> product = Find(id, offered);
            Dictionary<string, object> installed = ReadInstalled(id);
            return new
            {
                ProductId = id,
                IsInstalled = installed != null,
                InstallationInfo = installed == null ? null : new
                {
                    Version = installed["Version"],
                    ProductDisplayName = installed["Name"],
                    InstallDate = installed["InstallDate"],
                    InstallLocation = Path.Combine(ProductsFolder, id)
                },
                LatestSupportedVersion = new { IsAvailable = product != null, ProductVersion = product?["Version"] }
            };
        }

        private static int Install(string output, string id, string version, List<Dictionary<string, object>> offered)
        {
            Dictionary<string, object> product = Find(id, offered);
            if (product == null || (!string.IsNullOrWhiteSpace(version) && version != (string)product["Version"]))
            {
                return Finish(output, 4002, ("The feeds offer no " + id + " " + version).TrimEnd());
            }
            Dictionary<string, object> installed = ReadInstalled(id);
            if (installed != null)
            {
                int order = new Version((string)installed["Version"]).CompareTo(new Version((string)product["Version"]));
                if (order == 0)
                {
                    return Finish(output, 4001, id + " " + installed["Version"] + " is installed already");
                }
                if (order > 0)
                {
                    return Finish(output, 4003, id + " " + installed["Version"] + " is newer than " + product["Version"]);
                }
            }

            string folder = Path.Combine(ProductsFolder, id);
            string package = Path.GetTempFileName();
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(new Uri(new Uri((string)product["Feed"]), (string)product["Package"]), package);
                }
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                ZipFile.ExtractToDirectory(package, folder);
            }
            finally
            {
                File.Delete(package);
            }
            File.WriteAllText(Path.Combine(folder, "product.json"), Json.Serialize(new { Name = product["Name"], Version = product["Version"], InstallDate = DateTime.Now.ToString("yyyyMMdd") }));
            return Finish(output, 0, null);
        }

        private static int Uninstall(string output, string id)
        {
            if (ReadInstalled(id) == null)
            {
                return Finish(output, 4002, id + " is not installed");
            }
            Directory.Delete(Path.Combine(ProductsFolder, id), true);
            return Finish(output, 0, null);
        }

        private static Dictionary<string, object> Find(string id, List<Dictionary<string, object>> offered)
        {
            return offered.FirstOrDefault(p => id.Equals(p["Id"] as string, StringComparison.OrdinalIgnoreCase));
        }

        private static Dictionary<string, object> ReadInstalled(string id)
        {
            string file = Path.Combine(ProductsFolder, id, "product.json");
            return id.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(file) ? Json.Deserialize<Dictionary<string, object>>(File.ReadAllText(file)) : null;
        }

        /// <summary>Writes the operation's result where the agent reads it and returns its exit code.</summary>
        private static int Finish(string output, int exitCode, string message)
        {
            if (message != null)
            {
                Console.Error.WriteLine(message);
            }
            if (!string.IsNullOrWhiteSpace(output))
            {
                File.WriteAllText(output, Json.Serialize(new { ExitCode = exitCode, ErrorMessage = message }));
            }
            return exitCode;
        }
    }
}
