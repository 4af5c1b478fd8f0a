/*
 * Describes links between network devices as data contracts. Each Connection has a string id and
 * type, plus attributes naming the device and interface at each end, and ConnectionCollection
 * wraps the list under "data".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Discovery.Types.NetworkGlue.Connections
{
    [DataContract]
    public class Attributes
    {
        /// <summary>
        /// Nullable decimals, so either end may be absent; the decimal type matches
        /// Devices.Device.Id.
        /// </summary>
        [DataMember(Name = "from-network-device-id")]
        public decimal? FromNetworkDeviceId { get; set; }


        [DataMember(Name = "to-network-device-id")]
        public decimal? ToNetworkDeviceId { get; set; }

        [DataMember(Name = "from-interface-id")]
        public decimal? FromInterfaceId { get; set; }

        [DataMember(Name = "to-interface-id")]
        public decimal? ToInterfaceId { get; set; }
    }

    [DataContract]
    public class Connection
    {
        [DataMember(Name = "attributes")]
        public Attributes Attributes { get; set; }
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
    }

    [DataContract]
    public class ConnectionCollection
    {
        [DataMember(Name = "data")]
        public List<Connection> Data { get; set; }
    }
}
