using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.Security;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Discovery;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The settings that hold whole objects. Each is stored as the data contract XML of its value,
    /// in one string value like the others; a list that is unset reads as empty.
    /// </summary>
    public static partial class RuntimeSettings
    {
        /// <summary>Raised with the old and the new data after AgentCommunicationData changed.</summary>
        public static event Action<AgentCommunicationData, AgentCommunicationData> AgentCommunicationDataChanged;

        public static AgentCommunicationData AgentCommunicationData
        {
            get => GetObject<AgentCommunicationData>(nameof(AgentCommunicationData));
            set
            {
                string old = Read(nameof(AgentCommunicationData));
                string data = ToXml(value);
                if (data == old)
                {
                    return;
                }
                Set(nameof(AgentCommunicationData), data);
                AgentCommunicationDataChanged?.Invoke(FromXml<AgentCommunicationData>(old), value);
            }
        }

        /// <summary>The proxy the user set, or null when none is used.</summary>
        public static ProxySettings ProxySettings => UseProxyServer
            ? new ProxySettings { Server = ProxyServerName, Port = ProxyServerPort, Username = ProxyServerUsername, Password = ProxyServerPassword }
            : null;

        /// <summary>
        /// The proxy connections go through: the agent's FIPS proxy on this machine while it runs,
        /// else the user's.
        /// </summary>
        public static ProxySettings ProxySettingsComputed => FipsProxyPort.HasValue
            ? new ProxySettings { Server = "127.0.0.1", Port = FipsProxyPort.Value }
            : ProxySettings;

        /// <summary>The key and IV agreed with the server for message security.</summary>
        public static SymmetricKeyPair SymmetricKeyPair { get => GetObject<SymmetricKeyPair>(nameof(SymmetricKeyPair)); set => SetObject(nameof(SymmetricKeyPair), value); }

        /// <summary>
        /// The agent's own key pair, made on first use and kept in the settings, so the agent and
        /// the manager read what the server encrypted for either of them. renew makes a new pair.
        /// </summary>
        public static MessageSecurityProvider GetAgentSecurityProvider(bool renew)
        {
            string key = GetString("AgentSecurityKey");
            if (renew || string.IsNullOrEmpty(key))
            {
                using (var provider = new MessageSecurityProvider(MessageSecurityProvider.Aes256))
                {
                    key = provider.Export(true);
                }
                Set("AgentSecurityKey", key);
            }
            return new MessageSecurityProvider(GetInt("ServerSecurityProviderVersion", MessageSecurityProvider.Aes256), key);
        }

        /// <summary>The public half of the agent's key pair, as the sync request sends it.</summary>
        public static char[] GetAgentPublicKey()
        {
            using (var provider = GetAgentSecurityProvider(false))
            {
                return provider.Export(false).ToCharArray();
            }
        }

        /// <summary>Keeps the security version the server chose and its public key (none for AES).</summary>
        public static void SetServerSecurityProvider(int version, string publicKey)
        {
            Set("ServerSecurityProviderVersion", version);
            Set("ServerSecurityProviderKey", publicKey);
        }

        /// <summary>Null until the agent synchronized with the server.</summary>
        public static MessageSecurityProvider GetServerSecurityProvider()
        {
            int? version = GetNullableInt("ServerSecurityProviderVersion");
            if (!version.HasValue)
            {
                return null;
            }
            string key = GetString("ServerSecurityProviderKey");
            return new MessageSecurityProvider(version.Value, key, key != null);
        }

        public static int GroupPolicySerialNumber { get => GetInt(nameof(GroupPolicySerialNumber)); set => Set(nameof(GroupPolicySerialNumber), value); }
        public static ExchangeServerVersion ExchangeServerVersion { get => (ExchangeServerVersion)GetInt(nameof(ExchangeServerVersion)); set => Set(nameof(ExchangeServerVersion), (int)value); }
        public static UnitOfMeasure UnitOfMeasure { get => (UnitOfMeasure)GetInt(nameof(UnitOfMeasure)); set => Set(nameof(UnitOfMeasure), (int)value); }

        public static UnitOfMeasure GetUnitOfMeasure() => UnitOfMeasure;

        public static List<AzureSubscriptionSettings> AzureSubscriptions { get => GetList<AzureSubscriptionSettings>(nameof(AzureSubscriptions)); set => SetObject(nameof(AzureSubscriptions), value); }
        public static List<PingResponse> DevicesPingResponses { get => GetList<PingResponse>(nameof(DevicesPingResponses)); set => SetObject(nameof(DevicesPingResponses), value); }
        public static List<EventLogFilter> EventLogFilters { get => GetList<EventLogFilter>(nameof(EventLogFilters)); set => SetObject(nameof(EventLogFilters), value); }
        public static List<ExchangeMonitoredMailbox> ExchangeMonitoredMailboxes { get => GetList<ExchangeMonitoredMailbox>(nameof(ExchangeMonitoredMailboxes)); set => SetObject(nameof(ExchangeMonitoredMailboxes), value); }
        public static List<FileWatch> FileWatches { get => GetList<FileWatch>(nameof(FileWatches)); set => SetObject(nameof(FileWatches), value); }
        public static List<HDDLimit> HDDList { get => GetList<HDDLimit>(nameof(HDDList)); set => SetObject(nameof(HDDList), value); }
        public static List<HardwareParameter> HardwareParameters { get => GetList<HardwareParameter>(nameof(HardwareParameters)); set => SetObject(nameof(HardwareParameters), value); }
        public static List<MobileDevice> MobileDevices { get => GetList<MobileDevice>(nameof(MobileDevices)); set => SetObject(nameof(MobileDevices), value); }
        /// <summary>The performance counters the manager chose; the agent reads them as GetMonitoredPerformanceCounters.</summary>
        public static List<Counter> PerformanceCounters { get => GetList<Counter>(nameof(PerformanceCounters)); set => SetObject(nameof(PerformanceCounters), value); }
        public static List<PluginInfo> Plugins { get => GetList<PluginInfo>(nameof(Plugins)); set => SetObject(nameof(Plugins), value); }
        public static List<PortStatus> PortList { get => GetList<PortStatus>(nameof(PortList)); set => SetObject(nameof(PortList), value); }
        public static List<ProcessCondition> ProcessConditions { get => GetList<ProcessCondition>(nameof(ProcessConditions)); set => SetObject(nameof(ProcessConditions), value); }
        public static List<SNMPConfigAgent> SNMPAgents { get => GetList<SNMPConfigAgent>(nameof(SNMPAgents)); set => SetObject(nameof(SNMPAgents), value); }
        public static List<SNMPNotification> SNMPNotifications { get => GetList<SNMPNotification>(nameof(SNMPNotifications)); set => SetObject(nameof(SNMPNotifications), value); }
        public static List<SSLCertificate> SSLCertificates { get => GetList<SSLCertificate>(nameof(SSLCertificates)); set => SetObject(nameof(SSLCertificates), value); }
        public static List<SqlServerQueryFilter> SqlServerQueryFilters { get => GetList<SqlServerQueryFilter>(nameof(SqlServerQueryFilters)); set => SetObject(nameof(SqlServerQueryFilters), value); }
        public static List<RalleZa.Types.WebUrl> Urls { get => GetList<RalleZa.Types.WebUrl>(nameof(Urls)); set => SetObject(nameof(Urls), value); }

        /// <summary>The modules the module downloader installed, with their versions.</summary>
        public static ICollection<InstalledServerModule> InstalledServerModules { get => GetList<InstalledServerModule>(nameof(InstalledServerModules)); set => SetObject(nameof(InstalledServerModules), value?.ToList()); }
        public static ICollection<InstalledServerModule> GetInstalledServerModules() => InstalledServerModules;
        public static void SetInstalledServerModules(ICollection<InstalledServerModule> modules) => InstalledServerModules = modules;

        /// <summary>The help desk settings the manager saved.</summary>
        public static ZendeskConfiguration GetZendeskConfiguration() => new ZendeskConfiguration
        {
            Enabled = EnableZendesk, Subdomain = ZendeskSubdomain, Username = ZendeskUsername, UsePassword = ZendeskUsePassword,
            PasswordOrAPIToken = ZendeskPasswordOrAPIToken, Name = ZendeskName, Email = ZendeskEmail,
            ForwardCriticalPriority = ZendeskCreateCriticalTickets, ForwardElevatedPriority = ZendeskCreateElevatedTickets,
            ForwardNormalPriority = ZendeskCreateNormalTickets, ForwardLowPriority = ZendeskCreateLowTickets,
            UseDefaultProxySettings = UseDefaultSystemProxySettings, ProxySettings = ProxySettings
        };

        public static List<Counter> GetMonitoredPerformanceCounters() => PerformanceCounters;

        /// <summary>
        /// The event log filters of every profile: the manager's as this computer's own (profile
        /// 0), then those of each assigned monitoring profile.
        /// </summary>
        public static ProfileSettingsWithMetadata<EventLogFilter>[] GetEventLogFilters()
        {
            return GetProfileSources(true).SelectMany(source => source.GetList<EventLogFilter>(nameof(EventLogFilters)).Select(f => WithMetadata(source, f))).ToArray();
        }

        /// <summary>The systems discovery found, kept by the discovery before version 3.</summary>
        public static List<PersistedDiscoveredSystem> PersistedDiscoveredSystems { get => GetList<PersistedDiscoveredSystem>(nameof(PersistedDiscoveredSystems)); set => SetObject(nameof(PersistedDiscoveredSystems), value); }

        /// <summary>The systems the deployment manager installs or installed the agent on, with their progress.</summary>
        public static List<DiscoveredSystem> PersistedDeployedSystems { get => GetList<DiscoveredSystem>(nameof(PersistedDeployedSystems)); set => SetObject(nameof(PersistedDeployedSystems), value); }

        public static IEnumerable<PersistedDiscoveredSystem> PersistedNetworkMonitoringDiscoveredSystems
        {
            get => GetList<PersistedDiscoveredSystem>(nameof(PersistedNetworkMonitoringDiscoveredSystems));
            set => SetObject(nameof(PersistedNetworkMonitoringDiscoveredSystems), value == null ? null : new List<PersistedDiscoveredSystem>(value));
        }

        // What each add-on keeps between starts, by the add-on type's id.
        /// <summary>
        /// An add-on's settings with no entries yet when none are kept.
        /// </summary>
        public static PersistedAddonSettings GetPersistedAddonSettings(int addonTypeId) => GetObject<PersistedAddonSettings>("PersistedAddonSettings" + addonTypeId) ?? new PersistedAddonSettings { Entries = new Dictionary<string, string>() };
        public static void SetPersistedAddonSettings(int addonTypeId, PersistedAddonSettings settings) => SetObject("PersistedAddonSettings" + addonTypeId, settings);
        public static PersistedAddonStatus GetPersistedAddonStatus(int addonTypeId) => GetObject<PersistedAddonStatus>("PersistedAddonStatus" + addonTypeId);
        public static void SetPersistedAddonStatus(int addonTypeId, PersistedAddonStatus status) => SetObject("PersistedAddonStatus" + addonTypeId, status);
        public static List<AddonActiveEvent> GetAddonActiveEvents(int addonTypeId) => GetList<AddonActiveEvent>("AddonActiveEvents" + addonTypeId);
        public static void SetAddonActiveEvents(int addonTypeId, List<AddonActiveEvent> events) => SetObject("AddonActiveEvents" + addonTypeId, events);

        // The devices and the last scan of each virtualization connector, by connector type and id.
        public static PersistedDevice[] GetPersistedVirtualizationDevices(long connectorId, ConnectorType connectorType) => GetObject<PersistedDevice[]>(ConnectorKey("PersistedVirtualizationDevices", connectorId, connectorType)) ?? new PersistedDevice[0];
        public static void SetPersistedVirtualizationDevices(long connectorId, ConnectorType connectorType, PersistedDevice[] devices) => SetObject(ConnectorKey("PersistedVirtualizationDevices", connectorId, connectorType), devices);
        public static DateTime? GetVirtualizationLastScanDate(long connectorId, ConnectorType connectorType) => GetNullableDateTime(ConnectorKey("VirtualizationLastScanDate", connectorId, connectorType));
        public static void SetVirtualizationLastScanDate(long connectorId, ConnectorType connectorType, DateTime? scanDate) => Set(ConnectorKey("VirtualizationLastScanDate", connectorId, connectorType), scanDate);

        private static string ConnectorKey(string name, long connectorId, ConnectorType connectorType)
        {
            return name + "_" + connectorType + "_" + connectorId;
        }

        private static List<T> GetList<T>(string name)
        {
            return GetObject<List<T>>(name) ?? new List<T>();
        }

        private static T GetObject<T>(string name) where T : class
        {
            return FromXml<T>(Read(name));
        }

        private static void SetObject(string name, object value)
        {
            Set(name, ToXml(value));
        }

        private static string ToXml(object value)
        {
            if (value == null)
            {
                return null;
            }
            using (var writer = new StringWriter())
            {
                using (var xml = XmlWriter.Create(writer))
                {
                    new DataContractSerializer(value.GetType()).WriteObject(xml, value);
                }
                return writer.ToString();
            }
        }

        /// <summary>Null for a value that is unset or is no longer readable as T.</summary>
        private static T FromXml<T>(string data) where T : class
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }
            try
            {
                using (var reader = XmlReader.Create(new StringReader(data)))
                {
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
                }
            }
            catch (SerializationException)
            {
                return null;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
