using System;

namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// A file stored in the suspicious or quarantine folder.
    /// </summary>
    public class StorageFile
    {
        /// <summary>
        /// A unique identifier of the file.
        /// </summary>
        public string Id;
        /// <summary>
        /// The time at which the file was stored.
        /// </summary>
        public DateTime? StoreTime;
        /// <summary>
        /// The filename.
        /// </summary>
        public string FileName;
        /// <summary>
        /// A description of the file.  May contain the path.
        /// </summary>
        public string Description;
        /// <summary>
        /// Status of the file.
        /// </summary>
        public StorageFileStatus Status;
        /// <summary>
        /// The virus name.
        /// </summary>
        public string VirusName;
    }
}
