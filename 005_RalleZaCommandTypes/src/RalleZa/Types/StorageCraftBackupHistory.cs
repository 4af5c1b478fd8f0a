using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class StorageCraftBackupHistory
    {
        [DataMember]
        public string JobId { get; set; }

        [DataMember]
        public List<StorageCraftBackupHistoryItem> Items { get; set; }
    }
}
