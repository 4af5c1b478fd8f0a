using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObjectTaskDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Target { get; set; }
    }
}
