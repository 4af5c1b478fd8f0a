namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// Identifies the status of a file in the storage directory.
    /// </summary>
    public enum StorageFileStatus
    {
        /// <summary>
        /// The file is infected.
        /// </summary>
        Infected = 1,
        /// <summary>
        /// The file may be infected.
        /// </summary>
        Warning = 2,
        /// <summary>
        /// The file is suspicious.
        /// </summary>
        Suspicious = 3,
        /// <summary>
        /// The file was inserted by the user.
        /// </summary>
        InsertedByUser = 4,
        /// <summary>
        /// The file scan was a false alarm.
        /// </summary>
        FalseAlarm = 5,
        /// <summary>
        /// The file has been disinfected.
        /// </summary>
        Disinfected = 6,
        /// <summary>
        /// The file is clean.
        /// </summary>
        Clean = 7,
        /// <summary>
        /// The file is password protected.
        /// </summary>
        PasswordProtected = 8,
        /// <summary>
        /// The file was deleted.
        /// </summary>
        Deleted = 9,
        /// <summary>
        /// The file is pending submission to Kaspersky Labs.
        /// </summary>
        PendingSubmissionToKasperskyLabs = 10,
        /// <summary>
        /// Unknown.
        /// </summary>
        Unknown = 999
    }
}
