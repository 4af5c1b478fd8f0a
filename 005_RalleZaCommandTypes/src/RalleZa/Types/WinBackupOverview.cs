using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WinBackupOverview
    {
        [DataMember]
        public bool BackupInProgress { get; set; }

        [DataMember]
        public int BackupJobCount { get; set; }

        [DataMember]
        public string CurrentOperationStatusString { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public DateTime? LastBackupTime { get; set; }

        [DataMember]
        public DateTime? LastSuccessfulBackupTime { get; set; }

        [DataMember]
        public DateTime? NextBackupTime { get; set; }

        [DataMember]
        public string NumberOfBackupVersions { get; set; }
    }
}
