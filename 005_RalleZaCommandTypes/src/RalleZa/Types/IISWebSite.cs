using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IISWebSite
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Status Status { get; set; }
    }
}
