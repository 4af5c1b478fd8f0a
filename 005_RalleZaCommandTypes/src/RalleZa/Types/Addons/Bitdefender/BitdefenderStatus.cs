using System;

namespace RalleZa.Types.Addons.Bitdefender
{
    [Flags]
    public enum BitdefenderStatus
    {
        DownloadFailed = 1,
        Enabled = 2,
        InstallingUpdates = 4,
        ManualDERMRemoval = 8,
        NotInstalled = 16,
        OutOfDate = 32,
        RSUninstallFailed = 64,
        Requesting = 128,
        Scaning = 256,
        UNKNOWN = 0,
        Uninstalling = 1024,
    }
}
