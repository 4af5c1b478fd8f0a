using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Features of the manager's feature list. The list is built with the first spellings and read
    /// back with the second ones (Asset, Note, Hardware...); each second spelling is an alias.
    /// </summary>
    [DataContract]
    public enum ComputerFeature
    {
        [EnumMember]
        CPU,
        [EnumMember]
        Memory,
        [EnumMember]
        LocalIPAddresses,
        [EnumMember]
        IPAddress,
        [EnumMember]
        Ping,
        [EnumMember]
        Assets,
        [EnumMember]
        Notes,
        [EnumMember]
        HardwareInformation,
        [EnumMember]
        Network,
        [EnumMember]
        Ports,
        [EnumMember]
        PingResponses,
        [EnumMember]
        HardDisks,
        [EnumMember]
        Printers,
        [EnumMember]
        Services,
        [EnumMember]
        Processes,
        [EnumMember]
        Certificates,
        [EnumMember]
        WebSites,
        [EnumMember]
        ScheduledTasks,
        [EnumMember]
        PerformanceCounters,
        [EnumMember]
        Users,
        [EnumMember]
        UserChats,
        [EnumMember]
        LiveScreen,
        [EnumMember]
        WebCam,
        [EnumMember]
        EventLog,
        [EnumMember]
        Terminal,
        [EnumMember]
        PowerShell,
        [EnumMember]
        Scripts,
        [EnumMember]
        RemoteDesktop,
        [EnumMember]
        ActiveDirectory,
        [EnumMember]
        Exchange,
        [EnumMember]
        HyperV,
        [EnumMember]
        IIS,
        [EnumMember]
        SCOM,
        [EnumMember]
        SqlServer,
        [EnumMember]
        WindowsServerBackup,
        [EnumMember]
        VMware,
        [EnumMember]
        XenServer,
        [EnumMember]
        Amazon,
        [EnumMember]
        Azure,
        [EnumMember]
        SNMP,
        [EnumMember]
        ERA,
        [EnumMember]
        StorageCraft,
        [EnumMember]
        WSUS,
        [EnumMember]
        WindowsUpdates,
        [EnumMember]
        Security,
        [EnumMember]
        InstalledApplications,
        [EnumMember]
        PCMonitorVersion,
        [EnumMember]
        Login,
        [EnumMember]
        Lock,
        [EnumMember]
        Logoff,
        [EnumMember]
        Restart,
        [EnumMember]
        ShutDown,
        [EnumMember]
        PowerOff,
        [EnumMember]
        Suspend,
        [EnumMember]
        Hibernate,
        [EnumMember]
        WakeUp,
        [EnumMember]
        MaintenanceMode,
        Asset = Assets,
        Note = Notes,
        Hardware = HardwareInformation,
        PortMonitors = Ports,
        PingPanels = PingResponses,
        HardDrive = HardDisks,
        Printer = Printers,
        Service = Services,
        Process = Processes,
        Certificate = Certificates,
        WebSite = WebSites,
        Task = ScheduledTasks,
        PerformanceCounter = PerformanceCounters,
        User = Users,
        Chat = UserChats,
        LiveView = LiveScreen,
        RemoteCommandPrompt = Terminal,
        RemotePowerShell = PowerShell,
        Script = Scripts,
        RemoteControl = RemoteDesktop,
        SQLServer = SqlServer,
        ServerBackup = WindowsServerBackup,
        Xenserver = XenServer,
        AmazonCloud = Amazon,
        AzureCloud = Azure,
        Wsus = WSUS,
        LogOff = Logoff
    }
}
