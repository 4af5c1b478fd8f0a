using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftBackupHistoryItem
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string JobId { get; set; }

        [DataMember]
        public string JobName { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime? EndTime { get; set; }

        [DataMember]
        public StorageCraftBackupJobState State { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
