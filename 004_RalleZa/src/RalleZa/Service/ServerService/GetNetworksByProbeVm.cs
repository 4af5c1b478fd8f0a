using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.ServerService
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetNetworksByProbeVm", Namespace = "http://schemas.datacontract.org/2004/07/RalleZa.Application.Systems.NetworkMonitoring.Queries.GetNetworksByProbe")]
    public class GetNetworksByProbeVm : ApiResponse
    {
        [OptionalField]
        private bool NetworkMonitoringEnabledField;

        [OptionalField]
        private NetworkDetailsForAgent[] NetworksField;

        public GetNetworksByProbeVm()
        {
        }

        [DataMember]
        public bool NetworkMonitoringEnabled
        {
            get => NetworkMonitoringEnabledField;
            set
            {
                if (!NetworkMonitoringEnabledField.Equals(value))
                {
                    NetworkMonitoringEnabledField = value;
                    RaisePropertyChanged("NetworkMonitoringEnabled");
                }
            }
        }

        [DataMember]
        public NetworkDetailsForAgent[] Networks
        {
            get => NetworksField;
            set
            {
                if ((NetworksField != value))
                {
                    NetworksField = value;
                    RaisePropertyChanged("Networks");
                }
            }
        }
    }
}
