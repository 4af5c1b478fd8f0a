using System;

namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// The component types present in KIS
    /// </summary>
    [Flags]
    public enum ComponentType
    {
        /// <summary>
        /// No component type is present.
        /// </summary>
        None = 0,
        /// <summary>
        /// File AntiVirus protection.
        /// </summary>
        FileAntivirus = 1,
        /// <summary>
        /// Mail AntiVirus protection.
        /// </summary>
        MailAntivirus = 2,
        /// <summary>
        /// Web AntiVirus protection.
        /// </summary>
        WebAntivirus = 4,
        /// <summary>
        /// Instant Messenger AntiVirus protection.
        /// </summary>
        IMAntivirus = 8,
        /// <summary>
        /// Firewall protection.
        /// </summary>
        Firewall = 16,
        /// <summary>
        /// Network Attack Blocker protection.
        /// </summary>
        NetworkAttackBlocker = 32,
        /// <summary>
        /// System Watcher protection.
        /// </summary>
        SystemWatcher = 64,
        /// <summary>
        /// Virus definition updater.
        /// </summary>
        Updater = 128,
        /// <summary>
        /// Full system scan.
        /// </summary>
        FullScan = 256,
        /// <summary>
        /// Critical areas only scan.
        /// </summary>
        CriticalAreasScan = 512,
        /// <summary>
        /// Custom scan.
        /// </summary>
        CustomScan = 1024,
        /// <summary>
        /// Vulnerability scan.
        /// </summary>
        VulnerabilityScan = 2048,
        /// <summary>
        /// Indicates to use default settings.  Defaults to all protection enabled.
        /// </summary>
        Default = 1073741824
    }

    /// <summary>
    /// Identifies the storage type.
    /// </summary>
    public enum FileStorageType
    {
        /// <summary>
        /// Identifies an active threat.
        /// </summary>
        ActiveThreats = 1,
        /// <summary>
        /// Identifies a file stored in the the quarantine.
        /// </summary>
        Quarantine = 2,
        /// <summary>
        /// Identifies a file stored in backup.
        /// </summary>
        Backup = 3
    }

    /// <summary>
    /// Identifies the type of scan.
    /// </summary>
    public enum ScanType
    {
        /// <summary>
        /// A full scan.
        /// </summary>
        Full = 0,
        /// <summary>
        /// A scan of the critical areas of the computer.
        /// </summary>
        CriticalAreas = 1,
        /// <summary>
        /// A vulnerability scan.
        /// </summary>
        Vulnerability = 2
    }
}
