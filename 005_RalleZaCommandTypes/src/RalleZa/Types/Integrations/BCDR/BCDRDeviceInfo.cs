using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.BCDR
{
    [DataContract]
    public class BCDRDeviceInfo
    {
        [DataMember]
        public string ObveniaBCDRDeviceIP { get; set; }

        [DataMember]
        public string ObveniaDeviceSerialNumber { get; set; }

        [DataMember]
        public long? ObveniaCredentialId { get; set; }
    }
}
