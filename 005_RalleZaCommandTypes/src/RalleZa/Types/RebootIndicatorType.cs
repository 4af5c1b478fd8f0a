namespace RalleZa.Types
{
    /// <summary>
    /// What says that the computer waits for a restart: None, or the first of Windows' pending
    /// restart marks that is set.
    /// </summary>
    public enum RebootIndicatorType
    {
        None,

        /// <summary>The servicing stack installed a component that needs a restart.</summary>
        ComponentBasedServicing,

        /// <summary>Windows Update installed updates that need a restart.</summary>
        WindowsUpdate,

        /// <summary>Files wait to be replaced at the next start.</summary>
        PendingFileRenameOperations
    }
}
