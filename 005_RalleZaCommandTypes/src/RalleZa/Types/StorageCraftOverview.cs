using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftOverview
    {
        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public int JobCount { get; set; }

        [DataMember]
        public int RunningJobCount { get; set; }

        [DataMember]
        public int FailedJobCount { get; set; }

        [DataMember]
        public DateTime? LastBackupTime { get; set; }
    }
}
