using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeServer
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ServerRole { get; set; }

        [DataMember]
        public string AdminDisplayVersion { get; set; }
    }
}
