using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSComputerGroup
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int ComputerCount { get; set; }
    }
}
