using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareEvent
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
