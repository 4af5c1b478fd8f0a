using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.BCDR
{
    [DataContract]
    public class BCDRDeviceInfo
    {
        [DataMember]
        public string ObveniaDeviceSerialNumber { get; set; }

        [DataMember]
        public long? ObveniaCredentialId { get; set; }
    }
}
