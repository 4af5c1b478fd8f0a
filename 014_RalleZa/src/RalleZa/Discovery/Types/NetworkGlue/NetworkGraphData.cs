/*
 * Root data contract of the network graph payload. It ties together devices, snapshots and
 * connections under the keys "network-devices", "snapshots" and "connections", each a collection
 * type from its own namespace.
 */
using System.Runtime.Serialization;
using RalleZa.Discovery.Types.NetworkGlue.Connections;
using RalleZa.Discovery.Types.NetworkGlue.Devices;
using RalleZa.Discovery.Types.NetworkGlue.Snapshots;

namespace RalleZa.Discovery.Types.NetworkGlue
{
    [DataContract]
    public class NetworkGraphData
    {
        [DataMember(Name = "network-devices")]
        public DeviceCollection Devices { get; set; }
        [DataMember(Name = "snapshots")]
        public SnapshotsCollection Snapshots { get; set; }
        [DataMember(Name = "connections")]
        public ConnectionCollection Connections { get; set; }
    }
}
