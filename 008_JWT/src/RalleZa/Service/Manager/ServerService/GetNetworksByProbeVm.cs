using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace RalleZa.Service.Manager.ServerService
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetNetworksByProbeVm", Namespace = "http://schemas.datacontract.org/2004/07/RalleZa.Application.Systems.NetworkMonitoring.Queries.GetNetworksByProbe")]
    public class GetNetworksByProbeVm : ApiResponse
    {
        public GetNetworksByProbeVm()
        {
        }
    }
}
