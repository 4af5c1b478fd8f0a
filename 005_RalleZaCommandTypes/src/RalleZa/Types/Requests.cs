using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Requests
    {
        [DataMember]
        public string AgentRequestIdentifier { get; set; }
    }
}
