using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Obvenia.Edr
{
    [DataContract]
    public class ObveniaEdrAgentDataDto
    {
        [DataMember]
        public string AgentUuid { get; set; }

        [DataMember]
        public InstallationStatus EdrAgentInstallStatus { get; set; }

        [DataMember]
        public InstallationStatus AvAgentInstallStatus { get; set; }

        [DataMember]
        public InstallationStatus RwdAgentInstallStatus { get; set; }

        [DataMember]
        public IsolationLevel IsolationLevel { get; set; }

        [DataMember]
        public string ObveniaEdrPolicyId { get; set; }

        [DataMember]
        public string ObveniaEdrPolicyName { get; set; }

        [DataMember]
        public string ObveniaAvPolicyId { get; set; }

        [DataMember]
        public string ObveniaAvPolicyName { get; set; }

        [DataMember]
        public string ObveniaRwPolicyId { get; set; }

        [DataMember]
        public string ObveniaRwPolicyName { get; set; }
    }
}
