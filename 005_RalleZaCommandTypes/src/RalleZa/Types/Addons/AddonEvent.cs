using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonEvent
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public int AddonTypeId { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public byte[] Details { get; set; }
    }
}
