using System.Runtime.Serialization;

namespace RalleZa.Types.GroupPolicies
{
    [DataContract]
    public class GroupPolicyProfilesValue
    {
        [DataMember]
        public bool ForcePolicyClean { get; set; }
    }
}
