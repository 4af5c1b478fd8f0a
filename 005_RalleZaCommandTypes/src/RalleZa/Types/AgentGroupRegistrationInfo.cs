using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>What an agent registers into a group with: the group's token and its full name.</summary>
    [DataContract]
    public class AgentGroupRegistrationInfo
    {
        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Token { get; set; }
    }
}
