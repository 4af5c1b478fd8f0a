namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// An enumeration of actions a user might take with a file in the suspicious or quarantine folder.
    /// </summary>
    public enum StorageFileAction
    {
        /// <summary>
        /// Runs a scan.
        /// </summary>
        Scan,
        /// <summary>
        /// Deletes the original file.
        /// </summary>
        Delete,
        /// <summary>
        /// Restores the original file.
        /// </summary>
        Restore,
        /// <summary>
        /// Deletes from this list.
        /// </summary>
        DeleteFromList,
        /// <summary>
        /// Excludes the file from scans until modified.
        /// </summary>
        ExcludeFromScan
    }
}
