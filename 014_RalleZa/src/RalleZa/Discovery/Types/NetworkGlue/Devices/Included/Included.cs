/*
 * Describes entries in a device collection's "included" list. Each DeviceIncluded has a string id
 * and type, and attributes with description, IP address, MAC address, name and port number, all as
 * strings, plus the shared timestamps from AttributesCommon.
 */
using System;
using System.Runtime.Serialization;
using RalleZa.Discovery.Types.NetworkGlue.Common;

namespace RalleZa.Discovery.Types.NetworkGlue.Devices.Included
{
    [DataContract]
    public class Attributes : AttributesCommon
    {
        [DataMember(Name = "description")]
        public string Description { get; set; }
        [DataMember(Name = "ip-address")]
        public string IpAddress { get; set; }
        [DataMember(Name = "mac-address")]
        public string MacAddress { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Kept as a string, not a number.
        /// </summary>
        [DataMember(Name = "port-number")]
        public string PortNumber { get; set; }
    }

    [DataContract]
    public class DeviceIncluded
    {
        [DataMember(Name = "attributes")]
        public Attributes Attributes { get; set; }
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
    }
}
