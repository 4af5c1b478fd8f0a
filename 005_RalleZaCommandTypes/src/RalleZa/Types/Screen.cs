using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Screen
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        public UserAgentStatus Status { get; set; }
    }
}
