using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class OrganizationStructure
    {
        [DataMember]
        public string GroupId { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public string OrganizationId { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string SiteName { get; set; }
    }
}
