using System;
using System.IO;
using ELLEDEX.Framework.Utils;
using LogFile = ELLEDEX.Framework.Utils.Log.Simple;

namespace RalleZa.Update
{
    /// <summary>
    /// This removes what the agent left in the install folder while it fetched the update: its
    /// download folder "Update", holding the downloaded package and the files unpacked from it.
    /// Nothing there is needed once the updater runs, whether the update succeeds or is rolled back.
    /// </summary>
    internal sealed class FileCleanupService
    {
        // The agent downloads and unpacks the package here before it starts the updater.
        private const string DownloadFolderName = "Update";

        private readonly LogFile log;
        private readonly string installPath;

        public FileCleanupService(LogFile log, string installPath)
        {
            this.log = log;
            this.installPath = installPath;
        }

        /// <summary>
        /// A folder that is not there is skipped; a failed delete is logged and does not stop the
        /// update.
        /// </summary>
        public void CleanupObsoleteFiles()
        {
            var downloadFolder = Path.Combine(installPath, DownloadFolderName);
            if (!IOOperations.FolderExist(downloadFolder))
            {
                log.Write("No installation files to clean up.");
                return;
            }
            try
            {
                log.Write($"Deleting the installation files in '{downloadFolder}'...");
                IOOperations.DeleteFolder(downloadFolder, true);
            }
            catch (Exception ex)
            {
                log.Write("WARNING: The installation files could not be deleted: " + ex);
            }
        }
    }
}
