using System.Runtime.Serialization;

namespace RalleZa.Types.GroupPolicies
{
    /// <summary>
    /// The group policy the server assigns the computer as bytes, at the policy's serial number;
    /// ForcePolicyClean drops the policy the agent holds instead.
    /// </summary>
    [DataContract]
    public class GroupPolicyAgentResponse
    {
        [DataMember]
        public bool ForcePolicyClean { get; set; }

        [DataMember]
        public int SerialNumber { get; set; }

        [DataMember]
        public byte[] GroupPolicyBytes { get; set; }
    }
}
