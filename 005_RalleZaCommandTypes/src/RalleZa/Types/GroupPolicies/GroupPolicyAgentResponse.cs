using System.Runtime.Serialization;

namespace RalleZa.Types.GroupPolicies
{
    [DataContract]
    public class GroupPolicyAgentResponse
    {
        [DataMember]
        public bool ForcePolicyClean { get; set; }
    }
}
