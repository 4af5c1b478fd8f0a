using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftBackupJobDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public StorageCraftBackupJobState State { get; set; }

        [DataMember]
        public List<string> Volumes { get; set; }

        [DataMember]
        public string Destination { get; set; }

        [DataMember]
        public string Schedule { get; set; }

        [DataMember]
        public DateTime? LastRunTime { get; set; }

        [DataMember]
        public DateTime? NextRunTime { get; set; }

        [DataMember]
        public string LastError { get; set; }
    }
}
