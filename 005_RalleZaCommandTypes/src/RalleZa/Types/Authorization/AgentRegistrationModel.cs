using System.Runtime.Serialization;
using RalleZa.Types.InternalRequests;

namespace RalleZa.Types.Authorization
{
    [DataContract]
    public class AgentRegistrationModel
    {
        [DataMember]
        public InternalRequestStatus Status { get; set; }
    }
}
