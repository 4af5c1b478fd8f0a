using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADGroup
    {
        /// <summary>The group's account name (sAMAccountName).</summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public ADGroupScope Scope { get; set; }

        [DataMember]
        public ADGroupType Type { get; set; }

        /// <summary>The distinguished names of the members (those whose primary group it is are not listed).</summary>
        [DataMember]
        public List<string> Members { get; set; }
    }
}
