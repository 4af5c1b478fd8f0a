using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Obvenia;

namespace RalleZa.Types.Integrations.Obvenia.EndpointBackup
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
        public string ObveniaLastAgentVersion { get; set; }
    }
}
