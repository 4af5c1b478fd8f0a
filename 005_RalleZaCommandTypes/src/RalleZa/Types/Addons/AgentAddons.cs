using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AgentAddons
    {
        [DataMember]
        public AddonAgentStatus[] Addons { get; set; }
    }
}
