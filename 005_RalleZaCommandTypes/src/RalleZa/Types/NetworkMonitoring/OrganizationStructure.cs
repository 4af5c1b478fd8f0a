using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class OrganizationStructure
    {
        [DataMember]
        public long? OrganizationId { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public long? SiteId { get; set; }

        [DataMember]
        public string SiteName { get; set; }

        [DataMember]
        public long? GroupId { get; set; }

        [DataMember]
        public string GroupName { get; set; }
    }
}
