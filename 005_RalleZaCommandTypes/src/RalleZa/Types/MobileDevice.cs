using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class MobileDevice
    {
        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public System.DateTime? DateAdded { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string DevicePushToken { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
