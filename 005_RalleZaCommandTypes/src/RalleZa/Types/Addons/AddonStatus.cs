using System;

namespace RalleZa.Types.Addons
{
    [Flags]
    public enum AddonStatus
    {
        Active = 1,
        ChangeSettings = 2,
        Initialised = 4,
        Installed = 8,
        Installing = 16,
        PerformedAsEventAction = 32,
        RebootRequired = 64,
        Repair = 128,
        Repaired = 256,
        Uninstalled = 512,
    }
}
