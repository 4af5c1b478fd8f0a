/*
 * Holds relationship references for network devices as lists of id and type string pairs.
 * RelationshipCollection maps only the "interfaces" key, to Interfaces.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Discovery.Types.NetworkGlue.Devices.Relationships
{
    [DataContract]
    public class DeviceInterfaces
    {
        [DataMember(Name = "data")]
        public List<IdType> Data { get; set; }
    }

    [DataContract]
    public class DevicePorts
    {
        [DataMember(Name = "data")]
        public List<IdType> Data { get; set; }
    }

    [DataContract]
    public class IdType
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
    }

    [DataContract]
    public class Interfaces
    {
        /// <summary>
        /// The wire name is "data" even though the property is named IdTypes.
        /// </summary>
        [DataMember(Name = "data")]
        public List<IdType> IdTypes { get; set; }
    }
    [DataContract]
    public class RelationshipCollection
    {
        [DataMember(Name = "interfaces")]
        public Interfaces Interfaces { get; set; }
    }
}
