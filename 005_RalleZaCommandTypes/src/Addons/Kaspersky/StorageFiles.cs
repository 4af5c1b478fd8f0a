using System.Collections.Generic;

using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons.Kaspersky
{
    /// <summary>
    /// A collection of storage files
    /// </summary>
    public class StorageFiles : OperationResult
    {
        /// <summary>
        /// Storage files
        /// </summary>
        public List<StorageFile> Files;
    }
}
