namespace RalleZa.Types
{
    /// <summary>
    /// The state of an update on one computer.
    /// </summary>
    public enum WSUSUpdateStatus
    {
        Unknown,
        NotApplicable,
        NotInstalled,
        Downloaded,
        Installed,
        Failed,
        InstalledPendingReboot
    }
}
