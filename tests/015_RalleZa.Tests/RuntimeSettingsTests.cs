using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The shared settings, written and read as the manager and the agent do. The brand's publisher
    /// name is new for each run, so the settings live under a key of their own.
    /// </summary>
    public class RuntimeSettingsTests : IDisposable
    {
        private static readonly string Publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");

        static RuntimeSettingsTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(Publisher), true);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
        }

        /// <summary>Runs the settings probe as a process of its own and returns what it printed.</summary>
        private static string Probe(params string[] args)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(RuntimeSettingsTests).Assembly.Location), "015_RalleZa.SettingsProbe.exe") + "\" " + Publisher + " " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd().Trim();
                string error = process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.True(process.ExitCode == 0, error);
                return output;
            }
        }

        [Fact]
        public void ValueSavedByOneProcessIsReadByAnother()
        {
            RuntimeSettings.ComputerConfigurationDataUpdated = true;
            RuntimeSettings.SyslogPort = 1514;

            Assert.Equal("True", Probe("get", "ComputerConfigurationDataUpdated"));
            Assert.Equal("1514", Probe("get", "SyslogPort"));

            Probe("set", "ComputerConfigurationDataUpdated", "False");
            Probe("set", "GroupName", "Branch");

            Assert.False(RuntimeSettings.ComputerConfigurationDataUpdated);
            Assert.Equal("Branch", RuntimeSettings.GroupName);
        }

        [Fact]
        public void UnsetValuesGiveTheirDefaultsAndNullUnsetsAgain()
        {
            Assert.Equal(514, RuntimeSettings.SyslogPort);
            Assert.Equal(Environment.MachineName, RuntimeSettings.ComputerName);
            Assert.False(RuntimeSettings.DebugLog);
            Assert.Null(RuntimeSettings.DebugLogExpiryTime);
            Assert.Empty(RuntimeSettings.NetworkInterfaces);

            var expiry = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            RuntimeSettings.DebugLogExpiryTime = expiry;
            Assert.Equal(expiry, RuntimeSettings.DebugLogExpiryTime);
            Assert.Equal(DateTimeKind.Utc, RuntimeSettings.DebugLogExpiryTime.Value.Kind);

            RuntimeSettings.DebugLogExpiryTime = null;
            Assert.Null(RuntimeSettings.DebugLogExpiryTime);
        }

        [Fact]
        public void ComputerIdentifierIsMadeOnceAndChangedOnRequest()
        {
            string identifier = RuntimeSettings.ComputerIdentifier;

            Assert.False(string.IsNullOrEmpty(identifier));
            Assert.Equal(identifier, RuntimeSettings.ComputerIdentifier);
            Assert.Equal(identifier, Probe("get", "ComputerIdentifier"));

            RuntimeSettings.ChangeComputerIdentifier();
            Assert.NotEqual(identifier, RuntimeSettings.ComputerIdentifier);
        }

        [Fact]
        public void ServerChangedIsRaisedOnlyWhenTheAddressChanges()
        {
            int raised = 0;
            Action handler = () => raised++;
            RuntimeSettings.ServerChanged += handler;
            try
            {
                RuntimeSettings.CustomServerAddress = "127.0.0.1:8080";
                RuntimeSettings.CustomServerAddress = "127.0.0.1:8080";
                Assert.Equal(1, raised);

                RuntimeSettings.CustomServerAddress = "127.0.0.1:8081";
                Assert.Equal(2, raised);
            }
            finally
            {
                RuntimeSettings.ServerChanged -= handler;
            }
        }

        [Fact]
        public void ListsAndPluginValuesKeepTheirShape()
        {
            RuntimeSettings.SNMPAgentVariableKeysForDisplay = new System.Collections.Generic.List<string> { "1.3.6.1.2.1.1.5.0", "sysName" };
            RuntimeSettings.SetPluginValue("Vendor.Plugin", "Threshold", "12");

            Assert.Equal(new[] { "1.3.6.1.2.1.1.5.0", "sysName" }, RuntimeSettings.SNMPAgentVariableKeysForDisplay);
            Assert.Equal("12", RuntimeSettings.GetPluginValue("Vendor.Plugin", "Threshold"));
            Assert.Null(RuntimeSettings.GetPluginValue("Other.Plugin", "Threshold"));
        }

        [Fact]
        public void ObjectSettingsRoundTripAndReportChanges()
        {
            Assert.Empty(RuntimeSettings.PortList);
            RuntimeSettings.PortList = new System.Collections.Generic.List<RalleZa.Types.PortStatus>
            {
                new RalleZa.Types.PortStatus { Name = "web", Number = 8080, RemoteComputer = "127.0.0.1" }
            };
            var port = Assert.Single(RuntimeSettings.PortList);
            Assert.Equal("web", port.Name);
            Assert.Equal(8080, port.Number);

            var changes = new System.Collections.Generic.List<Tuple<RalleZa.Types.AgentCommunicationData, RalleZa.Types.AgentCommunicationData>>();
            Action<RalleZa.Types.AgentCommunicationData, RalleZa.Types.AgentCommunicationData> handler = (o, n) => changes.Add(Tuple.Create(o, n));
            RuntimeSettings.AgentCommunicationDataChanged += handler;
            try
            {
                RuntimeSettings.AgentCommunicationData = new RalleZa.Types.AgentCommunicationData { RelayUrl = "https://127.0.0.1:9443/" };
                RuntimeSettings.AgentCommunicationData = new RalleZa.Types.AgentCommunicationData { RelayUrl = "https://127.0.0.1:9443/" };
                RuntimeSettings.AgentCommunicationData = new RalleZa.Types.AgentCommunicationData { IsFipsCompliantEnabled = true };
            }
            finally
            {
                RuntimeSettings.AgentCommunicationDataChanged -= handler;
            }
            Assert.Equal(2, changes.Count);
            Assert.Null(changes[0].Item1);
            Assert.Equal("https://127.0.0.1:9443/", changes[1].Item1.RelayUrl);
            Assert.True(changes[1].Item2.IsFipsCompliantEnabled);
        }

        [Fact]
        public void ConnectionsUseTheFipsProxyWhileItRunsElseTheUsersProxy()
        {
            Assert.Null(RuntimeSettings.ProxySettingsComputed);

            RuntimeSettings.UseProxyServer = true;
            RuntimeSettings.ProxyServerName = "127.0.0.1";
            RuntimeSettings.ProxyServerPort = 3128;
            Assert.Equal(3128, RuntimeSettings.ProxySettingsComputed.Port);

            RuntimeSettings.FipsProxyPort = 4443;
            Assert.Equal(4443, RuntimeSettings.ProxySettingsComputed.Port);
            Assert.Equal("127.0.0.1", RuntimeSettings.ProxySettingsComputed.Server);

            RuntimeSettings.FipsProxyPort = null;
            Assert.Equal(3128, RuntimeSettings.ProxySettingsComputed.Port);
        }

        [Fact]
        public void ServerEncryptsTheSymmetricPairForTheStoredAgentKey()
        {
            Assert.Null(RuntimeSettings.GetServerSecurityProvider());
            string publicKey = new string(RuntimeSettings.GetAgentPublicKey());
            Assert.Equal(publicKey, new string(RuntimeSettings.GetAgentPublicKey()));

            byte[] pair = new byte[48];
            new Random(7).NextBytes(pair);
            string sent;
            using (var server = new ELLEDEX.Framework.Utils.Security.MessageSecurityProvider(2, publicKey))
            {
                sent = Convert.ToBase64String(server.Encrypt(pair));
            }
            var keys = ELLEDEX.Framework.Utils.Security.SymmetricKeyPair.Deserialize(RuntimeSettings.GetAgentSecurityProvider(false), sent);
            Assert.Equal(pair, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(keys.Key, keys.IV)));

            RuntimeSettings.SetServerSecurityProvider(2, null);
            Assert.Equal(2, RuntimeSettings.GetServerSecurityProvider().Version);
            Assert.NotEqual(publicKey, new string(RuntimeSettings.GetAgentSecurityProvider(true).Export(false).ToCharArray()));
        }

        [Fact]
        public void HardDrivesListTheRootFileSystemWithItsFreeShare()
        {
            RuntimeSettings.EmailFilesEnabled = true;

            var drives = DataFactory.GetHardDrives();

            Assert.True(drives.EmailEnabled);
            Assert.False(drives.FileBrowsingEnabled);
            var root = Assert.Single(drives.Drives, d => d.Path == Path.GetPathRoot(Path.GetTempPath()));
            Assert.True(root.TotalSizeBytes > 0);
            Assert.InRange(root.FreePercentage, 0, 100);
            Assert.True(root.FreeSizeMB <= (long)(root.TotalSizeBytes / (1024 * 1024)));
        }

        [Fact]
        public void SessionTaskIsRemovedFromAndPutBackIntoTheLogOnStart()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

            Assert.True(DataFactory.RemovePCMonitorTaskToAllUsers(false));
            using (var key = Registry.LocalMachine.OpenSubKey(run))
            {
                Assert.EndsWith("PCMonitorTask.exe\"", (string)key.GetValue("PCMonitorTask"));
            }

            Assert.True(DataFactory.RemovePCMonitorTaskToAllUsers(true));
            Assert.True(DataFactory.RemovePCMonitorTaskToAllUsers(true));
            using (var key = Registry.LocalMachine.OpenSubKey(run))
            {
                Assert.Null(key.GetValue("PCMonitorTask"));
            }
        }

        [Fact]
        public void ExportedConfigurationIsImportedWithoutTheComputersOwnValues()
        {
            string identifier = RuntimeSettings.ComputerIdentifier;
            RuntimeSettings.SyslogPort = 1514;
            RuntimeSettings.ComputerName = "probe-host";
            RuntimeSettings.UseProxyServer = true;
            RuntimeSettings.ProxyServerName = "127.0.0.1";
            RuntimeSettings.AccountPassword = "secret";

            var exported = RalleZa.Types.PCConfiguration.ConfigurationToXml(RuntimeSettings.GetActiveConfiguration(new RalleZa.Types.ExportSettings()));
            var configuration = RalleZa.Types.PCConfiguration.ConfigurationFromXml(exported);
            Assert.Equal(RuntimeSettings.CurrentConfigurationVersion, configuration.Version);
            Assert.False(configuration.Settings.ContainsKey("UseProxyServer"));
            Assert.False(configuration.Settings.ContainsKey("ComputerIdentifier"));
            Assert.False(configuration.Settings.ContainsKey("AccountPassword"));

            // Another computer: its own identity, proxy and name, and a setting the export has not.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + Publisher, false);
            string otherIdentifier = RuntimeSettings.ComputerIdentifier;
            RuntimeSettings.ComputerName = "target-host";
            RuntimeSettings.ProxyServerName = "127.0.0.2";
            RuntimeSettings.DebugLog = true;

            RuntimeSettings.SetActiveConfiguration(configuration, new RalleZa.Types.ImportSettings { IncludeAccountDetails = true, AccountPassword = "decrypted" });

            Assert.Equal(1514, RuntimeSettings.SyslogPort);
            Assert.False(RuntimeSettings.DebugLog);
            Assert.Equal("target-host", RuntimeSettings.ComputerName);
            Assert.Equal("127.0.0.2", RuntimeSettings.ProxyServerName);
            Assert.Equal("decrypted", RuntimeSettings.AccountPassword);
            Assert.Equal(otherIdentifier, RuntimeSettings.ComputerIdentifier);
            Assert.NotEqual(identifier, otherIdentifier);

            RuntimeSettings.SetActiveConfiguration(configuration, new RalleZa.Types.ImportSettings { IncludeComputerName = true });
            Assert.Equal("probe-host", RuntimeSettings.ComputerName);
        }

        [Fact]
        public void TokenSignInTakesServerAndUserFromTheTokensClaims()
        {
            Assert.Null(RuntimeSettings.DecodedToken);

            string claims = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("{\"server\":\"127.0.0.1:8080\",\"username\":\"group-7\"}")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            RuntimeSettings.AuthenticationToken = "eyJhbGciOiJIUzI1NiJ9." + claims + ".c2ln";

            var token = RuntimeSettings.DecodedToken;
            Assert.Equal("127.0.0.1:8080", token.Server);
            Assert.Equal("group-7", token.Username);
            Assert.Equal(RuntimeSettings.AuthenticationToken, token.JWT);

            RuntimeSettings.AuthenticationToken = "not.a!.token";
            Assert.Null(RuntimeSettings.DecodedToken);
        }

        [Fact]
        public void SavedRuleHoldsOnlyWhileEveryConditionHolds()
        {
            var cpu = new RalleZa.Types.Counter { CategoryName = "Processor", Name = "% Processor Time", InstanceName = "_Total" };
            var memory = new RalleZa.Types.Counter { CategoryName = "Memory", Name = "Available MBytes" };
            var rules = new Rules();
            rules.RuleList.Add(new Rule
            {
                Name = "busy",
                Active = true,
                Conditions =
                {
                    new RalleZa.Types.CounterCondition { Counter = cpu, Comparator = RalleZa.Types.ValueComparator.GREATER_THAN, Value = 90 },
                    new RalleZa.Types.CounterCondition { Counter = memory, Comparator = RalleZa.Types.ValueComparator.LESS_THAN, Value = 100 }
                }
            });
            RuntimeSettings.Rules = Rules.FromXml(Rules.ToXml(rules)).RuleList;

            Rule rule = Assert.Single(RuntimeSettings.Rules);
            var checker = new Checker();
            checker.Values["Processor"] = 95;
            checker.Values["Memory"] = 50;
            Assert.True(rule.IsTrue(checker));
            Assert.Equal(rules.RuleList[0].GetHash(), rule.GetHash());

            checker.Values["Memory"] = 150;
            Assert.False(rule.IsTrue(checker));

            checker.Values["Memory"] = -1;
            Assert.False(rule.IsTrue(checker));
            Assert.False(new Rule { Active = true }.IsTrue(checker));
        }

        /// <summary>The agent's service as a rule sees it: a value per counter category.</summary>
        private class Checker : RalleZa.Types.IRuleChecker
        {
            public readonly System.Collections.Generic.Dictionary<string, float> Values = new System.Collections.Generic.Dictionary<string, float>();

            public float GetPerformanceCounterValue(RalleZa.Types.Counter counter) => Values[counter.CategoryName];
        }
    }
}
