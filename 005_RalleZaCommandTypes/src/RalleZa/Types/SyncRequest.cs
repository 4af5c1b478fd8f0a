using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SyncRequest
    {
        [DataMember]
        public string C { get; set; }

        [DataMember]
        public string K { get; set; }

        [DataMember]
        public int V { get; set; }
    }
}
