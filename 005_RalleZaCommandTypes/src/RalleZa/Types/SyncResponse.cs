using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SyncResponse
    {
        [DataMember]
        public string AK { get; set; }

        [DataMember]
        public string CT { get; set; }

        [DataMember]
        public bool E { get; set; }

        [DataMember]
        public string K { get; set; }

        [DataMember]
        public int? R { get; set; }

        [DataMember]
        public string ST { get; set; }

        [DataMember]
        public int SV { get; set; }
    }
}
