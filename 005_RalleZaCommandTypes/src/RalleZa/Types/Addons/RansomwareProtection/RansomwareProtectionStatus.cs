using System;

namespace RalleZa.Types.Addons.RansomwareProtection
{
    [Flags]
    public enum RansomwareProtectionStatus
    {
        AgentSettingsFailure = 1,
        AntiransomwareDriverFailed = 2,
        AntiransomwareDriverNotInstalled = 4,
        AntiransomwareDriverReportedDetection = 8,
        ModuleInstallationFailure = 16,
        ModuleInstalled = 32,
        ProtectedFoldersIsolated = 64,
        Stopped = 128,
        WaitingModuleInstall = 256,
    }
}
