using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObject
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public SCOMMonitoredObjectType ObjectType { get; set; }

        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public string HealthState { get; set; }
    }
}
