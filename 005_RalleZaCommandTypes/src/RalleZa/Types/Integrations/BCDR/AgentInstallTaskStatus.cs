using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Obvenia;

namespace RalleZa.Types.Integrations.BCDR
{
    [DataContract]
    public class AgentInstallTaskStatus
    {
        [DataMember]
        public ObveniaAgentInstallStatus Status { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string ObveniaBackupAgentId { get; set; }

        [DataMember]
        public string ObveniaBCDRDeviceIP { get; set; }

        [DataMember]
        public string ObveniaBCDRDeviceSerialNumber { get; set; }

        [DataMember]
        public long? ObveniaCredentialId { get; set; }
    }
}
