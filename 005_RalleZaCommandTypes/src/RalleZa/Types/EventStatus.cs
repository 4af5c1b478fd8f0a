using System;

namespace RalleZa.Types
{
    /// <summary>
    /// The bits of an add-on event's Status. An event collects them as it goes: the OS patch add-on
    /// marks what was installed, restored and reported, the ransomware add-on what it did to stop an
    /// attack. NONE, None and UNSPECIFIED are the empty set.
    /// </summary>
    [Flags]
    public enum EventStatus
    {
        NONE = 0,
        None = NONE,
        UNSPECIFIED = NONE,
        STATUS_UPDATED = 1 << 0,
        REPORTED = 1 << 1,
        ERROR = 1 << 2,
        RESTARTED = 1 << 3,
        Success = 1 << 4,
        RebootRequired = 1 << 5,
        SoftwareUpdateScanned = 1 << 6,
        SoftwareInstallsNeeded = 1 << 7,
        SoftwareInstallationError = 1 << 8,
        CreatedRestorePoint = 1 << 9,
        FailedToCreateRestorePoint = 1 << 10,
        PROCESSES_KILLED = 1 << 11,
        SHUTDOWN_INITIATED = 1 << 12,
        PROTECTED_FOLDERS_ISOLATED = 1 << 13,
        ERROR_DURING_PROTECTED_FOLDERS_ISOLATED = 1 << 14
    }
}
