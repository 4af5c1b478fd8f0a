using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PortStatus
    {
        [DataMember]
        public bool LocalComputer { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public PortProtocolType ProtocolType { get; set; }

        [DataMember]
        public string RemoteComputer { get; set; }

        [DataMember]
        public PortStatusType Status { get; set; }
    }
}
