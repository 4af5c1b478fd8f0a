using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonAgentSettingsDetails
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public int Version { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public byte[] Settings { get; set; }
    }
}
