using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveryProbeStatus
    {
        [DataMember]
        public DiscoveryStatus Status { get; set; }

        [DataMember]
        public string StatusString { get; set; }

        /// <summary>When the running or the last scan started (UTC).</summary>
        [DataMember]
        public DateTime? StartDiscovery { get; set; }

        /// <summary>When the last scan ended (UTC); null while the first scan runs.</summary>
        [DataMember]
        public DateTime? EndDiscovery { get; set; }

        [DataMember]
        public int TotalSystemsDiscovered { get; set; }

        [DataMember]
        public int TotalSystemsBeingDeployed { get; set; }

        /// <summary>When the deployment state last changed (UTC).</summary>
        [DataMember]
        public DateTime? StartDeployment { get; set; }
    }
}
