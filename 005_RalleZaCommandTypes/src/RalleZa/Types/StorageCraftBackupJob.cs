using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftBackupJob
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public StorageCraftBackupJobState State { get; set; }

        [DataMember]
        public DateTime? LastRunTime { get; set; }

        [DataMember]
        public DateTime? NextRunTime { get; set; }
    }
}
