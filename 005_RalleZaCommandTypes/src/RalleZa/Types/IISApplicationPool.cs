using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IISApplicationPool
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Status Status { get; set; }
    }
}
