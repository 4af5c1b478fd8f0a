using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSynchronizationHistoryItems
    {
        [DataMember]
        public List<WSUSSynchronizationHistoryItem> Items { get; set; }
    }
}
