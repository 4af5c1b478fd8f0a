using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DataPacketDto
    {
        [DataMember]
        public string ActionKey { get; set; }

        [DataMember]
        public string CorrelationId { get; set; }

        [DataMember]
        public string Payload { get; set; }

        [DataMember]
        public string SystemIdentifier { get; set; }
    }
}
