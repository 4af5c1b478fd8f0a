using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.GroupPolicies
{
    /// <summary>
    /// The monitoring profiles the server assigns the computer through its group policy, at the
    /// policy's serial number; ForcePolicyClean drops the profiles the agent holds instead.
    /// </summary>
    [DataContract]
    public class GroupPolicyProfilesValue
    {
        [DataMember]
        public bool ForcePolicyClean { get; set; }

        [DataMember]
        public int SerialNumber { get; set; }

        [DataMember]
        public List<AgentGroupProfile> Profiles { get; set; }
    }
}
