using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADUserGroups
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        /// <summary>The user's primary (default) group.</summary>
        [DataMember]
        public ADGroup PrimaryGroup { get; set; }

        /// <summary>The groups the user is a member of, the primary group first.</summary>
        [DataMember]
        public List<ADGroup> Groups { get; set; }
    }
}
