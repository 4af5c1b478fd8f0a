using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WinBackupJobs
    {
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public List<WinBackupJob> Jobs { get; set; }
    }
}
