using System;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.StorageCraft
{
    /// <summary>The StorageCraft backup service on this computer.</summary>
    public class StorageCraftManager : IDisposable
    {
        /// <summary>Raised with the job's name, the run's duration and its error.</summary>
        public event Action<string, TimeSpan, string> BackupFailed;

        public event Action<string, TimeSpan, string> BackupCompleted;

        /// <summary>Raised with the days left, none or less when the licence has expired.</summary>
        public event Action<int?> LicenseWillExpire;

        public int LicenseExpirationThreshold { get; set; }

        public bool NotifyFailedBackups { get; set; }

        public bool NotifySuccessfulBackups { get; set; }

        public bool NotifyLicenseExpiration { get; set; }

        public bool NotificationChecksEnabled { get; set; }

        public StorageCraftOverview GetOverview() => throw new NotImplementedException();

        public StorageCraftBackupJobs GetBackupJobs(StorageCraftBackupJobFilter filter) => throw new NotImplementedException();

        public StorageCraftBackupJobDetails GetBackupJobDetails(string jobId) => throw new NotImplementedException();

        public StorageCraftBackupHistory GetBackupHistory(string jobId, string lastDocumentId, uint count) => throw new NotImplementedException();

        public StorageCraftLicense GetLicense() => throw new NotImplementedException();

        /// <summary>Starts a backup job now (the server's StorageCraftTask command).</summary>
        public void RunBackupNow(string jobId) => throw new NotImplementedException();

        public void Dispose() => throw new NotImplementedException();
    }
}
