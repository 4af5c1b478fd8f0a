namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// Where a patch run stands across restarts; the add-on keeps it in its persisted settings as a
    /// number. NONE, Clear, Standard and RestartNotInProgress all mean no run is in progress.
    /// </summary>
    public enum RestartState
    {
        NONE = 0,
        Clear = NONE,
        Standard = NONE,
        RestartNotInProgress = NONE,
        PENDING_REBOOT = 1,
        WINDOWS_PATCHED = 2,
        PreInstallRebootStart = 3,
        PostInstallRebootStart = 4,
        RestartCompleted = 5,
        SoftwareInstallationResuming = 6,
        RebootNow = 7
    }
}
