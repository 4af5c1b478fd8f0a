using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalleZa.Types.Deployment;

namespace RalleZa.Types.Discovery
{
    /// <summary>
    /// A system a discovery probe found. Two entries stand for the same system when their IP
    /// addresses are equal, so the discovered and the deployed lists merge by address.
    /// </summary>
    [DataContract]
    public class DiscoveredSystem
    {
        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string MACAddress { get; set; }

        [DataMember]
        public string HostName { get; set; }

        /// <summary>The device class the scan gave (e.g. Computer_Windows); null when none was taken.</summary>
        [DataMember]
        public string DeviceType { get; set; }

        [DataMember]
        public DiscoveredOS OS { get; set; }

        /// <summary>The identifier of the agent that answered from this system, if one did.</summary>
        [DataMember]
        public string AgentIdentifier { get; set; }

        [DataMember]
        public List<DiscoveryMethod> DiscoveryMethods { get; set; }

        [DataMember]
        public DateTime FirstSeen { get; set; }

        [DataMember]
        public DateTime? LastUpdate { get; set; }

        [DataMember]
        public DeploymentProgress DeploymentProgress { get; set; }

        public override bool Equals(object obj)
        {
            return obj is DiscoveredSystem other && string.Equals(IPAddress, other.IPAddress, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return IPAddress == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(IPAddress);
        }

        public static bool operator ==(DiscoveredSystem left, DiscoveredSystem right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(DiscoveredSystem left, DiscoveredSystem right)
        {
            return !(left == right);
        }
    }
}
