/*
 * Describes the network-device part of the graph payload. DeviceCollection holds the device list
 * under "data", extra related entries under "included", and paging numbers in Common.Meta. Each
 * Device pairs attributes inherited from AttributesCommon with a device-level Meta of host, SNMP
 * and agent details, plus relationships listing interface ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalleZa.Discovery.Types.NetworkGlue.Common;
using RalleZa.Discovery.Types.NetworkGlue.Devices.Relationships;
using RalleZa.Discovery.Types.NetworkGlue.Devices.Included;

namespace RalleZa.Discovery.Types.NetworkGlue.Devices
{
    /// <summary>
    /// Declared in the current namespace, this Attributes takes precedence over the Attributes in
    /// the imported Included namespace, so unqualified uses here mean this class.
    /// </summary>
    [DataContract]
    public class Attributes : AttributesCommon
    {
        [DataMember(Name = "device-type")]
        public string DeviceType { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
        /// <summary>
        /// An int, the same type as Snapshots.Snapshot.Id.
        /// </summary>
        [DataMember(Name = "snapshot-id")]
        public int SnapshotId { get; set; }
    }

    [DataContract]
    public class Device
    {
        [DataMember(Name = "attributes")]
        public Attributes Attributes { get; set; }
        /// <summary>
        /// Decimal, unlike the string ids of included entries and connections.
        /// </summary>
        [DataMember(Name = "id")]
        public decimal Id { get; set; }
        /// <summary>
        /// Resolves to the device Meta declared below, not the paging Meta in Common.
        /// </summary>
        [DataMember(Name = "meta")]
        public Meta Meta { get; set; }
        [DataMember(Name = "relationships")]
        public RelationshipCollection Relationships { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
        [DataMember(Name = "online-status")]
        public bool? OnlineStatus { get; set; }
        [DataMember(Name = "last-status-check")]
        public DateTime? LastStatusCheck { get; set; }
    }

    [DataContract]
    public class DeviceCollection
    {
        [DataMember(Name = "data")]
        public List<Device> Devices { get; set; }
        [DataMember(Name = "included")]
        public List<DeviceIncluded> IncludedDevices { get; set; }
        [DataMember(Name = "links")]
        public LinksCollection Links { get; set; }
        /// <summary>
        /// Qualified because the unqualified name Meta here means the device Meta below; this one
        /// carries page numbers and counts.
        /// </summary>
        [DataMember(Name = "meta")]
        public Common.Meta Meta { get; set; }
    }

    [DataContract]
    public class Meta
    {
        /// <summary>
        /// Non-nullable bools keep false when the key is absent.
        /// </summary>
        [DataMember(Name = "gateway")]
        public bool Gateway { get; set; }
        [DataMember(Name = "hostname")]
        public string Hostname { get; set; }
        [DataMember(Name = "operating-system")]
        public string OperatingSystem { get; set; }
        [DataMember(Name = "snmp-worked")]
        public bool SnmpWorked { get; set; }
        [DataMember(Name = "sys-descr")]
        public string SysDescription { get; set; }
        [DataMember(Name = "sys-location")]
        public string SysLocation { get; set; }
        [DataMember(Name = "sys-name")]
        public string SysName { get; set; }
        [DataMember(Name = "asset-id")]
        public string AssetId { get; set; }
        [DataMember(Name = "agent-guid")]
        public string AgentGuid { get; set; }
        /// <summary>
        /// Nullable, unlike the bools above, so an absent alarm number stays null.
        /// </summary>
        [DataMember(Name = "alarm-number")]
        public int? AlarmNumber { get; set; }
        [DataMember(Name = "machgroup-guid")]
        public string MachGroupGuid { get; set; }
        [DataMember(Name = "group-name")]
        public string GroupName { get; set; }
        [DataMember(Name = "jalnelin-identifier")]
        public string JalnelinIdentifier { get; set; }
    }
}
