/*
 * Defines data-contract shapes shared across the network graph payload, mapping hyphenated wire
 * names to C# properties. AttributesCommon supplies created and updated timestamps to the derived
 * attribute classes, and Meta carries paging numbers.
 */
using System;
using System.Runtime.Serialization;

namespace RalleZa.Discovery.Types.NetworkGlue.Common
{
    [DataContract]
    public abstract class AttributesCommon
    {
        [DataMember(Name = "created-at")]
        public DateTime DateCreate { get; set; }
        [DataMember(Name = "updated-at")]
        public DateTime DateUpdate { get; set; }
    }

    /// <summary>
    /// Has no data members, so no filter content from the payload is kept.
    /// </summary>
    [DataContract]
    public class FilterCollection
    {
    }

    [DataContract]
    public class LinksCollection
    {
    }

    [DataContract]
    public class Meta
    {
        [DataMember(Name = "current-page")]
        public int CurrentPage { get; set; }
        [DataMember(Name = "filters")]
        public FilterCollection Filters { get; set; }
        /// <summary>
        /// Nullable, so a missing or null page number deserializes without error.
        /// </summary>
        [DataMember(Name = "next-page")]
        public int? NextPage { get; set; }
        [DataMember(Name = "prev-page")]
        public int? PrevPage { get; set; }
        [DataMember(Name = "total-count")]
        public int TotalCount { get; set; }
        [DataMember(Name = "total-pages")]
        public int TotalPages { get; set; }
    }
}
