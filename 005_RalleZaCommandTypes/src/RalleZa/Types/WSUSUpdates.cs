using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSUpdates
    {
        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public List<WSUSUpdate> Updates { get; set; }
    }
}
