using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ADUser
    {
        /// <summary>The logon name (sAMAccountName).</summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string DistinguishedName { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public bool Locked { get; set; }

        /// <summary>When the account was locked out, null when it is not.</summary>
        [DataMember]
        public DateTime? LockoutTime { get; set; }

        /// <summary>Null when the account never expires.</summary>
        [DataMember]
        public DateTime? AccountExpirationDate { get; set; }
    }
}
