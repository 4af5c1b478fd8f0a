/*
 * Describes the snapshot records of the graph payload. Each Snapshot has an int id, a type, and
 * attributes carrying a decimal network id plus the shared timestamps, and SnapshotsCollection
 * wraps the list under "data". This namespace declares its own FilterCollection, LinkCollection
 * and Meta with the same shapes as those in Common, so unqualified uses here resolve to these
 * local types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalleZa.Discovery.Types.NetworkGlue.Common;

namespace RalleZa.Discovery.Types.NetworkGlue.Snapshots
{
    [DataContract]
    public class Attributes : AttributesCommon
    {
        [DataMember(Name = "network-id")]
        public decimal NetworkId { get; set; }
    }

    [DataContract]
    public class FilterCollection
    {
    }

    [DataContract]
    public class LinkCollection
    {
    }

    [DataContract]
    public class Meta
    {
        [DataMember(Name = "current-page")]
        public int CurrentPage { get; set; }
        [DataMember(Name = "filters")]
        public FilterCollection Filters { get; set; }
        [DataMember(Name = "next-page")]
        public int? NextPage { get; set; }
        [DataMember(Name = "prev-page")]
        public int? PrevPage { get; set; }
        [DataMember(Name = "total-count")]
        public int TotalCount { get; set; }
        [DataMember(Name = "total-pages")]
        public int TotalPages { get; set; }
    }

    [DataContract]
    public class Snapshot
    {
        [DataMember(Name = "attributes")]
        public Attributes Attributes { get; set; }
        /// <summary>
        /// An int, the same type as the snapshot-id in device attributes.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id { get; set; }
        [DataMember(Name = "type")]
        public string Type { get; set; }
    }

    [DataContract]
    public class SnapshotsCollection
    {
        [DataMember(Name = "data")]
        public List<Snapshot> Snapshots { get; set; }
    }
}
