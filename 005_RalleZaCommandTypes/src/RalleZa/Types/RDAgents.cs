using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class RDAgents
    {
        [DataMember]
        public int AgentAppVersion { get; set; }

        [DataMember]
        public int AgentLibsVersion { get; set; }

        [DataMember]
        public AsmxOpt<bool> AutoLoginEnabled { get; set; }

        [DataMember]
        public List<RDAgent> AvailableRemoteSessions { get; set; }

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string RequestDeviceIdentifier { get; set; }
    }
}
