using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPConfigAgent
    {
        [DataMember]
        public string AuthenticationPassword { get; set; }

        [DataMember]
        public SNMPConfigAgentAuthenticationProvider AuthenticationProvider { get; set; }

        [DataMember]
        public string AuthenticationUsername { get; set; }

        [DataMember]
        public string Comunity { get; set; }

        [DataMember]
        public SNMPConfigAgentEndpoint Endpoint { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PrivacyPhrase { get; set; }

        [DataMember]
        public SNMPConfigAgentSecurityLevel SecurityLevel { get; set; }

        [DataMember]
        public List<SNMPConfigAgentVariable> Variables { get; set; }

        [DataMember]
        public SNMPConfigAgentVersion Version { get; set; }
    }
}
