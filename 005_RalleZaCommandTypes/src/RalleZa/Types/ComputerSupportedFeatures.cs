using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ComputerSupportedFeatures
    {
        [DataMember]
        public bool ActiveDirectory { get; set; }

        [DataMember]
        public bool AmazonCloud { get; set; }

        [DataMember]
        public bool Assets { get; set; }

        [DataMember]
        public bool AzureCloud { get; set; }

        [DataMember]
        public bool CPU { get; set; }

        [DataMember]
        public bool ERA { get; set; }

        [DataMember]
        public bool EventLog { get; set; }

        [DataMember]
        public bool Exchange { get; set; }

        [DataMember]
        public bool ExternalIP { get; set; }

        [DataMember]
        public bool HardDisks { get; set; }

        [DataMember]
        public bool HardwareDetails { get; set; }

        [DataMember]
        public bool Hibernate { get; set; }

        [DataMember]
        public bool HyperV { get; set; }

        [DataMember]
        public bool IIS { get; set; }

        [DataMember]
        public bool InstalledApplications { get; set; }

        [DataMember]
        public bool LiveScreen { get; set; }

        [DataMember]
        public bool LocalIPAddresses { get; set; }

        [DataMember]
        public bool Lock { get; set; }

        [DataMember]
        public bool Login { get; set; }

        [DataMember]
        public bool Logoff { get; set; }

        [DataMember]
        public bool Memory { get; set; }

        [DataMember]
        public bool NetworkInterfaces { get; set; }

        [DataMember]
        public bool Notes { get; set; }

        [DataMember]
        public bool PCMonitorVersion { get; set; }

        [DataMember]
        public bool PerformanceCounters { get; set; }

        [DataMember]
        public bool Ping { get; set; }

        [DataMember]
        public bool PingResponse { get; set; }

        [DataMember]
        public bool Ports { get; set; }

        [DataMember]
        public bool PowerOff { get; set; }

        [DataMember]
        public bool PowerShell { get; set; }

        [DataMember]
        public bool Printers { get; set; }

        [DataMember]
        public bool Processes { get; set; }

        [DataMember]
        public bool RemoteControlDisabled { get; set; }

        [DataMember]
        public bool RemoteDesktop { get; set; }

        [DataMember]
        public bool Restart { get; set; }

        [DataMember]
        public bool SCOM { get; set; }

        [DataMember]
        public bool SNMP { get; set; }

        [DataMember]
        public bool SQLServer { get; set; }

        [DataMember]
        public bool SSLCertificates { get; set; }

        [DataMember]
        public bool ScheduledTasks { get; set; }

        [DataMember]
        public bool ScriptExecution { get; set; }

        [DataMember]
        public bool Security { get; set; }

        [DataMember]
        public bool Services { get; set; }

        [DataMember]
        public bool ShutDown { get; set; }

        [DataMember]
        public bool StorageCraft { get; set; }

        [DataMember]
        public bool Suspend { get; set; }

        [DataMember]
        public bool Terminal { get; set; }

        [DataMember]
        public bool UserChat { get; set; }

        [DataMember]
        public bool Users { get; set; }

        [DataMember]
        public bool VMware { get; set; }

        [DataMember]
        public bool WSUS { get; set; }

        [DataMember]
        public bool WakeUp { get; set; }

        [DataMember]
        public bool WebCam { get; set; }

        [DataMember]
        public bool WebSites { get; set; }

        [DataMember]
        public bool WindowsServerBackup { get; set; }

        [DataMember]
        public bool WindowsUpdates { get; set; }

        [DataMember]
        public bool XenServer { get; set; }
    }
}
