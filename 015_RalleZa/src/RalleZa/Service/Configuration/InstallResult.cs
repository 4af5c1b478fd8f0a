/*
 * Carries the outcome of installing one update: its id, a status, a numeric result code, and
 * revision, title and description fields that no constructor sets.
 */
namespace RalleZa.Service.Configuration
{
    public enum InstallResultStatus
    {
        FAILED, DOWNLOAD_FAILED, INSTALL_FAILED, INSTALLED, INSTALLED_REBOOT_REQUIRED
    }

    public class InstallResult
    {
        public string UpdateId;
        public InstallResultStatus Status;
        public uint Result;
        public int RevisionNumber;
        public string Title;
        public string Description;

        public InstallResult(){ }

        /// <summary>
        /// Delegates to the three-argument constructor with a result code of 0.
        /// </summary>
        public InstallResult(string updateId, InstallResultStatus status) : this(updateId, status, 0) { }
        public InstallResult(string updateId, InstallResultStatus status, uint result)
        {
            UpdateId = updateId;
            Status = status;
            Result = result;
        }
    }
}
