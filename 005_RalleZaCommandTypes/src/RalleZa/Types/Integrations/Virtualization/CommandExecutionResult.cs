using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization.Errors;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class CommandExecutionResult
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public ErrorDetails Error { get; set; }
    }
}
