using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization.Errors;

namespace RalleZa.Types.Integrations.Virtualization
{
    [DataContract]
    public class TestConnectionResult
    {
        [DataMember]
        public bool IsSuccess { get; set; }

        [DataMember]
        public ErrorDetails Error { get; set; }
    }
}
