using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>A group of the account's organization, with the groups under it.</summary>
    [DataContract]
    public class OrganizationTree
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public OrganizationTree[] Children { get; set; }
    }
}
