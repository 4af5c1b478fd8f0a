using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class PersistedDevice
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ParentIdentifier { get; set; }

        [DataMember]
        public DateTime? LastSeen { get; set; }
    }
}
