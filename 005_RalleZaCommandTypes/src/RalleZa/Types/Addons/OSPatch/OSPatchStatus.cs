using System;

namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// Patch status bits the OS patch add-on keeps in its add-on status. They start above the
    /// AddonStatus bits, which share the same number.
    /// </summary>
    [Flags]
    public enum OSPatchStatus : long
    {
        LISTENING_FOR_COMMANDS = 1 << 10,
        DEATH = 1 << 11,
        SEARCHING_UPDATES = 1 << 12,
        DOWNLOADING_UPDATES = 1 << 13,
        INSTALLING_UPDATES = 1 << 14,
        PATCHING_IDLE = 1 << 15,
        PATCHING_COMPLETED = 1 << 16,
        PATCHING_FAILED = 1 << 17,
        THIRDPARTY_POLICY_NOT_SPECIFIED = 1 << 18
    }
}
