using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSearchUpdatesResult
    {
        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public List<WSUSUpdate> Updates { get; set; }
    }
}
