using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WinBackupJob
    {
        [DataMember]
        public string CurrentOperation { get; set; }

        [DataMember]
        public DateTime? EndTime { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public bool IsSuccessful { get; set; }

        [DataMember]
        public string JobState { get; set; }

        [DataMember]
        public string JobType { get; set; }

        [DataMember]
        public DateTime? StartTime { get; set; }
    }
}
