using System.Runtime.Serialization;

namespace RalleZa.Types.Automation.AgentActionStatus
{
    [DataContract]
    public class SetAgentActionStatusParameters
    {
    }
}
