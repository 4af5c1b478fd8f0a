namespace RalleZa.Service.Configuration
{
    public enum InstallResultStatus
    {
        FAILED, DOWNLOAD_FAILED, INSTALL_FAILED, INSTALLED
    }

    public class InstallResult
    {
        public string UpdateId;
        public InstallResultStatus Status;
        public int Result;

        /// <summary>
        /// Leaves UpdateId null and Status FAILED, the enum's zero value.
        /// </summary>
        public InstallResult(){ }

        /// <summary>
        /// Result defaults to 0 when no code is given.
        /// </summary>
        public InstallResult(string updateId, InstallResultStatus status) : this(updateId, status, 0) { }
        public InstallResult(string updateId, InstallResultStatus status, int result)
        {
            UpdateId = updateId;
            Status = status;
            Result = result;
        }
    }
}
