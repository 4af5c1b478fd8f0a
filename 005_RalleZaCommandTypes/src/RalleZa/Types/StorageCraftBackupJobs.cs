using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftBackupJobs
    {
        [DataMember]
        public List<StorageCraftBackupJob> Jobs { get; set; }
    }
}
