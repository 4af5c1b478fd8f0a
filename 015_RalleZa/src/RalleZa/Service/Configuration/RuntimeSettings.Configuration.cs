using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalleZa.Common.Types;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The active configuration: the settings as one PCConfiguration, which the manager exports to
    /// a file, the agent sends to the server and to the computers it deploys to, and either takes
    /// back in.
    /// </summary>
    public static partial class RuntimeSettings
    {
        /// <summary>The version that an exported configuration carries.</summary>
        public static string CurrentConfigurationVersion => "1";

        public static List<Rule> Rules { get => GetList<Rule>(nameof(Rules)); set => SetObject(nameof(Rules), value); }

        /// <summary>
        /// The agent group token of token sign-in (AuthenticationToken), with the server and the
        /// user name its claims name; null when there is no token or it is no JWT.
        /// </summary>
        public static AgentGroupJWT DecodedToken
        {
            get
            {
                string[] parts = (AuthenticationToken ?? string.Empty).Trim().Split('.');
                if (parts.Length != 3)
                {
                    return null;
                }
                try
                {
                    string payload = parts[1].Replace('-', '+').Replace('_', '/');
                    JObject claims = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '='))));
                    return new AgentGroupJWT
                    {
                        JWT = AuthenticationToken.Trim(),
                        Server = (string)claims.GetValue(nameof(AgentGroupJWT.Server), StringComparison.OrdinalIgnoreCase),
                        Username = (string)claims.GetValue(nameof(AgentGroupJWT.Username), StringComparison.OrdinalIgnoreCase)
                    };
                }
                catch (FormatException)
                {
                    return null;
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }

        public static AgentInstallTaskArguments ObveniaBackupAgentInstallationSettings { get => GetObject<AgentInstallTaskArguments>(nameof(ObveniaBackupAgentInstallationSettings)); set => SetObject(nameof(ObveniaBackupAgentInstallationSettings), value); }

        // This computer's own identity, keys and run state; no configuration carries them.
        private static readonly string[] ComputerValues =
        {
            nameof(ComputerIdentifier), "AgentSecurityKey", "ServerSecurityProviderVersion", "ServerSecurityProviderKey", nameof(SymmetricKeyPair),
            nameof(AgentCommunicationData), nameof(AgentToken), nameof(ServerToken), nameof(FipsCertThumbprint), nameof(FipsProxyPort),
            nameof(CLIServerDynamicPort), "ServiceDisabled", nameof(CurrentServiceVersion), nameof(ComputerConfigurationDataUpdated),
            nameof(ComputerConfigurationSerialNumber), nameof(ComputerConfigurationNextScheduledUpdate), nameof(GroupPolicySerialNumber),
            nameof(SyncFailed), nameof(SyncRequired), nameof(SyncFailureCount), nameof(SyncRetryCount), nameof(SyncAgentFailureCount),
            "InstalledApplicationsTimestamp", nameof(LastNetworkDiscoveryScan), nameof(NextPatchStatusPublishTime), nameof(DebugLogExpiryTime),
            nameof(ObveniaBackupAgentInstallationRunning), nameof(ObveniaBackupAgentInstallationSettings), nameof(ObveniaBackupAgentInstallationStartDate),
            nameof(ObveniaEndpointBackupAgentInstallationStartDate), nameof(ObveniaEndpointBackupAgentInstalled), nameof(ObveniaEdrAgentDetected),
            nameof(ObveniaEdrAgentLocation), nameof(WatchdogUninstallAttempted), nameof(AddonRebootCompleted), nameof(IsWorkingDirectoryMoved),
            nameof(Isolated), nameof(IconHash), nameof(LogoHash), nameof(SupportInfoHash), nameof(PersistedNetworkMonitoringDiscoveredSystems), nameof(AgentGroupProfiles),
            nameof(AgentGroupPolicy), nameof(CustomTrayMenuEntries)
        };

        // Values kept per add-on, per connector and per discovered system, by name prefix.
        private static readonly string[] ComputerValuePrefixes = { "Persisted", "AddonActiveEvents", "VirtualizationLastScanDate" };

        private static readonly string[] ProxyValues =
        {
            nameof(UseProxyServer), nameof(UseDefaultSystemProxySettings), nameof(ProxyServerName), nameof(ProxyServerPort), nameof(ProxyServerUsername), nameof(ProxyServerPassword)
        };

        // Account details travel encrypted beside the settings, in PCConfiguration.Password and
        // AuthenticationToken, and come in through ImportSettings.
        private static readonly string[] AccountValues = { nameof(AccountPassword), nameof(AuthenticationToken) };

        /// <summary>
        /// The settings as a configuration: all but this computer's own values, the proxy only
        /// when asked for, and no mobile devices. The SNMP agents are always in it.
        /// </summary>
        public static PCConfiguration GetActiveConfiguration(ExportSettings settings)
        {
            var values = new Dictionary<string, string>();
            foreach (string name in GetValueNames())
            {
                if (IsConfigurationValue(name) && !AccountValues.Contains(name) && name != nameof(MobileDevices)
                    && (settings.IncludeProxySettings || !ProxyValues.Contains(name)))
                {
                    values[name] = Read(name);
                }
            }
            return new PCConfiguration
            {
                Version = CurrentConfigurationVersion,
                Settings = values,
                IncludeProxySettings = settings.IncludeProxySettings,
                IncludeAgentSettingsProtectionPassword = settings.IncludeAgentSettingsProtectionPassword,
                IncludeSNMPAgents = true
            };
        }

        /// <summary>
        /// Makes the configuration the active one: each setting in its scope takes the
        /// configuration's value, or its default when the configuration has none. The computer
        /// name, proxy, mobile devices and SNMP agents are in scope only when the import settings
        /// include them; the account details come from the import settings.
        /// </summary>
        public static void SetActiveConfiguration(PCConfiguration configuration, ImportSettings settings)
        {
            Dictionary<string, string> values = configuration.Settings ?? new Dictionary<string, string>();
            foreach (string name in GetValueNames().Concat(values.Keys).Distinct().ToList())
            {
                if (IsConfigurationValue(name) && !AccountValues.Contains(name)
                    && (settings.IncludeComputerName || name != nameof(ComputerName))
                    && (settings.IncludeProxySettings || !ProxyValues.Contains(name))
                    && (settings.IncludeMobileDevices || name != nameof(MobileDevices))
                    && (settings.IncludeSNMPAgents || name != nameof(SNMPAgents)))
                {
                    values.TryGetValue(name, out string value);
                    Set(name, value);
                }
            }
            if (settings.IncludeAccountDetails)
            {
                AccountPassword = settings.AccountPassword;
                AuthenticationToken = settings.AuthenticationToken;
            }
        }

        private static bool IsConfigurationValue(string name)
        {
            return !ComputerValues.Contains(name) && !ComputerValuePrefixes.Any(p => name.StartsWith(p, StringComparison.Ordinal));
        }

        /// <summary>The names of the values the settings key holds; none before the first write.</summary>
        private static string[] GetValueNames()
        {
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(GetRegistry().GetRegistryKeyPath(string.Empty)))
            {
                return key?.GetValueNames() ?? new string[0];
            }
        }
    }
}
