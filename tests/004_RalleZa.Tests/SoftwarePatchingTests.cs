using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types.Addons.OSPatch;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// Third-party patching as the agent joins it: the agent as users start it (mono-service)
    /// against the management-server stand-in, which has the OS patch add-on installed, offers the
    /// SMClient module (the package installer client's stand-in) and a software feed, and queues
    /// the ad-hoc installs (INSTALL_ADHOC_APP).
    /// </summary>
    [Collection("registry")]
    public sealed class SoftwarePatchingTests : IDisposable
    {
        private static readonly string Modules = Path.Combine(AgentProcess.Folder, "Modules");
        private readonly string settings = Path.Combine(Path.GetTempPath(), "rz-patching-" + Guid.NewGuid().ToString("N"));
        private readonly string product = "test-product-" + Guid.NewGuid().ToString("N");
        private StandInServer server;
        private Process agent;

        public void Dispose()
        {
            if (agent != null && !agent.HasExited)
            {
                agent.Kill();
            }
            server?.Dispose();
            if (Directory.Exists(Path.Combine(Modules, "Products", product)))
            {
                Directory.Delete(Path.Combine(Modules, "Products", product), true);
            }
        }

        [Fact]
        public void AnAdHocInstallTakesTheProductFromTheFeedAndOneTheFeedsLackIsReportedFailed()
        {
            // The client where the agent starts it, as the module's package places it.
            string client = (string)typeof(SoftwarePatchInstaller).GetField("_standardOutputFilePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(client));
            File.Delete(client);
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AgentProcess.Folder, "management-server", "data.json")));
            data["addons"] = JObject.FromObject(new
            {
                // Installed with settings the server has none of: the ad-hoc installs take the global feeds.
                statuses = new[] { new { AddonTypeId = 2, Active = true, Status = 9, SettingsId = 40, SettingsVersion = 1 } },
                softwareFeeds = new[] { new { Url = "/feeds/main", ApiKey = "key" } }
            });
            data["serverModules"] = JArray.FromObject(new[] { new { Id = 15, Version = 1, DownloadUrl = "/packages/client.zip" } });
            data["packages"] = new JObject
            {
                ["client.zip"] = new JObject { [Path.GetFileName(client)] = Path.Combine(AgentProcess.Folder, "SoftwarePackageClient.exe") },
                ["product.zip"] = new JObject { ["readme.txt"] = Path.Combine(AgentProcess.Folder, "management-server", "data.json") }
            };
            data["feeds"] = JObject.FromObject(new { main = new { Products = new[] { new { Id = product, Name = "Test product", Version = "1.2.0", Package = "/packages/product.zip" } } } });
            server = new StandInServer("management-server", "management_server_stub.py", data.ToString());
            // The server grants the OS patch add-on its quota (the stand-in answers every add-on over it).
            Admin("quota", new JObject { ["addonTypeId"] = 2 }.ToString());
            agent = AgentProcess.Start(settings, "DebugLog", "secret1", server.Address);
            WaitFor(() => Admin("received")["GetAddonSettings"] != null);

            Admin("commands", new JObject { ["command"] = "UpdateAddon", ["arguments"] = "2|101|" + product + "|true" }.ToString());
            WaitFor(() => Updates().Any(u => u.Id == product));
            Admin("commands", new JObject { ["command"] = "UpdateAddon", ["arguments"] = "2|101|unknown-product|true" }.ToString());
            WaitFor(() => Updates().Any(u => u.Id == "unknown-product"));

            SoftwareUpdate installed = Updates().First(u => u.Id == product);
            Assert.False(installed.Failed);
            Assert.Contains("1.2.0", File.ReadAllText(Path.Combine(Modules, "Products", product, "product.json")));
            SoftwareUpdate unknown = Updates().First(u => u.Id == "unknown-product");
            Assert.True(unknown.Failed);
            Assert.Equal((uint)InstallerClient.SMClientExitCode.ProductDoesNotExist, unknown.ErrorCode);
        }

        /// <summary>
        /// Without the quota the server answers the OS patch add-on over it: the agent marks the
        /// add-on for removal (its next status has no settings and no installation) and does not ask
        /// for the policy the server holds for it.
        /// </summary>
        [Fact]
        public void WithoutItsQuotaTheAddonIsMarkedForRemovalAndItsPolicyIsNotAsked()
        {
            server = new StandInServer("management-server", "management_server_stub.py");
            agent = AgentProcess.Start(settings, "DebugLog", "secret1", server.Address);

            WaitFor(() => Admin("received/SetAddonStatus").Any(call => (string)call["parameters"]["status"]["AddonTypeId"] == "2" && (string)call["parameters"]["status"]["SettingsId"] == "-1"));
            Assert.Null(Admin("received")["GetAddonSettings"]);
        }

        /// <summary>The software updates of the OS patch events the agent reported, in order.</summary>
        private IEnumerable<SoftwareUpdate> Updates()
        {
            foreach (JToken call in Admin("received/SetAddonStatusDetails"))
            {
                JToken events = call["parameters"]["status"]["AddedUpdatedEvents"];
                JToken items = events is JObject one ? one["AddonEvent"] : events;
                foreach (JToken addonEvent in items is JArray ? items.Children() : items is JObject ? new[] { items } : Enumerable.Empty<JToken>())
                {
                    foreach (SoftwareUpdate update in OSPatchEvents.Parser.ParseFrom(Convert.FromBase64String((string)addonEvent["Details"])).SoftwareUpdates)
                    {
                        yield return update;
                    }
                }
            }
        }

        private JToken Admin(string path, string body = null) => AgentProcess.Admin(server, path, body);

        private void WaitFor(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(500); return condition(); }, 120000), "timed out; the server's stand-in received " + Admin("received"));
        }
    }
}
