using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPConfigAgentEndpoint
    {
        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }
    }
}
