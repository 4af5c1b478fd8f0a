using System;

namespace RalleZa.WSB.Types
{
    public class WSBOverview
    {
        /// <summary>Whether a backup schedule is set.</summary>
        public bool WSBEnabled { get; set; }

        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }

        public DateTime? NextBackupTime { get; set; }

        public string NumberOfBackupVersions { get; set; }

        public DateTime? LastSuccessfulBackupTime { get; set; }

        public DateTime? LastBackupTime { get; set; }

        public WSBOperationStatus CurrentOperationStatus { get; set; }

        /// <summary>The backup's own name of the current operation when it is neither idle nor a backup.</summary>
        public string CurrentOperationStatusLiteral { get; set; }

        public int BackupJobCount { get; set; }
    }
}
