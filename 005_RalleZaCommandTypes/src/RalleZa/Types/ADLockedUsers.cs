using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADLockedUsers
    {
        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public List<ADUser> Users { get; set; }
    }
}
